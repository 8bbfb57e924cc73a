using System.IO;

namespace QuareTix.Common
{
    /// <summary>Writes a weather file in the format WbvFormat describes.</summary>
    public class WBVFileWriter : IWBVFileWriter
    {
        public void Write(string fileName, IWbvHeader header, WbvContent content)
        {
            using (var writer = new StreamWriter(fileName, false, WbvFormat.FileEncoding))
            {
                writer.NewLine = "\r\n";
                foreach (var field in WbvFormat.Fields(header))
                {
                    if (field.Value != null)
                        writer.WriteLine(field.Key + "=" + field.Value);
                }
                writer.WriteLine();
                foreach (var step in content.TimeSteps)
                {
                    writer.WriteLine(WbvFormat.Number(step.G) + ";" + WbvFormat.Number(step.T) + ";"
                                     + WbvFormat.Number(step.F) + ";" + WbvFormat.Number(step.H));
                }
            }
        }
    }
}
