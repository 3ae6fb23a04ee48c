namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Represents a connection failure when communicating with a SelmeLix server.
/// </summary>
/// <remarks>
/// This exception is thrown when the client cannot establish or maintain a connection to the SelmeLix server.
/// Common scenarios include:
/// <list type="bullet">
/// <item>Initial connection failure (server not running, network unreachable)</item>
/// <item>Connection lost during operation</item>
/// <item>Connection refused by server (resource limits, rate limiting)</item>
/// </list>
/// This exception is typically retryable as the client library can automatically reconnect.
/// </remarks>
/// <example>
/// <code>
/// try
/// {
///     var client = new SelmeLixClient(new SelmeLixOptions { ServerAddress = "invalid-host:50000" });
/// }
/// catch (SelmeLixConnectionException ex) when (ex.IsRetryable)
/// {
///     // Connection failed but can be retried
///     Console.WriteLine($"Connection failed: {ex.Message}");
///     // Wait and retry or implement custom retry logic
/// }
/// </code>
/// </example>
public class SelmeLixConnectionException : SelmeLixException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixConnectionException"/> class with default settings.
    /// </summary>
    public SelmeLixConnectionException()
        : base("Connection error", ErrorCode.ConnectionRefused, ErrorCategory.Transient, isRetryable: true)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixConnectionException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixConnectionException(string message)
        : base(message, ErrorCode.ConnectionRefused, ErrorCategory.Transient, isRetryable: true)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixConnectionException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixConnectionException(string message, Exception innerException)
        : base(message, ErrorCode.ConnectionRefused, ErrorCategory.Transient, isRetryable: true, innerException)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixConnectionException"/> class with a specific error code.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="errorCode">The error code categorizing the connection failure.</param>
    /// <param name="isRetryable">Whether the operation can be retried.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixConnectionException(string message, ErrorCode errorCode, bool isRetryable,
        Exception? innerException = null)
        : base(message, errorCode, ErrorCategory.Transient, isRetryable, innerException)
    {
    }
}
