/*
 * Converts in both directions between the WBV file header and the Location entity. Longitude and
 * time zone have opposite signs in the two, so each direction negates them. For example, a
 * location at Lon 13.4 and TZone 1 is written as header Lon -13.4 and TZone -1, and it reads back
 * as 13.4 and 1.
 */
using System;
using QuareTix.Common;

namespace QuareTix.MeteoSynModul
{
    public class WbvLocationMapper
    {
        public static Location WbvToLocation(WbvHeader wbvHeader)
        {
            var loc = new Location();
            loc.Name = wbvHeader.Name;
            loc.PCode = wbvHeader.PCode;
            loc.Lat = wbvHeader.Lat;
            loc.Lon = wbvHeader.Lon*-1;
            loc.Country = wbvHeader.Country;
            loc.Gm = wbvHeader.Gm;
            loc.Tm = wbvHeader.Tm;
            loc.DSource = wbvHeader.DSource;
            loc.TZone = wbvHeader.TZone * -1;
            loc.Alt = wbvHeader.Alt;
            // Only the years of the period are kept.
            loc.GStart = wbvHeader.ZeitraumVon.Year;
            loc.GEnd = wbvHeader.ZeitraumBis.Year;
            loc.State = wbvHeader.Bundesland;
            return loc;
        }

        public static WbvHeader LocationToWbvHeader(ILocation loc)
        {
            var wbvHeader = new WbvHeader();
            wbvHeader.Version = 3;
            wbvHeader.Lat = loc.Lat;
            wbvHeader.Lon = loc.Lon*-1;
            wbvHeader.Country = loc.Country;
            wbvHeader.Alt = loc.Alt;
            wbvHeader.PCode = loc.PCode;
            wbvHeader.Name = loc.Name;
            wbvHeader.DSource = loc.DSource;
            wbvHeader.Bundesland = loc.State;
            // Fixed header values: version 3 and time steps 1 to 8760.
            wbvHeader.Inhalt = "T;G;WGS";
            wbvHeader.Kennung = "Sample Office";
            wbvHeader.NMin = 1;
            var value = loc.TZone*-1;
            wbvHeader.TZone = value;
            // The negated zone is rounded to the nearest integer, with halves going to the even
            // value; for example, TZone 5.5 gives -5.5 and then -6.
            wbvHeader.Ztznint = Convert.ToInt32(value);
            wbvHeader.NMax = 8760;
            wbvHeader.Tm = loc.Tm;
            wbvHeader.Gm = loc.Gm;
            try
            {
                wbvHeader.ZeitraumVon = new DateTime(loc.GStart, 1, 1);
                wbvHeader.ZeitraumBis = new DateTime(loc.GEnd, 12, 31);
            }
            catch( Exception) 
            {
                wbvHeader.ZeitraumVon = new DateTime(1899, 12, 30);
                wbvHeader.ZeitraumBis = new DateTime(1899, 12, 30);
            }
            return wbvHeader;
        }
    }
    
}
