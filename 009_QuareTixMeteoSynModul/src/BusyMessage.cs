/*
 * An empty public class with no members, data or behaviour.
 */
namespace QuareTix.MeteoSynModul
{
    public class BusyMessage
    {
    }
}
