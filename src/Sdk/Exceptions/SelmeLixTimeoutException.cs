namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Request timed out.
/// </summary>
/// <remarks>
/// Thrown when an operation does not complete within the configured timeout.
/// <para><strong>Common Causes:</strong></para>
/// <list type="bullet">
/// <item>Server processing delay (e.g., Queries waiting for a subscriber response)</item>
/// <item>Network latency exceeding configured timeout</item>
/// <item>Server not responding or overloaded</item>
/// <item>No subscriber actively handling Commands or Queries</item>
/// <item>gRPC deadline exceeded before response received</item>
/// </list>
/// <para><strong>Recommended Action:</strong> Verify subscribers are active, increase timeout if processing is expected to be slow, or investigate server health.</para>
/// </remarks>
public class SelmeLixTimeoutException : SelmeLixException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixTimeoutException"/> class.
    /// </summary>
    public SelmeLixTimeoutException()
        : base("Deadline exceeded", ErrorCode.DeadlineExceeded, ErrorCategory.Timeout, isRetryable: true)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixTimeoutException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixTimeoutException(string message)
        : base(message, ErrorCode.DeadlineExceeded, ErrorCategory.Timeout, isRetryable: true)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixTimeoutException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixTimeoutException(string message, Exception innerException)
        : base(message, ErrorCode.DeadlineExceeded, ErrorCategory.Timeout, isRetryable: true, innerException)
    {
    }
}
