/*
 * Two domain events that each carry one text message; LoggingInterceptor raises Notice for every
 * intercepted call.
 */
namespace QuareTix.MeteoSynModul
{
    public class ErrorOccured : IDomainEvent
    {
        public string Message { get; set; }
    }

    public class Notice : IDomainEvent
    {
        public string Message { get; set; }
    }
}
