namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Base exception for all SelmeLix SDK errors.
/// </summary>
/// <remarks>
/// <para><strong>Error Handling Patterns:</strong></para>
/// 
/// <para><strong>1. Fatal errors (AUTH_FAILED, TOKEN_EXPIRED):</strong></para>
/// <list type="bullet">
/// <item>Log error with full context via ToDetailedString()</item>
/// <item>Report to application error tracking</item>
/// <item>Return error to caller immediately</item>
/// <item>Do not retry without fixing the underlying issue</item>
/// </list>
/// 
/// <para><strong>2. Transient errors (CONNECTION_FAILED):</strong></para>
/// <list type="bullet">
/// <item>The SDK handles reconnection automatically</item>
/// <item>Subscriber state (subscriptions, subscription points) is automatically restored</item>
/// <item>Application receives ConnectionStateChanged events</item>
/// </list>
/// 
/// <para><strong>3. Retryable errors (TIMEOUT):</strong></para>
/// <list type="bullet">
/// <item>Retry with exponential backoff and jitter</item>
/// <item>Each retry MUST have a new message/request ID</item>
/// <item>Limit total retries and total duration</item>
/// </list>
/// 
/// <para><strong>4. Error handling example:</strong></para>
/// <code>
/// catch (SelmeLixException ex)
/// {
///     _logger.LogWarning(ex, "Operation failed: {ErrorCode}, Retryable: {Retryable}",
///         ex.ErrorCode, ex.IsRetryable);
///     
///     if (ex.IsRetryable)
///     {
///         await Task.Delay(TimeSpan.FromSeconds(1 * retryCount), CancellationToken.None);
///         retryCount++;
///     }
///     else
///     {
///         throw; // Rethrow non-retryable exceptions
///     }
/// }
/// </code>
/// 
/// <para><strong>Error Categories:</strong></para>
/// <list type="bullet">
/// <item><strong>Transient:</strong> Represents errors that may succeed on retry (Connection, StreamBroken)</item>
/// <item><strong>Validation:</strong> Represents errors due to invalid input (Argument, Validation, InvalidOperation, ConfigurationInvalid)</item>
/// <item><strong>Authentication:</strong> Represents errors related to authentication failures (AuthenticationFailed, TokenExpired)</item>
/// <item><strong>Authorization:</strong> Represents errors due to insufficient permissions (PermissionDenied)</item>
/// <item><strong>NotFound:</strong> Represents errors when requested resources do not exist (ChannelNotFound, MessageNotFound)</item>
/// <item><strong>Throttling:</strong> Represents errors due to rate limiting (ServerBusy, RateLimited, QuotaExceeded)</item>
/// <item><strong>Internal:</strong> Represents errors indicating a bug or unexpected condition in the SDK or server</item>
/// <item><strong>Fatal:</strong> Represents unrecoverable errors requiring intervention (Unknown, Internal)</item>
/// <item><strong>Timeout:</strong> Represents errors when an operation exceeds its deadline</item>
/// <item><strong>Backpressure:</strong> Represents errors due to buffer full (BufferFull)</item>
/// </list>
/// </remarks>
public class SelmeLixException : Exception
{
    /// <summary>
    /// Gets the timestamp when the exception was created.
    /// </summary>
    public DateTimeOffset Timestamp { get; } = DateTimeOffset.UtcNow;

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixException"/> class.
    /// </summary>
    public SelmeLixException()
    {
        // The message-only constructors have no category argument, so they fall back to Unknown
        // and Fatal. IsRetryable is left at its default of false, which means a caller that checks
        // only IsRetryable will never retry a plain SelmeLixException built this way. Subclasses
        // that need a different classification must chain to the constructor that takes an
        // explicit code, category and retry flag.
        ErrorCode = ErrorCode.Unknown;
        Category = ErrorCategory.Fatal;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixException(string message) : base(message)
    {
        // The message-only overload uses the same fallback: Unknown code, Fatal category, and
        // IsRetryable false. Base keeps the message, so it shows in Message and ToString, but
        // nothing about it changes how the error is classified.
        ErrorCode = ErrorCode.Unknown;
        Category = ErrorCategory.Fatal;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public SelmeLixException(string message, Exception innerException) : base(message, innerException)
    {
        // The inner exception is kept as InnerException for logging, but classification still
        // falls back to Unknown and Fatal and never comes from the inner error. A gRPC failure
        // wrapped this way does not set GrpcStatusCode either, because that property is only
        // written through its internal setter.
        ErrorCode = ErrorCode.Unknown;
        Category = ErrorCategory.Fatal;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixException"/> class with a specific error code.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="errorCode">The error code indicating the category of failure.</param>
    /// <param name="category">The error category for consistent categorization.</param>
    /// <param name="isRetryable">Whether the operation can be retried.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public SelmeLixException(string message, ErrorCode errorCode, ErrorCategory category, bool isRetryable,
        Exception? innerException = null) : base(message, innerException)
    {
        // The classification is taken exactly as the caller passes it, with no check between code
        // and category. For example, SelmeLixRetryExhaustedException passes the Transient category
        // with IsRetryable false. Code that handles errors should branch on IsRetryable rather
        // than assume that Transient means a retry may help.
        ErrorCode = errorCode;
        Category = category;
        IsRetryable = isRetryable;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixException"/> class with error code, category, retryability, and operation context.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="errorCode">The error code indicating the category of failure.</param>
    /// <param name="category">The error category for consistent categorization.</param>
    /// <param name="isRetryable">Whether the operation can be retried.</param>
    /// <param name="requestId">The unique request identifier for correlation and debugging.</param>
    /// <param name="operation">The operation name that triggered the exception.</param>
    /// <param name="channel">The channel name involved in the operation.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public SelmeLixException(string message, ErrorCode errorCode, ErrorCategory category, bool isRetryable,
        string? requestId, string? operation, string? channel, Exception? innerException = null) : base(message,
        innerException)
    {
        // This is the same assignment as the overload above, plus the request, operation and
        // channel context. Any of those three may be null, such as Channel for a Connect.
        // RequestId can also be set later through its init accessor, while Operation, Channel,
        // ServerAddress and GrpcStatusCode can be set only from inside this assembly.
        ErrorCode = errorCode;
        Category = category;
        IsRetryable = isRetryable;
        RequestId = requestId;
        Operation = operation;
        Channel = channel;
    }

    /// <summary>
    /// Gets the error code indicating the category of failure.
    /// </summary>
    /// <value>One of the <see cref="ErrorCode"/> values.</value>
    public ErrorCode ErrorCode { get; }

    /// <summary>
    /// Gets the error category for consistent categorization.
    /// </summary>
    /// <value>One of the <see cref="ErrorCategory"/> values.</value>
    public ErrorCategory Category { get; }

    /// <summary>
    /// Gets the unique request identifier for correlation and debugging.
    /// </summary>
    /// <value>A GUID string identifying this specific request, or null if not applicable.</value>
    public string? RequestId { get; init; }

    /// <summary>
    /// Gets the operation name that triggered the exception.
    /// </summary>
    /// <value>The name of the operation (e.g., "SendEvent", "Subscribe", "Connect"), or null if not applicable.</value>
    public string? Operation { get; internal set; }

    /// <summary>
    /// Gets the channel name involved in the operation.
    /// </summary>
    /// <value>The channel name, or null for non-channel operations like Connect.</value>
    public string? Channel { get; internal set; }

    /// <summary>
    /// Gets whether this exception represents a transient failure that may succeed on retry.
    /// </summary>
    /// <value>
    /// <c>true</c> if the operation may succeed on retry; <c>false</c> if retrying would fail again.
    /// </value>
    public bool IsRetryable { get; internal set; }

    /// <summary>
    /// Gets the server address if the exception involves connection information.
    /// </summary>
    /// <value>The server address in "host:port" format, or null if not applicable.</value>
    public string? ServerAddress { get; internal set; }

    /// <summary>
    /// Gets the gRPC status code if the exception was triggered by a gRPC error.
    /// </summary>
    /// <value>The numeric gRPC status code, or null if not applicable.</value>
    public int? GrpcStatusCode { get; internal set; }
}
