/*
 * Domain event that carries the Location chosen by the user.
 */
namespace QuareTix.MeteoSynModul
{
    public class LocationIsSelected : IDomainEvent
    {
        public Location Location { get; set; }
    }
}
