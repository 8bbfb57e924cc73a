/*
 * Holds the values read from the header of a weather file as settable properties with no logic of
 * their own; WbvHeaderReader derives from it and fills its own instance through
 * WbvFormat.ReadHeader, so a reader can be passed wherever a WbvHeader is expected.
 */
using System;

namespace QuareTix.Common
{
    public class WbvHeader : IWbvHeader
    {
        public int Version { get; set; }
        public string Name { get; set; }
        public string PCode { get; set; }
        public string Country { get; set; }
        public string Bundesland { get; set; }
        public string DSource { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public double Alt { get; set; }
        public double TZone { get; set; }
        public int Ztznint { get; set; }
        public string Inhalt { get; set; }
        public string Kennung { get; set; }
        public int NMin { get; set; }
        public int NMax { get; set; }
        public DateTime ZeitraumVon { get; set; }
        public DateTime ZeitraumBis { get; set; }
        public double Tm { get; set; }
        public double Gm { get; set; }
    }
}
