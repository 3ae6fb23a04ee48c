namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Represents a partial failure within a SelmeLix batch operation.
/// </summary>
/// <remarks>
/// This exception represents partial success — some messages were sent successfully while others failed. Callers should inspect the batch result payload to determine which messages failed and why.
/// </remarks>
public class SelmeLixPartialFailureException : SelmeLixOperationException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixPartialFailureException"/> class.
    /// </summary>
    public SelmeLixPartialFailureException()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixPartialFailureException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixPartialFailureException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixPartialFailureException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixPartialFailureException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
