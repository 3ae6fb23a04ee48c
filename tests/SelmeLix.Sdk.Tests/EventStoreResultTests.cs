/*
 * Checks that an EventStoreResult reads Id and Error as empty strings, not null, when they are
 * never set.
 */
using SelmeLix.Sdk.EventsStore;

namespace SelmeLix.Sdk.Tests;

public class EventStoreResultTests
{
    [Fact]
    public void UnsetIdAndErrorReadAsEmptyStrings()
    {
        var result = new EventStoreResult { Sent = false };

        Assert.Equal((string.Empty, string.Empty), (result.Id, result.Error));
    }
}
