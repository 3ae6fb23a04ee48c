namespace SelmeLix.Sdk.EventsStore;

/// <summary>
/// Represents a persisted event store message received from a SelmeLix EventStore subscription.
/// </summary>
/// <remarks>
/// Unlike <see cref="EventStoreMessage"/>, this type includes a server-assigned sequence number
/// and the publish timestamp, both critical for replay tracking (<see cref="Subscription.EventsStoreSubscribe.StoreSequence"/>)
/// and time-based replay (<see cref="Subscription.EventsStoreSubscribe.StoreStartTime"/>).
/// </remarks>
/// <example>
/// <code>
/// await client.SubscribeToEventsStoreAsync(
///     subscription: new EventsStoreSubscribe
///     {
///         Channel = "orders.ledger",
///         StoreType = EventsStoreSubscribeType.StartAtSequence,
///         StoreStartValue = lastSequence,
///         EventReceived = msg =>
///         {
///             lastSequence = msg.Sequence + 1;
///             Console.WriteLine($"Seq #{msg.Sequence} at {msg.Timestamp}");
///         }
///     });
/// </code>
/// </example>
public record EventStoreReceived
{
    /// <summary>
    /// Gets the message identifier.
    /// </summary>
    public string Id { get; init; }

    /// <summary>
    /// Gets the channel where the event was persisted.
    /// </summary>
    public required string Channel { get; init; }

    /// <summary>
    /// Gets the message payload.
    /// </summary>
    public ReadOnlyMemory<byte> Body { get; init; }

    /// <summary>
    /// Gets the metadata tags attached to the message.
    /// </summary>
    public IReadOnlyDictionary<string, string> Tags { get; init; }

    /// <summary>
    /// Gets the client identifier of the sender.
    /// </summary>
    public string ClientId { get; init; }

    /// <summary>
    /// Gets additional metadata for the message.
    /// </summary>
    public string Metadata { get; init; }

    /// <summary>
    /// Gets the server-assigned sequence number.
    /// </summary>
    /// <remarks>
    /// Monotonically increasing per channel. Use as <see cref="Subscription.EventsStoreSubscribe.StoreStartValue"/>
    /// with <see cref="Subscription.EventsStoreSubscribeType.StartAtSequence"/> to resume replay.
    /// </remarks>
    public long Sequence { get; init; }

    /// <summary>
    /// Gets the timestamp when the message was published.
    /// </summary>
    /// <remarks>
    /// Computed from the proto <c>Timestamp</c> field (nanoseconds). Use as
    /// <see cref="Subscription.EventsStoreSubscribe.StoreStartValue"/> with
    /// <see cref="Subscription.EventsStoreSubscribeType.StartAtTime"/>.
    /// </remarks>
    public DateTimeOffset Timestamp { get; init; }
}
