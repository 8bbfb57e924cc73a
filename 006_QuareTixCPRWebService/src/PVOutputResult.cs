/*
 * Holds the annualOutput text read from a PVOutputResult reply element.
 */
namespace QuareTix.CPR_WebService
{
    public class PVOutputResult
    {
        public string annualOutput { get; set; }
    }
}
