/*
 * Freezes the wire contract of two generated protobuf enums: their proto JSON names and their
 * numeric values.
 */
using Google.Protobuf;
using SelmeLix.Grpc;

namespace SelmeLix.Sdk.Tests;

public class WireEnumTests
{
    [Fact]
    public void JsonFormatterWritesTheProtoSpelling()
    {
        var json = new StringWriter();

        JsonFormatter.Default.WriteValue(json, QueuesDownstreamRequestType.NackAll);
        JsonFormatter.Default.WriteValue(json, StreamRequestType.Unknown);

        // The expected C# member NackAll serializes as "NAckAll", and Unknown gains its enum-name
        // prefix.
        Assert.Equal("\"NAckAll\"\"StreamRequestTypeUnknown\"", json.ToString());
    }

    [Fact]
    public void WireNumbersHold()
    {
        // These numbers are written on the wire, so renumbering any of these enum members would
        // break compatibility with peers.
        Assert.Equal((0, 4, 11), ((int)QueuesDownstreamRequestType.PollRequestTypeUnknown,
            (int)QueuesDownstreamRequestType.NackAll, (int)QueuesDownstreamRequestType.CloseByServer));
        Assert.Equal((0, 6), ((int)StreamRequestType.Unknown, (int)StreamRequestType.SendModifiedMessage));
    }
}
