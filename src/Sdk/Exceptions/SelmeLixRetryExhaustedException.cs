namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Represents a retry exhaustion error when all retry attempts have been consumed.
/// </summary>
/// <remarks>
/// This exception is thrown when the SDK has exhausted all configured retry attempts for a transient
/// error such as a connection failure or temporary server unavailability. The exception contains information
/// about the total duration and attempt count, allowing callers to understand the full context of the failure.
/// </remarks>
public class SelmeLixRetryExhaustedException : SelmeLixException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixRetryExhaustedException"/> class with default retry settings.
    /// </summary>
    public SelmeLixRetryExhaustedException()
        : base("All retry attempts exhausted", ErrorCode.RetryExhausted, ErrorCategory.Transient, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixRetryExhaustedException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the retry exhaustion failure.</param>
    public SelmeLixRetryExhaustedException(string message)
        : base(message, ErrorCode.RetryExhausted, ErrorCategory.Transient, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixRetryExhaustedException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the retry exhaustion failure.</param>
    /// <param name="innerException">The exception that is the cause of this retry exhaustion.</param>
    public SelmeLixRetryExhaustedException(string message, Exception innerException)
        : base(message, ErrorCode.RetryExhausted, ErrorCategory.Transient, isRetryable: false, innerException)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixRetryExhaustedException"/> class with a specific error message, attempt count, duration, and original exception.
    /// </summary>
    /// <param name="message">The message that describes the retry exhaustion failure.</param>
    /// <param name="attemptCount">The total number of retry attempts made.</param>
    /// <param name="totalDuration">The cumulative time spent across all retry attempts.</param>
    /// <param name="lastException">The original exception from the final attempt before exhaustion.</param>
    public SelmeLixRetryExhaustedException(string message, int attemptCount, TimeSpan totalDuration, Exception lastException)
        : base(message, ErrorCode.RetryExhausted, ErrorCategory.Transient, isRetryable: false, lastException)
    {
        // AttemptCount includes the first attempt. For example, one call plus two retries gives 3.
        // TotalDuration runs from the first attempt to giving up. Neither value is checked, so a
        // zero or negative value is stored exactly as given. The other constructors leave both at
        // 0 and TimeSpan.Zero.
        AttemptCount = attemptCount;
        TotalDuration = totalDuration;
    }

    /// <summary>
    /// Gets the total number of retry attempts that were made before exhaustion.
    /// </summary>
    /// <value>The count of all attempts, including the original attempt and all retries.</value>
    public int AttemptCount { get; }

    /// <summary>
    /// Gets the total time elapsed across all retry attempts before exhaustion.
    /// </summary>
    /// <value>The cumulative duration from first attempt to retry exhaustion.</value>
    public TimeSpan TotalDuration { get; }

    /// <summary>
    /// Gets the original exception from the final retry attempt.
    /// </summary>
    /// <value>The exception that caused the last retry to fail, accessible via the inherited InnerException property.</value>
    public Exception? LastException => InnerException;
}
