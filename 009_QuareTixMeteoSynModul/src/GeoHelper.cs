/*
 * Converts geographic coordinates between decimal degrees and two text forms, and maps ISO 3166-1
 * two-letter country codes to three-letter ones. The first text form is compact DDMM digits
 * followed by a hemisphere letter; the second is a degrees.minutes string. All methods are static
 * and share no state. DecimalToBreitengrad and DecimalToLaengengrad write the compact form, and
 * StringToCoordinates reads it back when it has five characters. GetDecimalToGradString writes the
 * degrees.minutes form that GradToDouble reads, and DatFileFormat uses it for the .dat header.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace QuareTix.MeteoSynModul
{
    public class GeoHelper
    {
        /// <summary>
        /// Parses exactly five characters: two digits of degrees, two digits of minutes, then a
        /// hemisphere letter. Example: "4630N" gives 46 + 30/60 = 46.5, and "0745W" gives -(7 +
        /// 45/60) = -7.75. Any other length leaves both 999 placeholders and returns 1998.
        /// </summary>
        public static double StringToCoordinates(string coordinate)
        {
            double minutes = 999;
            double deg = 999;
            // Keeps 1 only when the length check fails. TryGetValue sets it to 0 for any letter
            // not in the table, lower case included, so "4630X" returns 0.
            int sign = 1;
            Dictionary<string, int> signs = new Dictionary<string, int>()
			{
				{"N",1},
				{"S",-1},
				{"W",-1},
				{"E",1},
				{"O",1}
			};

            if (coordinate.Length == 5)
            {
                deg = Convert.ToDouble(coordinate.Substring(0, 2));
                minutes = Convert.ToDouble(coordinate.Substring(2, 2)) / 60;
                signs.TryGetValue(coordinate.Substring(4, 1), out sign);
            }

            return sign * (deg + minutes);
        }

        /// <summary>
        /// transformiert 30.5 Grad in 30.30
        /// </summary>
        /// <param name="coord"></param>
        /// <returns></returns>
        public static string GetDecimalToGradString(double coord)
        {
            //wg. ungenauigkeiten beim Runden muss hier immer um ein wenig erhöht werden 
            //Alternativ eine andere Round-Methode 
            coord = coord + 0.00001;

            // strlong[1] must exist, so the text needs a point; for 46.0 the shifted value prints
            // as 46.00001 and has one.
            string[] strlong = coord.ToString(CultureInfo.InvariantCulture).Split('.');
            if (strlong[1].Length == 1) strlong[1] = strlong[1] + "0";
            // Only the first two fraction digits, hundredths of a degree, are turned into minutes
            // by × 0.6. So 46.25 gives 25 × 0.6 = 15 and "46.15". Any fraction of a minute is cut
            // off, so 46.23 gives 13.8 and then "46.13".
            double dmlong = Convert.ToInt16(strlong[1].Substring(0, 2)) * 0.6;
            string[] cminutelng = (dmlong.ToString(CultureInfo.InvariantCulture)).Split('.');
            // Pads minutes below ten to two digits: 46.0 gives 0 minutes and "46.00".
            if (cminutelng[0].Length == 1) cminutelng[0] = "0" + cminutelng[0];
            return strlong[0] + "." + cminutelng[0];
        }

        public static string DecimalToBreitengrad(double geo)
        {
            // Non-negative values get N; negative ones are made positive and get S. So 46.5 gives
            // "4630N", which StringToCoordinates turns back into 46.5.
            if (geo >= 0)
                return DecimalToGeoGrad(geo) + "N";
            else
                return DecimalToGeoGrad(geo * -1) + "S";
        }

        public static string DecimalToLaengengrad(double geo)
        {
            // Works like DecimalToBreitengrad with E and W: -7.75 gives "0745W". Values of 100
            // degrees or more give six characters, which StringToCoordinates does not parse.
            if (geo >= 0)
                return DecimalToGeoGrad(geo) + "E";
            else
                return DecimalToGeoGrad(geo * -1) + "W";
        }

        /// <summary>
        /// Both callers pass a non-negative value. The fraction is computed in decimal, so products
        /// such as 0.75 × 0.6 = 0.45 stay exact; whole minutes are then floor(0.45 × 100) = 45, so
        /// 7.75 gives "0745".
        /// </summary>
        public static string DecimalToGeoGrad(double geo)
        {
            double grad = Math.Abs(Math.Floor(geo));
            decimal minuten = ((decimal)geo - Math.Floor((decimal)geo)) * 0.6m;
            string minuteWithTwoDigits;
            string zeroBeforeMinutes;
            string zeroBeforeGrad;
            // Floor truncates: 46.999 gives 0.5994 and minute 59, never 60.
            double minute = (double)Math.Floor(minuten * 100);
            minuteWithTwoDigits = minute.ToString();
            // Below 0.1 the minutes have one digit and get a leading zero: 46.1 gives 0.06, minute
            // 6 and "4606".
            if (minuten < 0.1m)
            {
                zeroBeforeMinutes = "0";
            }
            else
            {
                zeroBeforeMinutes = string.Empty;
            }

            // Degrees below ten get a leading zero; 100 or more yield three digits and a longer
            // string.
            if (grad < 10)
            {
                zeroBeforeGrad = "0";
            }
            else
            {
                zeroBeforeGrad = string.Empty;
            }
            string output = zeroBeforeGrad + grad + zeroBeforeMinutes + minuteWithTwoDigits;
            return output;
        }

        /// <summary>
        /// Reads the degrees.minutes form: digits before the point are degrees, the first two after
        /// it are minutes, and any further digits are seconds. Example: "-7.4530" gives 7 + 45/60 +
        /// 30/3600 ≈ 7.7583, negated to -7.7583. Input without a point makes coordArray[1] throw.
        /// </summary>
        public static double GradToDouble(string input)
        {
            string coord = input;
            string[] coordArray = coord.Split('.');
            double Grad = Math.Abs(Convert.ToDouble(coordArray[0], CultureInfo.InvariantCulture));
            // A single fraction digit is read as tens of minutes: "46.3" is 46° 30', which is
            // 46.5.
            if (coordArray[1].Length == 1)
                coordArray[1] = coordArray[1] + "0";
            string minutenString = coordArray[1].Substring(0, 2);
            double minuten = Convert.ToDouble(minutenString) / 60;
            // Stays 0 when there are only two fraction digits, so "46.30" gives exactly 46.5.
            double sekunden = 0;
            if (coordArray[1].Length > 2)
            {
                string sekundenString = coordArray[1].Substring(2, coordArray[1].Length - 2);
                sekunden = (Convert.ToDouble(sekundenString)) / 3600;
            }
            int negativ = 1;
            // The sign comes from the text, not from Grad, so "-0.30" still gives -0.5 although
            // its degrees parse as zero.
            if (input.StartsWith("-")) negativ = -1;
            return negativ * (Grad + minuten + sekunden);
        }

        /// <summary>
        /// Konvertierung von ISO2-Code nach ISO3
        /// </summary>
        /// <param name="iso2"></param>
        /// <returns></returns>
        public static string Iso2ToIso3(string iso2)
        {
            // Maps ISO 3166-1 alpha-2 codes to alpha-3. The table is rebuilt on every call, and
            // Add throws on a repeated key, so a duplicate entry would make every call fail.
            Dictionary<string, string> ciso = new Dictionary<string, string>();
            ciso.Add("AW", "ABW");
            ciso.Add("AF", "AFG");
            ciso.Add("AO", "AGO");
            ciso.Add("AI", "AIA");
            ciso.Add("AX", "ALA");
            ciso.Add("AL", "ALB");
            ciso.Add("AD", "AND");
            ciso.Add("AN", "ANT");
            ciso.Add("AE", "ARE");
            ciso.Add("AR", "ARG");
            ciso.Add("AM", "ARM");
            ciso.Add("AS", "ASM");
            ciso.Add("AQ", "ATA");
            ciso.Add("TF", "ATF");
            ciso.Add("AG", "ATG");
            ciso.Add("AU", "AUS");
            ciso.Add("AT", "AUT");
            ciso.Add("AZ", "AZE");
            ciso.Add("BI", "BDI");
            ciso.Add("BE", "BEL");
            ciso.Add("BJ", "BEN");
            ciso.Add("BF", "BFA");
            ciso.Add("BD", "BGD");
            ciso.Add("BG", "BGR");
            ciso.Add("BH", "BHR");
            ciso.Add("BS", "BHS");
            ciso.Add("BA", "BIH");
            ciso.Add("BL", "BLM");
            ciso.Add("BY", "BLR");
            ciso.Add("BZ", "BLZ");
            ciso.Add("BM", "BMU");
            ciso.Add("BO", "BOL");
            ciso.Add("BR", "BRA");
            ciso.Add("BB", "BRB");
            ciso.Add("BN", "BRN");
            ciso.Add("BT", "BTN");
            ciso.Add("BV", "BVT");
            ciso.Add("BW", "BWA");
            ciso.Add("CF", "CAF");
            ciso.Add("CA", "CAN");
            ciso.Add("CC", "CCK");
            ciso.Add("CH", "CHE");
            ciso.Add("CL", "CHL");
            ciso.Add("CN", "CHN");
            ciso.Add("CI", "CIV");
            ciso.Add("CM", "CMR");
            ciso.Add("CD", "COD");
            ciso.Add("CG", "COG");
            ciso.Add("CK", "COK");
            ciso.Add("CO", "COL");
            ciso.Add("KM", "COM");
            ciso.Add("CV", "CPV");
            ciso.Add("CR", "CRI");
            ciso.Add("CU", "CUB");
            ciso.Add("CX", "CXR");
            ciso.Add("KY", "CYM");
            ciso.Add("CY", "CYP");
            ciso.Add("CZ", "CZE");
            ciso.Add("DE", "DEU");
            ciso.Add("DJ", "DJI");
            ciso.Add("DM", "DMA");
            ciso.Add("DK", "DNK");
            ciso.Add("DO", "DOM");
            ciso.Add("DZ", "DZA");
            ciso.Add("EC", "ECU");
            ciso.Add("EG", "EGY");
            ciso.Add("ER", "ERI");
            ciso.Add("EH", "ESH");
            ciso.Add("ES", "ESP");
            ciso.Add("EE", "EST");
            ciso.Add("ET", "ETH");
            ciso.Add("FI", "FIN");
            ciso.Add("FJ", "FJI");
            ciso.Add("FK", "FLK");
            ciso.Add("FR", "FRA");
            ciso.Add("FO", "FRO");
            ciso.Add("FM", "FSM");
            ciso.Add("GA", "GAB");
            ciso.Add("GB", "GBR");
            ciso.Add("GE", "GEO");
            ciso.Add("GG", "GGY");
            ciso.Add("GH", "GHA");
            ciso.Add("GI", "GIB");
            ciso.Add("GN", "GIN");
            ciso.Add("GP", "GLP");
            ciso.Add("GM", "GMB");
            ciso.Add("GW", "GNB");
            ciso.Add("GQ", "GNQ");
            ciso.Add("GR", "GRC");
            ciso.Add("GD", "GRD");
            ciso.Add("GL", "GRL");
            ciso.Add("GT", "GTM");
            ciso.Add("GF", "GUF");
            ciso.Add("GU", "GUM");
            ciso.Add("GY", "GUY");
            ciso.Add("HK", "HKG");
            ciso.Add("HM", "HMD");
            ciso.Add("HN", "HND");
            ciso.Add("HR", "HRV");
            ciso.Add("HT", "HTI");
            ciso.Add("HU", "HUN");
            ciso.Add("ID", "IDN");
            ciso.Add("IM", "IMN");
            ciso.Add("IN", "IND");
            ciso.Add("IO", "IOT");
            ciso.Add("IE", "IRL");
            ciso.Add("IR", "IRN");
            ciso.Add("IQ", "IRQ");
            ciso.Add("IS", "ISL");
            ciso.Add("IL", "ISR");
            ciso.Add("IT", "ITA");
            ciso.Add("JM", "JAM");
            ciso.Add("JE", "JEY");
            ciso.Add("JO", "JOR");
            ciso.Add("JP", "JPN");
            ciso.Add("KZ", "KAZ");
            ciso.Add("KE", "KEN");
            ciso.Add("KG", "KGZ");
            ciso.Add("KH", "KHM");
            ciso.Add("KI", "KIR");
            ciso.Add("KN", "KNA");
            ciso.Add("KR", "KOR");
            ciso.Add("KW", "KWT");
            ciso.Add("LA", "LAO");
            ciso.Add("LB", "LBN");
            ciso.Add("LR", "LBR");
            ciso.Add("LY", "LBY");
            ciso.Add("LC", "LCA");
            ciso.Add("LI", "LIE");
            ciso.Add("LK", "LKA");
            ciso.Add("LS", "LSO");
            ciso.Add("LT", "LTU");
            ciso.Add("LU", "LUX");
            ciso.Add("LV", "LVA");
            ciso.Add("MO", "MAC");
            ciso.Add("MF", "MAF");
            ciso.Add("MA", "MAR");
            ciso.Add("MC", "MCO");
            ciso.Add("MD", "MDA");
            ciso.Add("MG", "MDG");
            ciso.Add("MV", "MDV");
            ciso.Add("MX", "MEX");
            ciso.Add("MH", "MHL");
            ciso.Add("MK", "MKD");
            ciso.Add("ML", "MLI");
            ciso.Add("MT", "MLT");
            ciso.Add("MM", "MMR");
            ciso.Add("ME", "MNE");
            ciso.Add("MN", "MNG");
            ciso.Add("MP", "MNP");
            ciso.Add("MZ", "MOZ");
            ciso.Add("MR", "MRT");
            ciso.Add("MS", "MSR");
            ciso.Add("MQ", "MTQ");
            ciso.Add("MU", "MUS");
            ciso.Add("MW", "MWI");
            ciso.Add("MY", "MYS");
            ciso.Add("YT", "MYT");
            ciso.Add("NA", "NAM");
            ciso.Add("NC", "NCL");
            ciso.Add("NE", "NER");
            ciso.Add("NF", "NFK");
            ciso.Add("NG", "NGA");
            ciso.Add("NI", "NIC");
            ciso.Add("NU", "NIU");
            ciso.Add("NL", "NLD");
            ciso.Add("NO", "NOR");
            ciso.Add("NP", "NPL");
            ciso.Add("NR", "NRU");
            ciso.Add("NZ", "NZL");
            ciso.Add("OM", "OMN");
            ciso.Add("PK", "PAK");
            ciso.Add("PA", "PAN");
            ciso.Add("PN", "PCN");
            ciso.Add("PE", "PER");
            ciso.Add("PH", "PHL");
            ciso.Add("PW", "PLW");
            ciso.Add("PG", "PNG");
            ciso.Add("PL", "POL");
            ciso.Add("PR", "PRI");
            ciso.Add("KP", "PRK");
            ciso.Add("PT", "PRT");
            ciso.Add("PY", "PRY");
            ciso.Add("PS", "PSE");
            ciso.Add("PF", "PYF");
            ciso.Add("QA", "QAT");
            ciso.Add("RE", "REU");
            ciso.Add("RO", "ROU");
            ciso.Add("RU", "RUS");
            ciso.Add("RW", "RWA");
            ciso.Add("SA", "SAU");
            ciso.Add("SD", "SDN");
            ciso.Add("SN", "SEN");
            ciso.Add("SG", "SGP");
            ciso.Add("GS", "SGS");
            ciso.Add("SH", "SHN");
            ciso.Add("SJ", "SJM");
            ciso.Add("SB", "SLB");
            ciso.Add("SL", "SLE");
            ciso.Add("SV", "SLV");
            ciso.Add("SM", "SMR");
            ciso.Add("SO", "SOM");
            ciso.Add("PM", "SPM");
            ciso.Add("RS", "SRB");
            ciso.Add("ST", "STP");
            ciso.Add("SR", "SUR");
            ciso.Add("SK", "SVK");
            ciso.Add("SI", "SVN");
            ciso.Add("SE", "SWE");
            ciso.Add("SZ", "SWZ");
            ciso.Add("SC", "SYC");
            ciso.Add("SY", "SYR");
            ciso.Add("TC", "TCA");
            ciso.Add("TD", "TCD");
            ciso.Add("TG", "TGO");
            ciso.Add("TH", "THA");
            ciso.Add("TJ", "TJK");
            ciso.Add("TK", "TKL");
            ciso.Add("TM", "TKM");
            ciso.Add("TL", "TLS");
            ciso.Add("TO", "TON");
            ciso.Add("TT", "TTO");
            ciso.Add("TN", "TUN");
            ciso.Add("TR", "TUR");
            ciso.Add("TV", "TUV");
            ciso.Add("TW", "TWN");
            ciso.Add("TZ", "TZA");
            ciso.Add("UG", "UGA");
            ciso.Add("UA", "UKR");
            ciso.Add("UM", "UMI");
            ciso.Add("UY", "URY");
            ciso.Add("US", "USA");
            ciso.Add("UZ", "UZB");
            ciso.Add("VA", "VAT");
            ciso.Add("VC", "VCT");
            ciso.Add("VE", "VEN");
            ciso.Add("VG", "VGB");
            ciso.Add("VI", "VIR");
            ciso.Add("VN", "VNM");
            ciso.Add("VU", "VUT");
            ciso.Add("WF", "WLF");
            ciso.Add("WS", "WSM");
            ciso.Add("YE", "YEM");
            ciso.Add("ZA", "ZAF");
            ciso.Add("ZM", "ZMB");
            ciso.Add("ZW", "ZWE");
            string iso3;
            // The lookup is case sensitive: "ch" and unknown codes return an empty string, and a
            // null code makes TryGetValue throw ArgumentNullException.
            if (ciso.TryGetValue(iso2, out iso3))
            {
                return iso3;
            }
            return string.Empty;
        }
    }
}
