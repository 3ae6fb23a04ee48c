namespace SelmeLix.Sdk.EventsStore;

/// <summary>
/// Represents the result of publishing an event to a SelmeLix EventStore channel.
/// </summary>
/// <remarks>
/// <para>
/// The result is returned by <c>SendEventStoreAsync</c> after the server processes the message.
/// Use this to verify successful delivery and handle any server-side validation errors.
/// </para>
/// <para>
/// <strong>Handling failed results:</strong>
/// </para>
/// <code>
/// var result = await client.SendEventStoreAsync(message);
///
/// if (!result.Sent)
/// {
///     switch (result.Error)
///     {
///         case var e when e.Contains("authorization"):
///             // Check authToken configuration
///             break;
///         case var e when e.Contains("validation"):
///             // Fix message structure
///             break;
///         default:
///             // Retry with exponential backoff
///             break;
///     }
/// }
/// </code>
/// </remarks>
public sealed record EventStoreResult
{
    /// <summary>
    /// Gets the unique identifier assigned to the persisted message by the server.
    /// </summary>
    public string Id { get; init; } = string.Empty;

    /// <summary>
    /// Gets whether the message was successfully persisted.
    /// </summary>
    /// <value>
    /// <c>true</c> if the server confirmed persistence; <c>false</c> if an error occurred.
    /// </value>
    public bool Sent { get; init; }

    /// <summary>
    /// Gets the error message if the send operation failed.
    /// </summary>
    public string Error { get; init; } = string.Empty;
}
