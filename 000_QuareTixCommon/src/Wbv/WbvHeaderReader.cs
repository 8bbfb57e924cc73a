using System.IO;

namespace QuareTix.Common
{
    /// <summary>Reads the header of a weather file into itself.</summary>
    public class WbvHeaderReader : WbvHeader
    {
        public WbvHeaderReader()
        {
        }

        public WbvHeaderReader(string fileName)
        {
            GetHeader(fileName);
        }

        /// <summary>Reads the header of the file into this reader and returns it.</summary>
        public WbvHeader GetHeader(string fileName)
        {
            using (var reader = new StreamReader(fileName, WbvFormat.FileEncoding))
            {
                WbvFormat.ReadHeader(reader, this);
            }
            return this;
        }
    }
}
