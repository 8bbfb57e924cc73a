namespace QuareTix.Common
{
    public interface IWBVFileWriter
    {
        /// <summary>Writes header and hourly values to a weather file, replacing it if it exists.</summary>
        void Write(string fileName, IWbvHeader header, WbvContent content);
    }
}
