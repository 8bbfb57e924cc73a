/*
 * Turns a DWD climate XML export into locations with twelve monthly values. Both entry points load
 * the XML into a DataSet and take the second column of every row of its "Data" table as one flat
 * list of strings. They then find the rows labelled "Januar", "Februar" and "Deutscher
 * Wetterdienst"; when "Januar" is missing, the list goes to BezugsJahrFormat instead. All value
 * positions are computed relative to those marker rows, whose indices sit in fields that each
 * conversion overwrites.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using QuareTix.MeteoSynModul.Infrastructure;

namespace QuareTix.MeteoSynModul
{
    public class DwdConverter : ClimaConverter
    {
        const string Januar = "Januar";
        const string Februar = "Februar";
        const string DeutscherWetterdienst = "Deutscher Wetterdienst";

        int _januarRow;
        int _februarRow;
        int _dwdRow;

        int _datasetcount = 0;
        public List<ClimateDataRow> Hours { get; private set; }

        /// <summary>
        /// Unlike ConvertFile, this lets exceptions from parsing or conversion reach the caller.
        /// </summary>
        public override List<LocationWithMonthlyValues> ConvertString(string content)
        {
            var sr = new StringReader(content);
            var dataSet = new DataSet();
            dataSet.ReadXml(sr);

            return ConvertToListofLocations(dataSet);
        }
        /// <summary>
        /// Returns true only when at least one location was produced; unparsable XML sets the
        /// format-error message, and any other conversion failure leaves an empty list.
        /// </summary>
        public override bool ConvertFile(string file)
        {
            if (!Guard(file))
                return false;

            var dataSet = new DataSet();

            try
            {
                dataSet.ReadXml(file);
            }
            catch (XmlException)
            {
                ConvertMessage = Messages.FormatFehler;
                return false;
            }
            try
            {
                ConvertedLocations = ConvertToListofLocations(dataSet);

            }
            catch (Exception)
            {
                ConvertedLocations = new List<LocationWithMonthlyValues>();
            }
            return ConvertedLocations.Count > 0;
        }

        private List<LocationWithMonthlyValues> ConvertToListofLocations(DataSet dataSet)
        {

            var data = dataSet.Tables["Data"];
            var list = new List<string>();


            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow datarow = data.Rows[i];
                // Only the second column is kept, so every later index is a row position in the
                // Data table.
                list.Add(datarow.ItemArray[1].ToString());

            }

            _januarRow = list.IndexOf(Januar);

            if (_januarRow == -1)
            { //No Januar found, means Bezugsjahrformat
                var bezugsjahrformat = new BezugsJahrFormat();
                if (bezugsjahrformat.ConvertList(list))
                    return bezugsjahrformat.DataSets;

                // The alternative format failed as well, so the format-error message is set and no
                // locations are returned.
                ConvertMessage = Messages.FormatFehler;
                return new List<LocationWithMonthlyValues>();
            }
            _februarRow = list.IndexOf(Februar);
            _dwdRow = list.IndexOf(DeutscherWetterdienst);

            // The rows between the Januar and Februar labels hold one value per dataset, so their
            // count is the number of datasets: Januar at 10 and Februar at 14 give 3.
            _datasetcount = _februarRow - _januarRow - 1;
            var returner = new List<LocationWithMonthlyValues>();

            for (int d = 0; d < _datasetcount; d++)
            {
                // Every DWD location gets source "DWD", country "DEU" and time zone 1.
                var location = new Location();
                location.DSource = "DWD";
                location.Country = "DEU";
                location.TZone = 1;

                //Name----------------------------------------------------------------------
                string b = list[_dwdRow + 4];






                // Name, postcode and coordinates come from the row four after the DWD label, the
                // same row for every d, so all datasets share them; the text before the first ':'
                // is the name.
                var a = b.Split(new[] { ':' });
                location.Name = a[0].Trim();



                //----------------------------------------------------------------------------

                //Pcode---------------------------------------------------------------------
                location.PCode = a[1].Split(new[] { ' ' })[2];
                // The postcode is the third space-separated token after the colon, left-padded
                // with zeros to five characters, so "1234" becomes "01234".
                while (location.PCode.Length < 5)
                {
                    location.PCode = string.Format("0{0}", location.PCode);
                }
                //----------------------------------------------------------------------------

                //Coordinates---------------------------------------------------------------

                string[] s = a[1].Split(new[] { '(' });

                // Coordinates come from the text after the first '(' with the closing ')' trimmed;
                // the first number of the form 1-3 digits, comma, up to 5 digits is the latitude
                // and the second is the longitude.
                var regex = new Regex(@"(\d{1,3},\d{0,5})");

                MatchCollection matches = regex.Matches(s[1].Trim(new[] { ')' }));

                // Decimal commas become points before parsing with the invariant culture, so
                // "52,517" reads as 52.517 whatever the system locale.
                location.Lat = Convert.ToDouble(matches[0].ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                location.Lon = Convert.ToDouble(matches[1].ToString().Replace(',', '.'), CultureInfo.InvariantCulture); ;
                //----------------------------------------------------------------------------

                //Bezugsjahr----------------------------------------------------------------
                var locationValues = new LocationWithMonthlyValues();
                //Record 6 contains the definition for the max. Irradiation, do not use it here
                //Record 7 is for the Windspeed
                string _s = list[_dwdRow + 8 + d].Trim();
                // The reference-period row for dataset d sits eight rows after the DWD label; a
                // value longer than five characters is a range such as "1981-2010", giving GStart
                // 1981 and GEnd 2010, while a single year sets both.
                if (_s.Length > 5)
                {
                    var str = _s.Split(new[] { '-' });
                    location.GStart = Convert.ToInt16(str[0].Trim());
                    location.GEnd = Convert.ToInt16(str[1].Trim());
                }
                else
                {
                    location.GStart = Convert.ToInt16(_s.Trim());
                    location.GEnd = Convert.ToInt16(_s.Trim());
                }

                //----------------------------------------------------------------------------
                locationValues.location = location;
                returner.Add(locationValues);
                for (int m = 0; m < 12; m++)
                {
                    // Values are grouped by month, each group led by its month label: with 3
                    // datasets and Januar at row 10, January for dataset d is row 11+d, and
                    // February (label at 14) is row 10 + 1 + 1*4 + d = 15+d.
                    int index = _januarRow + 1 + m * (_datasetcount + 1) + d;
                    // Quotes are stripped and decimal commas converted before invariant parsing;
                    // G[m] holds January at index 0.
                    locationValues.G[m] = Convert.ToDouble(list[index].Replace("\"", "").Replace(',', '.').Trim(), CultureInfo.InvariantCulture);
                }

            }


            // A successful conversion clears any earlier message.
            ConvertMessage = "";
            return returner;
        }




    }
}
