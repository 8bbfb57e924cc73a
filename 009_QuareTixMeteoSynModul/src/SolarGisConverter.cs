using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace QuareTix.MeteoSynModul
{
    public class SolarGisConverter : IClimaConverter
    {
        public List<ClimateDataRow> Hours { get; private set; }
        public string ConvertMessage { get; private set; }
        public List<LocationWithMonthlyValues> ConvertedLocations { get; private set; }


        public ClimateDataSet ClimateDataSet { get; private set; }

        public List<LocationWithMonthlyValues> ConvertString(string fileContent)
        {
            return new List<LocationWithMonthlyValues>();
        }

        /// <summary>
        /// No Guard or exception handling is applied: a missing file or a parse error throws, and
        /// otherwise the result is always true.
        /// </summary>
        public bool ConvertFile(string file)
        {
            _loc = new LocationWithMonthlyValues();

            _content = System.IO.File.ReadAllLines(file, System.Text.Encoding.UTF8);
            if (_content.Length > 58)
                ReadNewFormat();
            else
                ConvertArrayToLocation();
  
            return true;
        }

        /// <summary>
        /// Replaces _loc with a fresh object, so values from an earlier call do not carry over.
        /// Hours and ClimateDataSet keep whatever they held before.
        /// </summary>
        private void ConvertArrayToLocation()
        {
            _loc = new LocationWithMonthlyValues();
            ReadHeader(_content);
            ReadData(_content);

            ConvertedLocations = new List<LocationWithMonthlyValues> {_loc};
        }

        private LocationWithMonthlyValues _loc = new LocationWithMonthlyValues();
        private string[] _content;
        /// <summary>
        /// Fixed column positions within each hourly row after splitting on ';'.
        /// </summary>
        private int _gIdx = 2;
        private int _tIdx = 8;
        private int _hIdx = 9;
        private int _fIdx = 12;

        private void ReadNewFormat()
        {
            _loc.location.Lat = System.Convert.ToDouble(_content[5].Split(' ')[1].Trim(), CultureInfo.InvariantCulture);
            _loc.location.Lon = System.Convert.ToDouble(_content[6].Split(' ')[1].Trim(), CultureInfo.InvariantCulture);
            _loc.location.Alt = System.Convert.ToDouble(_content[7].Split(' ')[1].Trim(), CultureInfo.InvariantCulture);
            _loc.location.Name = _content[4].Split(' ')[2].Trim().Trim(',');
            _loc.location.Country = _content[4].Split(' ')[3].Trim().Trim(',').Trim('(').Trim(')');

            // A separate wrapper shares the same location object, with its monthly values left at
            // their defaults.
            var sourceloc = new LocationWithMonthlyValues {location = _loc.location};

            Hours = new List<ClimateDataRow>();

            for (int i = 0; i < 8760; i++)
            {
                var climateDataRow = GetClimateDataForHour(i);
                Hours.Add(climateDataRow);
            }

            ConvertedLocations = new List<LocationWithMonthlyValues> {sourceloc};
            ClimateDataSet = new ClimateDataSet {Location = _loc.location, Hours = Hours};
        }

        private ClimateDataRow GetClimateDataForHour(int i)
        {
            var c = new ClimateDataRow();

            // Hour i is on line i + 52.
            var parts = _content[i + 52].Split(';');

            c.G = System.Convert.ToDouble(parts[_gIdx], CultureInfo.InvariantCulture);
            c.T = System.Convert.ToDouble(parts[_tIdx], CultureInfo.InvariantCulture);
            c.H = System.Convert.ToDouble(parts[_hIdx], CultureInfo.InvariantCulture);
            c.F = System.Convert.ToDouble(parts[_fIdx], CultureInfo.InvariantCulture);

            return c;
        }

        private void ReadData(string[] content)
        {
            for (int i = 0; i < 12; i++)
            {
                string[] parts = content[44 + i].Split(';');
                // Monthly lines are 44 to 55, with G in column 1 and T in column 3. G is scaled by
                // 1000, so 0.125 becomes 125.
                _loc.G[i] = System.Convert.ToDouble(parts[1].Trim(), CultureInfo.InvariantCulture) * 1000;
                _loc.T[i] = System.Convert.ToDouble(parts[3].Trim(), CultureInfo.InvariantCulture);
            }
        }

        private void ReadHeader(string[] content)
        {
            _loc.location.Lat = System.Convert.ToDouble(content[5].Split(' ')[1].Trim(), CultureInfo.InvariantCulture);
            _loc.location.Lon = System.Convert.ToDouble(content[6].Split(' ')[1].Trim(), CultureInfo.InvariantCulture);
            _loc.location.Alt = System.Convert.ToDouble(content[7].Split(' ')[1].Trim(), CultureInfo.InvariantCulture);
            _loc.location.Name = content[4].Split(' ')[2].Trim().Trim(',');
            // Only commas are trimmed here, so a parenthesized country such as "(DE)" keeps its
            // parentheses.
            _loc.location.Country = content[4].Split(' ')[3].Trim().Trim(',');
        }

    }
}
