/*
 * Round-trips a filled PVEconomy through a temp file. It writes with XmlSerializer over a
 * StreamWriter and reads back through an XmlReader that refuses DTDs and resolves nothing
 * external. It then checks chosen fields. Finally it serializes the original and the read-back
 * object to strings and compares them, so a member lost or altered anywhere in the tree shows up
 * as a text difference.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using QuareTix.Serialization;
using Xunit;

namespace QuareTix.Tests.Serialization
{
    /// <summary>
    /// Writes and reads a PVEconomy file the way EconomyPersistierung.Save/Load does: XmlSerializer
    /// over PVEconomy, a StreamWriter to write and an XmlReader without DTDs to read.
    /// </summary>
    public class PVEconomySerializationTests
    {
        [Fact]
        public void PVEconomyIsReadBackAsWritten()
        {
            // Only some members are set. The rest keep their defaults, which the round trip must
            // also keep.
            var model = new PVEconomy
            {
                Version = "3",
                Configuration = new PVEconomyConfiguration { RootDir = "/opt/pv", DBDir = "/opt/pv/db", Helpfile = "pv.chm" },
                Input = new PVEconomyInput
                {
                    PVLeistung = "5.2",
                    StromEinspeisungHT = "900",
                    Kreditname = "KfW",
                    AnnuitaetenKredit = true,
                    Tilgungsfrist = 2,
                    Einschraenkung_TarifeDefinieren = true,
                    MonatlicheEinsparungen = new[] { "10.5", "11", "12.25" },
                    MonatlicheVerguetung = new[] { "30", "31.5" },
                },
                Results = new PVEconomyResults { Kapitalwert = "1234.5", Rendite = "0.061", ZahlungsFolgen = new[] { "-9000", "800", "820" } },
                Model = new PVEconomyModel { SolarElectricityMarketPrice = "0.08" },
            };
            var serializer = new XmlSerializer(typeof(PVEconomy));
            // GetTempFileName creates an empty file. The StreamWriter below overwrites it.
            string file = Path.GetTempFileName();
            try
            {
                // The writer is closed before reading, so all text is flushed to the file.
                using (TextWriter textWriter = new StreamWriter(file))
                {
                    serializer.Serialize(textWriter, model);
                }
                PVEconomy back;
                using (TextReader textReader = new StreamReader(file))
                using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    // "as" yields null for any other type. The asserts below would then fail with
                    // a NullReferenceException.
                    back = serializer.Deserialize(xmlReader) as PVEconomy;
                }

                Assert.Equal("3", back.Version);
                Assert.Equal("/opt/pv/db", back.Configuration.DBDir);
                Assert.Equal("KfW", back.Input.Kreditname);
                Assert.True(back.Input.AnnuitaetenKredit);
                // Bruttoangaben is never set, so its default false must survive the trip.
                Assert.False(back.Input.Bruttoangaben);
                Assert.Equal(2, back.Input.Tilgungsfrist);
                Assert.Equal(new[] { "10.5", "11", "12.25" }, back.Input.MonatlicheEinsparungen);
                Assert.Equal(new[] { "-9000", "800", "820" }, back.Results.ZahlungsFolgen);
                Assert.Equal("0.08", back.Model.SolarElectricityMarketPrice);

                var again = new StringWriter();
                serializer.Serialize(again, back);
                var first = new StringWriter();
                serializer.Serialize(first, model);
                // A full text match also covers the members not asserted one by one above.
                Assert.Equal(first.ToString(), again.ToString());
            }
            finally
            {
                // Deleted even when an assertion fails.
                File.Delete(file);
            }
        }
    }
}
