/*
 * Holds one ERROR element's Message and Number text; either is null when absent.
 */
namespace QuareTix.CPR_WebService
{
    public class Error
    {
        public string Message { get; set; }

        public string Number { get; set; }
    }
}
