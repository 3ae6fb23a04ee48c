namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Stream was broken during an operation.
/// </summary>
/// <remarks>
/// Thrown when a gRPC stream (such as QueueUpstream or subscription stream) terminates unexpectedly.
/// <para><strong>Common Causes:</strong></para>
/// <list type="bullet">
/// <item>Network interruption during message transfer</item>
/// <item>Server restart or failover</item>
/// <item>gRPC keepalive timeout</item>
/// </list>
/// <para><strong>Recommended Action:</strong> Check <see cref="UnackedMessageIds"/> to identify messages that were transferred but not acknowledged. The client may need to retry unacknowledged messages after reconnection.</para>
/// </remarks>
public class SelmeLixStreamBrokenException : SelmeLixException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixStreamBrokenException"/> class.
    /// </summary>
    public SelmeLixStreamBrokenException()
        : base("Stream broken", ErrorCode.StreamBroken, ErrorCategory.Transient, isRetryable: true)
    {
        // The list is set to an empty array, never null, so callers can enumerate
        // UnackedMessageIds without a null check. The property has a getter only, so this
        // constructor is the only place it can be set.
        UnackedMessageIds = Array.Empty<string>();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixStreamBrokenException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixStreamBrokenException(string message)
        : base(message, ErrorCode.StreamBroken, ErrorCategory.Transient, isRetryable: true)
    {
        // This overload sets the same empty, non-null list. Only the overload that takes explicit
        // IDs can give a non-empty list.
        UnackedMessageIds = Array.Empty<string>();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixStreamBrokenException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixStreamBrokenException(string message, Exception innerException)
        : base(message, ErrorCode.StreamBroken, ErrorCategory.Transient, isRetryable: true, innerException)
    {
        // Wrapping an inner exception does not pull any message IDs out of it, so the list stays
        // empty here as well.
        UnackedMessageIds = Array.Empty<string>();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixStreamBrokenException"/> class with unacknowledged message IDs.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="unackedMessageIds">IDs of messages transferred but not acknowledged before stream break.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixStreamBrokenException(string message, IReadOnlyList<string> unackedMessageIds,
        Exception? innerException = null)
        : base(message, ErrorCode.StreamBroken, ErrorCategory.Transient, isRetryable: true, innerException)
    {
        // A null argument is turned into an empty array so that the never-null rule still holds. A
        // non-null list is stored by reference, not copied, so if the caller changes that list
        // afterwards, the change shows through this exception.
        UnackedMessageIds = unackedMessageIds ?? Array.Empty<string>();
    }

    /// <summary>
    /// Gets the IDs of messages that were transferred but not acknowledged before the stream broke.
    /// </summary>
    /// <value>A list of message ID strings. May be empty if no messages were in transit.</value>
    public IReadOnlyList<string> UnackedMessageIds { get; }
}
