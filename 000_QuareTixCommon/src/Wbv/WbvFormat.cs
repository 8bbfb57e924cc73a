using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace QuareTix.Common
{
    /// <summary>
    /// The weather file format (.wbv), shared by WBVFileWriter, WbvHeaderReader and WbvFileReader.
    /// A UTF-8 text file in the invariant culture:
    /// <code>
    /// Version=3            one "Key=Value" line per header field (IWbvHeader's names);
    /// Name=Berlin          a field that is null is left out; dates are yyyy-MM-dd
    /// ...
    ///                      an empty line ends the header
    /// G;T;F;H              then one line per hour: irradiation, temperature, wind, humidity
    /// </code>
    /// </summary>
    internal static class WbvFormat
    {
        internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        internal static readonly Encoding FileEncoding = new UTF8Encoding(false);
        private const string DateFormat = "yyyy-MM-dd";

        internal static IEnumerable<KeyValuePair<string, string>> Fields(IWbvHeader h)
        {
            yield return Field("Version", h.Version.ToString(Inv));
            yield return Field("Name", h.Name);
            yield return Field("PCode", h.PCode);
            yield return Field("Country", h.Country);
            yield return Field("Bundesland", h.Bundesland);
            yield return Field("DSource", h.DSource);
            yield return Field("Lat", Number(h.Lat));
            yield return Field("Lon", Number(h.Lon));
            yield return Field("Alt", Number(h.Alt));
            yield return Field("TZone", Number(h.TZone));
            yield return Field("Ztznint", h.Ztznint.ToString(Inv));
            yield return Field("Inhalt", h.Inhalt);
            yield return Field("Kennung", h.Kennung);
            yield return Field("NMin", h.NMin.ToString(Inv));
            yield return Field("NMax", h.NMax.ToString(Inv));
            yield return Field("ZeitraumVon", h.ZeitraumVon.ToString(DateFormat, Inv));
            yield return Field("ZeitraumBis", h.ZeitraumBis.ToString(DateFormat, Inv));
            yield return Field("Tm", Number(h.Tm));
            yield return Field("Gm", Number(h.Gm));
        }

        internal static void Set(IWbvHeader h, string key, string value)
        {
            switch (key)
            {
                case "Version": h.Version = int.Parse(value, Inv); break;
                case "Name": h.Name = value; break;
                case "PCode": h.PCode = value; break;
                case "Country": h.Country = value; break;
                case "Bundesland": h.Bundesland = value; break;
                case "DSource": h.DSource = value; break;
                case "Lat": h.Lat = ParseNumber(value); break;
                case "Lon": h.Lon = ParseNumber(value); break;
                case "Alt": h.Alt = ParseNumber(value); break;
                case "TZone": h.TZone = ParseNumber(value); break;
                case "Ztznint": h.Ztznint = int.Parse(value, Inv); break;
                case "Inhalt": h.Inhalt = value; break;
                case "Kennung": h.Kennung = value; break;
                case "NMin": h.NMin = int.Parse(value, Inv); break;
                case "NMax": h.NMax = int.Parse(value, Inv); break;
                case "ZeitraumVon": h.ZeitraumVon = DateTime.ParseExact(value, DateFormat, Inv); break;
                case "ZeitraumBis": h.ZeitraumBis = DateTime.ParseExact(value, DateFormat, Inv); break;
                case "Tm": h.Tm = ParseNumber(value); break;
                case "Gm": h.Gm = ParseNumber(value); break;
            }
        }

        /// <summary>Reads the header lines into h; the reader then stands at the first hour.</summary>
        internal static void ReadHeader(TextReader reader, IWbvHeader h)
        {
            string line;
            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
            {
                int split = line.IndexOf('=');
                if (split < 0)
                    throw new FormatException("Not a weather file header line: " + line);
                Set(h, line.Substring(0, split).Trim(), line.Substring(split + 1));
            }
        }

        internal static string Number(double value)
        {
            return value.ToString("R", Inv);
        }

        internal static double ParseNumber(string value)
        {
            return double.Parse(value, NumberStyles.Float, Inv);
        }

        private static KeyValuePair<string, string> Field(string key, string value)
        {
            return new KeyValuePair<string, string>(key, value);
        }
    }
}
