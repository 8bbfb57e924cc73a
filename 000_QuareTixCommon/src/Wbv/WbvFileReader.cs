using System;
using System.Collections.Generic;
using System.IO;

namespace QuareTix.Common
{
    /// <summary>Reads a whole weather file: header and hourly values.</summary>
    public class WbvFileReader
    {
        public WbvFile GetFileContent(string fileName)
        {
            var header = new WbvHeader();
            var steps = new List<TimeStep>();
            using (var reader = new StreamReader(fileName, WbvFormat.FileEncoding))
            {
                WbvFormat.ReadHeader(reader, header);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0)
                        continue;
                    var values = line.Split(';');
                    if (values.Length != 4)
                        throw new FormatException("Not a weather file hour: " + line);
                    steps.Add(new TimeStep
                    {
                        G = WbvFormat.ParseNumber(values[0]),
                        T = WbvFormat.ParseNumber(values[1]),
                        F = WbvFormat.ParseNumber(values[2]),
                        H = WbvFormat.ParseNumber(values[3])
                    });
                }
            }
            var content = new WbvContent(steps.Count);
            steps.CopyTo(content.TimeSteps);
            return new WbvFile { Header = header, Content = content };
        }
    }
}
