namespace SelmeLix.Sdk.Exceptions;

/// <summary>
/// Configuration is invalid.
/// </summary>
/// <remarks>
/// Thrown when client configuration contains invalid or incompatible values.
/// <para><strong>Common Causes:</strong></para>
/// <list type="bullet">
/// <item>Invalid server address format</item>
/// <item>Conflicting security settings (e.g., TLS disabled but no auth token)</item>
/// <item>Invalid timeout or keepalive values</item>
/// <item>Malformed certificate paths or corrupted certificates</item>
/// </list>
/// <para><strong>Recommended Action:</strong> Review client configuration. This error is not retryable; correct the configuration before retrying.</para>
/// </remarks>
public class SelmeLixConfigurationException : SelmeLixException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixConfigurationException"/> class.
    /// </summary>
    public SelmeLixConfigurationException()
        : base("Configuration invalid", ErrorCode.ConfigurationInvalid, ErrorCategory.Validation, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixConfigurationException"/> class with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public SelmeLixConfigurationException(string message)
        : base(message, ErrorCode.ConfigurationInvalid, ErrorCategory.Validation, isRetryable: false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmeLixConfigurationException"/> class with a specified error message and inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public SelmeLixConfigurationException(string message, Exception innerException)
        : base(message, ErrorCode.ConfigurationInvalid, ErrorCategory.Validation, isRetryable: false, innerException)
    {
    }
}
