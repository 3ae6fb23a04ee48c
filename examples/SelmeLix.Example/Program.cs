/*
 * Exercises the SDK from the caller's side and prints each outcome to the console. It builds an
 * EventStore message and decodes its body back to text, then reports a failed result. It passes
 * four typed exceptions through Handle, which prints each one's code, category, retry advice and
 * any extra data. Finally it writes two wire enum values with the protobuf JSON formatter to show
 * their proto spellings.
 */
using System.Text;
using Google.Protobuf;
using SelmeLix.Grpc;
using SelmeLix.Sdk.EventsStore;
using SelmeLix.Sdk.Exceptions;

namespace SelmeLix.Example;

/// <summary>
/// Uses the SDK's types as a caller would: builds an EventStore message, inspects a failed
/// result, handles the typed exceptions and prints the proto names of request types.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        var message = new EventStoreMessage
        {
            Channel = "orders.ledger",
            Body = Encoding.UTF8.GetBytes("{\"orderId\": 123, \"amount\": 99.99}"),
            Tags = new Dictionary<string, string> { ["audit"] = "true" }
        };
        Console.WriteLine($"Message to {message.Channel}: {Encoding.UTF8.GetString(message.Body.Span)}, audit={message.Tags["audit"]}");

        // Id is never assigned here, so the failure branch prints an empty id between the quotes.
        var result = new EventStoreResult { Sent = false, Error = "validation: body must not be empty" };
        Console.WriteLine(result.Sent
            ? $"Message persisted: {result.Id}"
            : $"Not sent (id '{result.Id}'), error: {result.Error}");

        Handle(new SelmeLixTimeoutException("No subscriber answered in 5s"));
        Handle(new SelmeLixAuthenticationException("Token rejected"));
        // The connection exception becomes the retry-exhausted exception's last failure, so Handle
        // prints its message after the attempt count and duration.
        Handle(new SelmeLixRetryExhaustedException("Send gave up", 3, TimeSpan.FromSeconds(7),
            new SelmeLixConnectionException("Connection refused by localhost:50000")));
        Handle(new SelmeLixStreamBrokenException("Queue stream broken", new[] { "msg-1", "msg-2" }));

        var json = new StringWriter();
        JsonFormatter.Default.WriteValue(json, QueuesDownstreamRequestType.NackAll);
        // WriteValue writes each enum as a quoted string with nothing between them, so the space
        // keeps the two names apart.
        json.Write(' ');
        JsonFormatter.Default.WriteValue(json, StreamRequestType.Unknown);
        Console.WriteLine($"Proto names of NackAll and StreamRequestType.Unknown: {json}");
    }

    /// <summary>
    /// Rethrows the given exception so that it goes through a real catch. Only SelmeLixException
    /// and its subclasses are handled, so any other exception type would escape Main.
    /// </summary>
    private static void Handle(Exception failure)
    {
        try
        {
            throw failure;
        }
        catch (SelmeLixException ex)
        {
            Console.WriteLine($"{ex.GetType().Name}: {ex.Message} [{ex.ErrorCode}, {ex.Category}] -> "
                + (ex.IsRetryable ? "retry with backoff" : "do not retry"));
            // The subclass checks are independent, so an exception type that matched both would
            // print both detail lines.
            if (ex is SelmeLixRetryExhaustedException exhausted)
                Console.WriteLine($"  {exhausted.AttemptCount} attempts in {exhausted.TotalDuration}, last: {exhausted.LastException?.Message}");
            if (ex is SelmeLixStreamBrokenException broken)
                Console.WriteLine($"  unacknowledged: {string.Join(", ", broken.UnackedMessageIds)}");
        }
    }
}
