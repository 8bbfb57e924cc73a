using System;

namespace QuareTix.Common
{
    /// <summary>
    /// The header of a weather file (.wbv): the place, the period and what the file holds.
    /// Lon and TZone are stored with the opposite sign to a location (east and ahead of UTC negative).
    /// </summary>
    public interface IWbvHeader
    {
        int Version { get; set; }
        string Name { get; set; }
        string PCode { get; set; }
        string Country { get; set; }
        string Bundesland { get; set; }
        /// <summary>Where the data come from (Meteonorm, DWD, WMO …).</summary>
        string DSource { get; set; }
        double Lat { get; set; }
        double Lon { get; set; }
        double Alt { get; set; }
        double TZone { get; set; }
        /// <summary>TZone in whole hours.</summary>
        int Ztznint { get; set; }
        /// <summary>What the file holds, e.g. "T;G;WGS".</summary>
        string Inhalt { get; set; }
        /// <summary>Who made the file.</summary>
        string Kennung { get; set; }
        /// <summary>First and last hour of the year the file holds (1 and 8760 for a whole year).</summary>
        int NMin { get; set; }
        int NMax { get; set; }
        DateTime ZeitraumVon { get; set; }
        DateTime ZeitraumBis { get; set; }
        /// <summary>Mean temperature (°C) and yearly sum of the global irradiation.</summary>
        double Tm { get; set; }
        double Gm { get; set; }
    }
}
