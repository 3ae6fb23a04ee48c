namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Thrown when the reconnect buffer is full and cannot accept more messages.
/// </summary>
/// <remarks>
/// The exception includes buffer utilization information via <see cref="BufferSizeBytes"/> and <see cref="BufferCapacityBytes"/>.
/// Applications can inspect these properties to implement flow control.
/// </remarks>
public class SelmeLixBufferFullException : SelmeLixException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixBufferFullException"/> class.
    /// </summary>
    public SelmeLixBufferFullException()
        : base("Reconnect buffer full", ErrorCode.BufferFull, ErrorCategory.Backpressure, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixBufferFullException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixBufferFullException(string message)
        : base(message, ErrorCode.BufferFull, ErrorCategory.Backpressure, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixBufferFullException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixBufferFullException(string message, Exception innerException)
        : base(message, ErrorCode.BufferFull, ErrorCategory.Backpressure, isRetryable: false, innerException)
    {
    }

    /// <summary>
    /// Gets the current buffer size in bytes.
    /// </summary>
    public long BufferSizeBytes { get; init; }

    /// <summary>
    /// Gets the buffer capacity in bytes.
    /// </summary>
    public long BufferCapacityBytes { get; init; }
}
