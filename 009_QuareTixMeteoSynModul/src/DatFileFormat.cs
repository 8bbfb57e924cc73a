/*
 * Builds, reads and writes .dat weather files held as lists of lines. Both GetDatFileFormat
 * overloads give the same layout: the quoted location name; a line of latitude, longitude,
 * altitude, time zone and a fixed -30; a blank line; the header Ta Gh FF RH; then 8760
 * tab-separated hourly rows. The instance overload stores its hour source in the hours field,
 * which GetLine reads, so GetLine works only after that overload has set it. The DatFile helpers
 * fill Content from disk, derive path and file name from the first line, and save in ISO-8859-1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace QuareTix.MeteoSynModul
{
    public class DatFileFormat
    {
        private MeteonormHours hours;

        /// <summary>
        /// Reads only Content[0], so Content must already hold the file's lines, for example from
        /// GetContent. On a match, the split pieces become the new first line, a subfolder of
        /// FilePath and the file name; otherwise the name is the line without quotes plus ".dat",
        /// so Bern gives Bern.dat.
        /// </summary>
        public static DatFile ChangeFirstLineAndGetFilename(DatFile datfile)
        {
            string content = datfile.Content[0];
            Regex regIso3Locations = new Regex("(\".*)( [A-Z][A-Z]){0,1}\"");
            if (regIso3Locations.IsMatch(content))
            {
                string[] contentSplit = regIso3Locations.Split(content);
                datfile.Content[0] = string.Format("{0}\"", contentSplit[1]);
                datfile.SetPath(Path.Combine(datfile.FilePath, contentSplit[2]));
                datfile.SetFileName(contentSplit[1].Replace("\"", string.Empty) + ".dat");
            }
            else
            {
                datfile.SetFileName(content.Replace("\"", string.Empty) + ".dat");
            }
            return datfile;
        }

        public static DatFile GetContent(DatFile dat)
        {
            // Clears Content first, so a second read replaces the lines instead of appending to
            // them.
            dat.Content.Clear();
            using (StreamReader sr = new StreamReader(Path.Combine(dat.FilePath, dat.FileName)))
            {
                while (!sr.EndOfStream)
                {
                    dat.Content.Add(sr.ReadLine());
                }
            }
            return dat;
        }

        public static DatFile SaveDat(DatFile dat)
        {
            StreamWriter outfile = null;
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dat.FilePath);
                // Creates the missing folder, parents included, so the write below does not fail
                // on a new path.
                if (!dirInfo.Exists) dirInfo.Create();

                // Overwrites any existing file; the finally block closes the writer even when a
                // write throws, and the exception still reaches the caller.
                outfile = new StreamWriter(Path.Combine(dat.FilePath,dat.FileName), false, Encoding.GetEncoding("iso-8859-1"));
                foreach (string line in dat.Content)
                {
                    outfile.WriteLine(line);
                }
            }

            finally
            {
                if (outfile != null) outfile.Close();
            }
            return dat;
        }

        public List<string> GetDatFileFormat(ILocation location, MeteonormHours _hours)
        {
            hours = _hours;
            List<string> datFile = new List<string>();
            datFile.Add("\"" + location.Name + "\"");
            // The longitude and the time zone are written with their signs flipped, so east
            // becomes negative.
            datFile.Add(GeoHelper.GetDecimalToGradString(location.Lat) + ","
                + GeoHelper.GetDecimalToGradString(-1 * location.Lon) + ","
                + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0}", location.Alt) + ","
                + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0}", -1 * location.TZone)
                + ",-30");
            datFile.Add(string.Empty);
            datFile.Add("Ta" + "\t" + "Gh" + "\t" + "FF" + "\t" + "RH");
            // 8760 = 365 × 24: one row per hour of a year without a leap day, with hour indexes 0
            // to 8759.
            for (int i = 0; i < 8760; i++)
            {
                string line = GetLine(i);
                datFile.Add(line);
            }
            return datFile;
        }

        /// <summary>
        /// Uses the invariant culture, so the decimal mark is always a point: T, F and H get one
        /// decimal and G a whole number, each followed by a tab. Example: 12.34, 456.7, 3 and 80
        /// give "12.3\t457\t3.0\t80.0\t".
        /// </summary>
        private string GetLine(int i)
        {
            string TStr = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}" + "\t", hours.T(i));
            string GhStr = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0}" + "\t", hours.G(i));
            string FStr = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}" + "\t", hours.F(i));
            string HStr = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}" + "\t", hours.H(i));
            return TStr + GhStr + FStr + HStr;
        }

        /// <summary>
        /// Create List of strings suitable for the DATFile
        /// </summary>
        public static List<string> GetDatFileFormat(ILocation location, MeteoTestHours hours)
        {
            // Same layout as the instance overload, but values are read straight from Ta, Gh, FF
            // and RH by index, so each must hold at least 8760 values.
            List<string> datFile = CreateHeader(location);
            for (int i = 0; i < 8760; i++)
            {
                datFile.Add(
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}" + "\t", hours.Ta[i]) +
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0}" + "\t", hours.Gh[i]) +
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}" + "\t", hours.FF[i]) +
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}" + "\t", hours.RH[i])
                    );

            }

            return datFile;
        }

        /// <summary>
        /// Create List of strings from File
        /// </summary>
        public static List<string> GetContent(string file)
        {
            List<string> dataFile = new List<string>();
            using (StreamReader reader = new StreamReader(file))
            {
                while (!reader.EndOfStream)
                {
                    dataFile.Add(reader.ReadLine());
                }
            }
            return dataFile;
        }

        public static string PrepareDatFile(string file)
        {
            return "nix";
        }

        /// <summary>
        /// Save DatFile
        /// </summary>
        /// <param name="datFile"></param>
        public static void SaveDat(string filePath, List<string> datFile)
        {
            // Unlike the DatFile overload, this does not create the folder, so a missing directory
            // makes the writer constructor throw; an existing file is overwritten.
            StreamWriter outfile = null;
            try
            {
                outfile = new StreamWriter(filePath, false, Encoding.GetEncoding("iso-8859-1"));
                foreach (string line in datFile)
                {
                    outfile.WriteLine(line);
                }
            }

            finally
            {
                if (outfile != null) outfile.Close();
            }
        }

        /// <summary>
        /// Same header the instance overload writes; degrees go through GetDecimalToGradString, so
        /// latitude 46.5 is written 46.30, and Alt and TZone are rounded to whole numbers.
        /// </summary>
        private static List<string> CreateHeader(ILocation location)
        {
            List<string> datFile = new List<string>();
            datFile.Add("\"" + location.Name + "\"");
            datFile.Add(GeoHelper.GetDecimalToGradString(location.Lat) + ","
                + GeoHelper.GetDecimalToGradString(-1 * location.Lon) + ","
                + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0}", location.Alt) + ","
                + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0}", -1 * location.TZone)
                + ",-30");
            datFile.Add(string.Empty);
            datFile.Add("Ta" + "\t" + "Gh" + "\t" + "FF" + "\t" + "RH");
            return datFile;
        }
    }
}
