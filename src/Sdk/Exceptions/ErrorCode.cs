namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Identifies the specific failure behind a <see cref="SelmeLixException"/>.
/// </summary>
/// <remarks>
/// The code says what failed; <see cref="ErrorCategory"/> says how to handle it, and
/// <see cref="SelmeLixException.IsRetryable"/> says whether a retry may help.
/// </remarks>
public enum ErrorCode
{
    /// <summary>
    /// The failure was not classified. An unset code reads as this value.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// An unexpected condition in the SDK or server.
    /// </summary>
    Internal,

    /// <summary>
    /// The server rejected the client's credentials.
    /// </summary>
    AuthenticationFailed,

    /// <summary>
    /// The client configuration holds invalid or incompatible values.
    /// </summary>
    ConfigurationInvalid,

    /// <summary>
    /// The connection to the server could not be established or was lost.
    /// </summary>
    ConnectionRefused,

    /// <summary>
    /// The operation did not complete within its deadline.
    /// </summary>
    DeadlineExceeded,

    /// <summary>
    /// A gRPC stream terminated unexpectedly during an operation.
    /// </summary>
    StreamBroken,

    /// <summary>
    /// All configured retry attempts were consumed.
    /// </summary>
    RetryExhausted,

    /// <summary>
    /// The reconnect buffer is full and cannot accept more messages.
    /// </summary>
    BufferFull,
}
