using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using QuareTix.MeteoSynModul.Infrastructure;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// Listing IClimaConverter again makes the interface map to this class's Hours, which hides the
    /// base property, so callers using the interface get the parsed rows.
    /// </summary>
    public class MeteonormFileConverter : ClimaConverter, IClimaConverter
    {
        private string[] _content;
        private int _fIdx;
        private int _gIdx;
        private int _hIdx;
        private Location _loc;
        private int _tIdx;

        public List<ClimateDataRow> Hours { get; private set; }


        public ClimateDataSet ClimateDataSet { get; private set; }

        public override List<LocationWithMonthlyValues> ConvertString(string content)
        {
            return new List<LocationWithMonthlyValues>();
        }



        public override bool ConvertFile(string file)
        {
            if (!Guard(file)) return false;

            try
            {
                ConvertedLocations = new List<LocationWithMonthlyValues>();

                _content = System.IO.File.ReadAllLines(file, System.Text.Encoding.UTF8);
                _loc = ExtractLocation(_content);
                GetColumnIndexes();

                Hours = new List<ClimateDataRow>();

                // The dataset carries only the location, and its monthly values keep their
                // defaults. The hours go out through Hours and ClimateDataSet.
                var dataset = new LocationWithMonthlyValues();
                dataset.location = _loc;

                for (int i = 0; i < 8760; i++)
                {
                    var climateDataRow = GetClimateDataForHour(i);
                    Hours.Add(climateDataRow);
                }
                ConvertedLocations.Add(dataset);

                ClimateDataSet = new ClimateDataSet {Location = _loc, Hours= Hours};

                return true;
            }
            catch(Exception)
            {
                ConvertMessage = Messages.FormatFehler;
                return false;
            }
            
        }

        private ClimateDataRow GetClimateDataForHour(int i)
        {
            var c = new ClimateDataRow();

            var parts = _content[i + 4].Split('\t');
               
            c.G = System.Convert.ToDouble(parts[_gIdx], CultureInfo.InvariantCulture);
            c.T = System.Convert.ToDouble(parts[_tIdx], CultureInfo.InvariantCulture);
            c.H = System.Convert.ToDouble(parts[_hIdx], CultureInfo.InvariantCulture);
            c.F = System.Convert.ToDouble(parts[_fIdx], CultureInfo.InvariantCulture);
            
            return c;
        }

        private void GetColumnIndexes()
        {
            var parts = _content[3].Split('\t');
            var list = new List<string>(parts);
            

            // A missing header gives -1, which makes the row parse throw and ends in the
            // format-error message.
            _tIdx = list.IndexOf("Ta");
            _gIdx = list.IndexOf("Gh");
            _fIdx = list.IndexOf("FF");
            _hIdx = list.IndexOf("RH");
        }

        private static Location ExtractLocation(IList<string> content)
        {
            var loc = new Location();

            loc.Name = content[0].Trim('"');

            string[] parts = content[1].Split(',');
            loc.Lat = GeoHelper.GradToDouble(parts[0]);
            // Longitude and time zone are sign-flipped, so a time-zone field of -1 becomes 1.
            loc.Lon = GeoHelper.GradToDouble(parts[1])*-1;
            loc.Alt = System.Convert.ToDouble(parts[2], CultureInfo.InvariantCulture);
            loc.TZone = System.Convert.ToDouble(parts[3], CultureInfo.InvariantCulture)*-1;

            return loc;
        }
    }
}
