namespace SelmeLix.Sdk.EventsStore;

/// <summary>
/// Represents a persistent event message to be published to a SelmeLix EventStore channel.
/// </summary>
/// <remarks>
/// <para>
/// EventStore messages are designed for scenarios requiring message persistence,
/// replay capabilities, and guaranteed delivery with subscriber acknowledgments.
/// </para>
/// <para>
/// <strong>Key differences from regular events:</strong>
/// </para>
/// <list type="bullet">
/// <item>Persisted by the server for configurable durations</item>
/// <item>Subscribers can replay from various positions (first, last, sequence, time)</item>
/// <item>Delivery confirmation is returned to the publisher</item>
/// </list>
/// </remarks>
/// <example>
/// <code>
/// var message = new EventStoreMessage
/// {
///     Channel = "orders.ledger",
///     Body = Encoding.UTF8.GetBytes("{\"orderId\": 123, \"amount\": 99.99}"),
///     Tags = new Dictionary&lt;string, string&gt; { ["audit"] = "true" }
/// };
/// var result = await client.SendEventStoreAsync(message);
///
/// if (result.Sent)
/// {
///     Console.WriteLine($"Message persisted: {result.Id}");
/// }
/// </code>
/// </example>
public record EventStoreMessage
{
    /// <summary>
    /// Gets the message identifier.
    /// </summary>
    /// <value>
    /// A unique string identifier for tracking and deduplication.
    /// When empty or not set, the server automatically assigns a GUID.
    /// </value>
    public string Id { get; init; }

    /// <summary>
    /// Gets the target channel for the event.
    /// </summary>
    /// <value>
    /// The channel name where the event will be persisted. Must not be null or whitespace.
    /// </value>
    public required string Channel { get; init; }

    /// <summary>
    /// Gets the message payload.
    /// </summary>
    /// <value>
    /// The raw byte content of the message. Must not be empty to pass validation.
    /// </value>
    public ReadOnlyMemory<byte> Body { get; init; }

    /// <summary>
    /// Gets the metadata tags attached to the message.
    /// </summary>
    /// <value>
    /// A dictionary of key-value pairs for message filtering and routing metadata.
    /// Subscribers can filter messages based on tag values.
    /// </value>
    /// <remarks>
    /// Tags are immutable once the message is created to ensure thread safety.
    /// </remarks>
    public IReadOnlyDictionary<string, string> Tags { get; init; }

    /// <summary>
    /// Gets the client identifier for the sender.
    /// </summary>
    /// <value>
    /// An identifier for the publishing client, useful for debugging and tracing.
    /// </value>
    public string ClientId { get; init; }

    /// <summary>
    /// Gets additional metadata for the message.
    /// </summary>
    /// <value>
    /// A general-purpose metadata field for application-specific use.
    /// </value>
    public string Metadata { get; init; }
}
