/*
 * Parses a list of text lines holding one or more blocks of monthly values into
 * LocationWithMonthlyValues entries. Each block is found by fixed line offsets from the first line
 * equal to "Jan". Blocks are Next (39) lines apart, and the number of blocks equals the number of
 * lines that are exactly "Jan". Either the list constructor or ConvertList sets _content, _start
 * and _count, then runs ConvertContent, whose results end up in both DataSets and
 * ConvertedLocations. Only ConvertList reports a missing marker through ConvertMessage.
 */
using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    public class BezugsJahrFormat : IClimaConverter
    {
        private const string Marker = "Jan";

        /// <summary>
        /// Matches 1 to 3 digits, a comma and up to 5 digits, so GetCoordinate can pick a
        /// decimal-comma number out of surrounding text.
        /// </summary>
        private const string Doublepattern = @"(\d){1,3},(\d){0,5}";

        /// <summary>
        /// Line offsets relative to the marker line of a block; a negative offset lies before it.
        /// For block i the line is _start + offset + i * Next, so with _start 10 the name line of
        /// block 1 is 10 + 16 + 39 = 65.
        /// </summary>
        private const int Bezugsjahr = -2;
        private const int GStart = 17;
        private const int Name = 16;
        private const int Coordinates = 30;
        private const int Next = 39;

        public List<ClimateDataRow> Hours { get; private set; }

        public List<LocationWithMonthlyValues> DataSets;
        private List<string> _content;
        private int _start;
        private int _count;

        public BezugsJahrFormat()
        {
            
        }

        public BezugsJahrFormat(List<string> content)
        {
            _content = content;

            _start = _content.IndexOf(Marker);
            // IndexOf yields -1 when no line is exactly "Jan". A marker on the first line (index
            // 0) is rejected as well. In both cases nothing is converted and DataSets stays null.
            if (_start > 0)
            {
                _count = content.FindAll(FindBase).Count;
                DataSets = new List<LocationWithMonthlyValues>();

                ConvertContent();
                ConvertedLocations = DataSets;
            }
        }

        private void ConvertContent()
        {
            // Parse errors are not caught here and reach the caller as exceptions. These include a
            // missing ':' or '/', no space in the period line, or a non-numeric cell.
            for (int i = 0; i< _count; i++)
            {
                var loc = new LocationWithMonthlyValues();

                // name and id
                var nameandid = _content[_start + Name + (i * Next)].Trim();
                string[] nameandidparts = nameandid.Split(':');
                loc.location.Name = nameandidparts[0].Trim();
                // The part after ':' loses its first four characters before trimming, so
                // "A:abcd123" gives Name "A" and PCode "123".
                loc.location.PCode = nameandidparts[1].Remove(0, 4).Trim();

                // time period
                string period = _content[_start + Bezugsjahr + (i * Next)].Trim();
                // The period is the second space-separated word: "X 1981-2010" gives GStart 1981
                // and GEnd 2010, while "X 1995" sets both to 1995.
                string periodpart = period.Split(' ')[1];
                string[] years = periodpart.Split('-');
                
                loc.location.GStart = System.Convert.ToInt16(years[0]);
                loc.location.GEnd = years.Length == 2 ? System.Convert.ToInt16(years[1]) : loc.location.GStart;


                for (int j = 0; j < 12; j++)
                {
                    // Twelve consecutive lines from the GStart offset are parsed with the
                    // invariant culture, so they need a dot as decimal separator, unlike the
                    // coordinates.
                    loc.G[j] = System.Convert.ToDouble(_content[_start + GStart + j + (i * Next)],
                                                        System.Globalization.CultureInfo.InvariantCulture);
                }
                // Latitude and longitude share one line, separated by '/'.
                string[] coords = _content[_start + Coordinates + (i * Next)].Trim().Split('/');
                loc.location.Lat = GetCoordinate(coords[0]);
                loc.location.Lon = GetCoordinate(coords[1]);
                loc.location.DSource = "DWD";
                loc.location.TZone = 1.0;
                loc.location.Country = "DEU";

                DataSets.Add(loc);
            }
        }

        public static bool FindBase(string cell)
        {
            return cell == Marker;
        }

        public double GetCoordinate(string input)
        {
            var regex = new System.Text.RegularExpressions.Regex(Doublepattern);
            var match = regex.Match(input);

            // Uses the de-DE culture, where the comma is the decimal separator: "52,52 N" matches
            // "52,52" and yields 52.52. An input without a match throws a FormatException.
            return System.Convert.ToDouble(match.Value, System.Globalization.CultureInfo.GetCultureInfo("de-DE"));
        }



        public List<LocationWithMonthlyValues> ConvertString(string content)
        {
            return new List<LocationWithMonthlyValues>();
        }

        public bool ConvertFile(string file)
        {
            return false;
        }

        public string ConvertMessage { get; private set; }
        public List<LocationWithMonthlyValues> ConvertedLocations { get; private set; }
        public bool ConvertList(List<string> content)
        {
            _content = content;

            _start = _content.IndexOf(Marker);
            if (_start <= 0)
            {
                ConvertMessage = Infrastructure.Messages.FormatFehler;
                return false;
            }
            _count = content.FindAll(FindBase).Count;
            DataSets = new List<LocationWithMonthlyValues>();

            ConvertContent();
            ConvertedLocations = DataSets;
            return true;
        }
    }
}
