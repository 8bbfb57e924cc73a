/*
 * Domain event that carries one country code string to its subscribers.
 */
namespace QuareTix.MeteoSynModul
{
    public class CountryIsUpdated : IDomainEvent
    {
        public string CountryCode { get; set; }
    }
}
