using System;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// A weather location (station or point) as the views, models and importers see it; Location is
    /// the stored one.
    /// </summary>
    public interface ILocation
    {
        Guid ID { get; set; }
        string WmoId { get; set; }
        string Name { get; set; }
        string Country { get; set; }
        string State { get; set; }
        double Lat { get; set; }
        double Lon { get; set; }
        double Alt { get; set; }
        double TZone { get; set; }
        string PCode { get; set; }
        string DSource { get; set; }
        int TStart { get; set; }
        int TEnd { get; set; }
        int GStart { get; set; }
        int GEnd { get; set; }
        double Gm { get; set; }
        double Tm { get; set; }
        double Fm { get; set; }
        string FileName { get; set; }
    }

    /// <summary>A place with its position, altitude and time zone (_City).</summary>
    public interface _ICity
    {
        Guid ID { get; set; }
        string Iso2 { get; set; }
        double Alt { get; set; }
        double TZone { get; set; }
        string Name { get; set; }
        double Lat { get; set; }
        double Lon { get; set; }
    }
}
