/*
 * Holds a message string; TopoResult deserializes the service's status object into it.
 */
namespace QuareTix.MeteoSynModul
{
    public class Status
    {
        public string Message;
    }
}
