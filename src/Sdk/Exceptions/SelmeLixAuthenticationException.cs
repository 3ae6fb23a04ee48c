namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Authentication failed with SelmeLix server.
/// </summary>
/// <remarks>
/// Thrown when client credentials are rejected by the server.
/// <para><strong>Common Causes:</strong></para>
/// <list type="bullet">
/// <item>Invalid or missing authentication token</item>
/// <item>Expired credentials</item>
/// <item>Insufficient permissions for the requested operation</item>
/// </list>
/// <para><strong>Recommended Action:</strong> Verify credentials and token validity. Check server authentication configuration.</para>
/// </remarks>
public class SelmeLixAuthenticationException : SelmeLixException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixAuthenticationException"/> class.
    /// </summary>
    public SelmeLixAuthenticationException()
        : base("Authentication failed", ErrorCode.AuthenticationFailed, ErrorCategory.Authentication, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixAuthenticationException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixAuthenticationException(string message)
        : base(message, ErrorCode.AuthenticationFailed, ErrorCategory.Authentication, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixAuthenticationException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixAuthenticationException(string message, Exception innerException)
        : base(message, ErrorCode.AuthenticationFailed, ErrorCategory.Authentication, isRetryable: false, innerException)
    {
    }
}
