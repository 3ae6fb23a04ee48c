namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Groups <see cref="ErrorCode"/> values by how a caller should handle them.
/// </summary>
public enum ErrorCategory
{
    /// <summary>
    /// Errors that may succeed on retry (Connection, StreamBroken).
    /// </summary>
    Transient,

    /// <summary>
    /// Errors due to invalid input (ConfigurationInvalid).
    /// </summary>
    Validation,

    /// <summary>
    /// Errors related to authentication failures (AuthenticationFailed).
    /// </summary>
    Authentication,

    /// <summary>
    /// Unrecoverable errors requiring intervention (Unknown, Internal).
    /// </summary>
    Fatal,

    /// <summary>
    /// Errors when an operation exceeds its deadline.
    /// </summary>
    Timeout,

    /// <summary>
    /// Errors due to buffer full (BufferFull).
    /// </summary>
    Backpressure,
}
