namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Represents an operation failure within the SelmeLix SDK.
/// </summary>
/// <remarks>
/// This exception is thrown when an operation fails due to server-side processing errors,
/// invalid operations, or other non-connection issues. The <see cref="ErrorCode"/> property
/// indicates the specific category of failure.
/// </remarks>
public class SelmeLixOperationException : SelmeLixException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixOperationException"/> class with default settings.
    /// </summary>
    public SelmeLixOperationException()
        : base("Operation failed", ErrorCode.Internal, ErrorCategory.Fatal, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixOperationException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixOperationException(string message)
        : base(message, ErrorCode.Internal, ErrorCategory.Fatal, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixOperationException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixOperationException(string message, Exception innerException)
        : base(message, ErrorCode.Internal, ErrorCategory.Fatal, isRetryable: false, innerException)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixOperationException"/> class with a specific error code and category.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="errorCode">The error code indicating the specific failure type.</param>
    /// <param name="category">The error category for consistent categorization.</param>
    /// <param name="isRetryable">Whether the operation can be retried.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixOperationException(string message, ErrorCode errorCode, ErrorCategory category,
        bool isRetryable, Exception? innerException = null)
        : base(message, errorCode, category, isRetryable, innerException)
    {
    }
}
