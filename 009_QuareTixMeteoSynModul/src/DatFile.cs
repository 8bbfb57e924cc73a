/*
 * Holds the lines of a text data file together with its directory and name, and reads and writes
 * them as ISO-8859-1. Callers chain the steps. GetContent or GetDatFileFormatFrom fills Content.
 * MoveCountryFromNameToFilename can then rewrite the first line and move the target into a
 * subfolder, and SaveDat writes Content back. Each step returns the same instance and works on the
 * shared Content list and path properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace QuareTix.MeteoSynModul
{
    public class DatFile
    {
        public string File { get { return Path.Combine(FilePath, FileName); } }

        public string FileName { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// One entry per text line, without line terminators. Both loaders clear it first, so lines
        /// from two sources never mix.
        /// </summary>
        public IList<string> Content = new List<string>();

        public DatFile GetContent(string datFile)
        {
            // FileInfo splits the path into directory and name, so later calls to SaveDat or File
            // reuse the same location.
            FileInfo info = new FileInfo(datFile);
            this.FilePath = info.DirectoryName;
            this.FileName = info.Name;

            return GetContent();
        }

        public DatFile GetContent()
        {
            Content.Clear();

            using (StreamReader sr = new StreamReader(Path.Combine(FilePath, FileName), System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                while (!sr.EndOfStream)
                {
                    Content.Add(sr.ReadLine());
                }
            }
            return this;
        }

        /// <summary>
        /// Replaces Content with the four header lines from CreateHeader and then appends 8760 more
        /// lines.
        /// </summary>
        public DatFile GetDatFileFormatFrom(ILocation location)
        {
            CreateHeader(location);
            for (int x = 0; x < 8760; x++)
            {
                Content.Add("todo 123");
            }
            return this;
        }

        public DatFile MoveCountryFromNameToFilename()
        {   
            // Content must already hold at least one line; the quoted location name is expected
            // there.
            var str = Content[0];
            // The greedy match takes the last space followed by two capitals before the closing
            // quote.
            var regEx = new Regex("(\".*) ([A-Z][A-Z])\"");

            if(regEx.IsMatch(str))
            {
                // Split keeps captured groups. For "Berlin DE" in quotes, it yields an empty
                // string, a quote followed by Berlin, then "DE" and an empty string, so result[1]
                // is the quoted name and result[2] is the code.
                var result = regEx.Split(str);
                Content[0] = string.Format("{0}\"", result[1]);
                // The two-letter code becomes a subfolder. The name becomes Berlin.dat, and the
                // first line keeps only the quoted name.
                FilePath = Path.Combine(FilePath, result[2]);
                FileName = result[1].Replace("\"", string.Empty) + ".dat";
            }
            return this;
        }

        public DatFile SaveDat() {
            StreamWriter file = null;
            try
            {
                var dir = new DirectoryInfo(FilePath);
                if (!dir.Exists)
                {
                    // Missing folders, such as the country subfolder added above, are created
                    // before writing.
                    dir.Create();
                }
                // The stored FileName is changed too, so File reflects the name actually written.
                FileName = FileHelper.RemoveDiacritics(FileName);
                // The false argument overwrites any existing file instead of appending.
                file = new StreamWriter(Path.Combine(FilePath, FileName), false, System.Text.Encoding.GetEncoding("iso-8859-1"));
                foreach (string temp in Content)
                {
                    file.WriteLine(temp);
                }
            }
            finally
            {
                // The writer is closed even when writing throws; the exception still reaches the
                // caller.
                if (file != null) file.Close();   
            }

            return this;
        }

        public DatFile SetFileName(string filename)
        {
            FileName = filename;
            return this;
        }

        public DatFile SetPath(string path)
        {
            FilePath = path;
            return this;
        }

        #region Normen

        private void CreateHeader(ILocation location)
        {
            Content.Clear();
            Content.Add("\"" + location.Name + "\"");
            // The longitude and time zone signs are flipped, and altitude and zone are rounded to
            // whole numbers. For example, Alt 123.6 becomes "124" and TZone 1 becomes "-1".
            Content.Add(
                GeoHelper.GetDecimalToGradString(location.Lat) 
                + ","
                + GeoHelper.GetDecimalToGradString(-1 * location.Lon)
                + ","
                + string.Format(CultureInfo.InvariantCulture, "{0:0}", location.Alt)
                + ","
                + string.Format(CultureInfo.InvariantCulture,"{0:0}", -1 * location.TZone)
                + ",-30"
                );
            Content.Add(string.Empty);
            // Column names are separated by tabs.
            Content.Add("Ta\tGh\tFF\tRH");
        }
        #endregion
    }
}
