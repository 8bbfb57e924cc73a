/*
 * Domain event that carries one message string for a splash display.
 */
namespace QuareTix.MeteoSynModul
{
    public class SplashMessage : IDomainEvent
    {
        public string Message { get; set; }
    }
}
