/*
 * Two message types that carry no data; their type alone is the signal.
 */
namespace QuareTix.MeteoSynModul
{
    public class HideViewsMessage
    {
        public HideViewsMessage()
        {
            
        }
    }

	
	public class NotBusyMessage
	{
		public NotBusyMessage()
		{
			
		}
	}
}
