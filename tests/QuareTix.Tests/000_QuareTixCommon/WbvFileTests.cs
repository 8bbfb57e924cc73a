/*
 * Writes a weather file with a filled header and a year of hourly values, then reads it back
 * twice: fully through WbvFileReader and header only through WbvHeaderReader. Every property of
 * IWbvHeader is compared by reflection with the written header, so a property added to the
 * interface is covered without changing the test.
 */
using System;
using System.IO;
using QuareTix.Common;
using Xunit;

namespace QuareTix.Tests.Common
{
    public class WbvFileTests
    {
        [Fact]
        public void WrittenWeatherFileIsReadBackWithSameHeaderAndHours()
        {
            // The values test edge cases of the format: a null PCode, a negative longitude and
            // time zone, and Tm and Gm with many digits, all of which must compare exactly equal
            // after reading.
            var header = new WbvHeader
            {
                Version = 3, Name = "Berlin-Mitte", PCode = null, Country = "DEU", Bundesland = "Berlin",
                DSource = "Meteonorm", Lat = 52.52, Lon = -13.405, Alt = 34, TZone = -1, Ztznint = -1,
                Inhalt = "T;G;WGS", Kennung = "Sample Office", NMin = 1, NMax = 8760,
                ZeitraumVon = new DateTime(1981, 1, 1), ZeitraumBis = new DateTime(2010, 12, 31),
                Tm = 9.87654321, Gm = 1012345.678
            };
            var content = new WbvContent();
            for (int i = 0; i < content.TimeSteps.Length; i++)
            {
                // Each step gets values that vary by hour, so a shifted or truncated hour would
                // fail the comparison below.
                content.TimeSteps[i].G = (i % 24) * 37.3;
                content.TimeSteps[i].T = -5.25 + i / 400.0;
                content.TimeSteps[i].F = i % 7 * 0.9;
                content.TimeSteps[i].H = 40 + i % 50;
            }
            string file = Path.Combine(Path.GetTempPath(), "wbv-" + Guid.NewGuid() + ".wbv");
            try
            {
                IWBVFileWriter writer = new WBVFileWriter();
                writer.Write(file, header, content);

                var read = new WbvFileReader().GetFileContent(file);
                var headerOnly = new WbvHeaderReader(file);
                foreach (IWbvHeader h in new IWbvHeader[] { read.Header, headerOnly })
                {
                    foreach (var property in typeof(IWbvHeader).GetProperties())
                        Assert.Equal(property.GetValue(header), property.GetValue(h));
                }
                Assert.Null(headerOnly.PCode);

                // A full year of 8760 hourly steps must come back, and every field must be equal
                // step by step.
                Assert.Equal(8760, read.Content.TimeSteps.Length);
                for (int i = 0; i < 8760; i++)
                {
                    Assert.Equal(content.TimeSteps[i].G, read.Content.TimeSteps[i].G);
                    Assert.Equal(content.TimeSteps[i].T, read.Content.TimeSteps[i].T);
                    Assert.Equal(content.TimeSteps[i].F, read.Content.TimeSteps[i].F);
                    Assert.Equal(content.TimeSteps[i].H, read.Content.TimeSteps[i].H);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
