/*
 * Pins the classification contract of the SDK's exception hierarchy. Each typed exception must
 * report a fixed error code, category and retry flag, while the base type falls back to Unknown,
 * Fatal and not retryable. Explicit constructors must pass the caller's values through, and the
 * retry-exhausted and stream-broken exceptions must keep their extra payloads.
 */
using SelmeLix.Sdk.Exceptions;

namespace SelmeLix.Sdk.Tests;

public class ExceptionTests
{
    [Theory]
    [InlineData(typeof(SelmeLixAuthenticationException), ErrorCode.AuthenticationFailed, ErrorCategory.Authentication, false)]
    [InlineData(typeof(SelmeLixBufferFullException), ErrorCode.BufferFull, ErrorCategory.Backpressure, false)]
    [InlineData(typeof(SelmeLixConfigurationException), ErrorCode.ConfigurationInvalid, ErrorCategory.Validation, false)]
    [InlineData(typeof(SelmeLixConnectionException), ErrorCode.ConnectionRefused, ErrorCategory.Transient, true)]
    [InlineData(typeof(SelmeLixOperationException), ErrorCode.Internal, ErrorCategory.Fatal, false)]
    [InlineData(typeof(SelmeLixPartialFailureException), ErrorCode.Internal, ErrorCategory.Fatal, false)]
    [InlineData(typeof(SelmeLixRetryExhaustedException), ErrorCode.RetryExhausted, ErrorCategory.Transient, false)]
    [InlineData(typeof(SelmeLixStreamBrokenException), ErrorCode.StreamBroken, ErrorCategory.Transient, true)]
    [InlineData(typeof(SelmeLixTimeoutException), ErrorCode.DeadlineExceeded, ErrorCategory.Timeout, true)]
    public void TypedExceptionsClassifyThemselves(Type type, ErrorCode code, ErrorCategory category, bool retryable)
    {
        // This requires every listed type to have a public constructor that takes a single message
        // string, or CreateInstance throws.
        var ex = (SelmeLixException)Activator.CreateInstance(type, "failed")!;

        // RetryExhausted is Transient yet not retryable, so the category alone does not decide
        // IsRetryable.
        Assert.Equal((code, category, retryable), (ex.ErrorCode, ex.Category, ex.IsRetryable));
        Assert.Equal("failed", ex.Message);
    }

    [Fact]
    public void BaseExceptionFallsBackToUnknownFatalAndNotRetryable()
    {
        var ex = new SelmeLixException("failed", new InvalidOperationException());

        Assert.Equal((ErrorCode.Unknown, ErrorCategory.Fatal, false), (ex.ErrorCode, ex.Category, ex.IsRetryable));
    }

    [Fact]
    public void ExplicitCodeConstructorsPassTheCallersClassificationThrough()
    {
        // The connection constructor accepts a code and a retry flag but no category, and the
        // category stays Transient even with a timeout code.
        var connection = new SelmeLixConnectionException("slow", ErrorCode.DeadlineExceeded, isRetryable: false);
        var operation = new SelmeLixOperationException("busy", ErrorCode.BufferFull, ErrorCategory.Backpressure, true);

        Assert.Equal((ErrorCode.DeadlineExceeded, ErrorCategory.Transient, false),
            (connection.ErrorCode, connection.Category, connection.IsRetryable));
        Assert.Equal((ErrorCode.BufferFull, ErrorCategory.Backpressure, true),
            (operation.ErrorCode, operation.Category, operation.IsRetryable));
        // PartialFailure must remain an OperationException subtype, which is why it shares the
        // Internal/Fatal row above.
        Assert.IsAssignableFrom<SelmeLixOperationException>(new SelmeLixPartialFailureException("2 of 5 failed"));
    }

    [Fact]
    public void RetryExhaustedKeepsLastExceptionAttemptsAndDuration()
    {
        var last = new SelmeLixConnectionException();

        var ex = new SelmeLixRetryExhaustedException("gave up", 3, TimeSpan.FromSeconds(7), last);

        Assert.Same(last, ex.LastException);
        // The last attempt's exception must also be the standard InnerException, so code that
        // walks the inner-exception chain sees it.
        Assert.Same(last, ex.InnerException);
        Assert.Equal((3, TimeSpan.FromSeconds(7)), (ex.AttemptCount, ex.TotalDuration));
    }

    [Fact]
    public void StreamBrokenUnackedIdsAreNeverNull()
    {
        Assert.Empty(new SelmeLixStreamBrokenException().UnackedMessageIds);
        // A null list passed in is replaced with an empty collection, so callers can enumerate
        // UnackedMessageIds without a null check.
        Assert.Empty(new SelmeLixStreamBrokenException("broken", unackedMessageIds: null!).UnackedMessageIds);
        Assert.Equal(new[] { "m-1", "m-2" },
            new SelmeLixStreamBrokenException("broken", new[] { "m-1", "m-2" }).UnackedMessageIds);
    }

    [Fact]
    public void ContextConstructorKeepsRequestOperationAndChannel()
    {
        var ex = new SelmeLixException("failed", ErrorCode.DeadlineExceeded, ErrorCategory.Timeout, true,
            "req-1", "SendEvent", "orders.ledger");

        Assert.Equal(("req-1", "SendEvent", "orders.ledger"), (ex.RequestId, ex.Operation, ex.Channel));
        Assert.Equal((ErrorCode.DeadlineExceeded, ErrorCategory.Timeout, true), (ex.ErrorCode, ex.Category, ex.IsRetryable));
    }
}
