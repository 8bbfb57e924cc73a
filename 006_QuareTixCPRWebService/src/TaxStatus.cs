/*
 * Holds a tax status as two strings, Name and XML_Name.
 */
namespace QuareTix.CPR_WebService
{
	public class TaxStatus
	{
		public string Name { get; set; }
		public string XML_Name { get; set; }
	}
}
