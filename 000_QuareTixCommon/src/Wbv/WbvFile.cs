namespace QuareTix.Common
{
    /// <summary>A whole weather file: header and hourly values.</summary>
    public class WbvFile
    {
        public WbvHeader Header { get; set; }
        public WbvContent Content { get; set; }
    }
}
