/*
 * Simple city entity holding an identifier, a two-letter country code, altitude, time zone and
 * coordinates; ToString returns Name, so the object prints as its name.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public class _City : _ICity
    {
        public virtual Guid ID { get; set; }

        public virtual string Iso2 { get; set; }

        public virtual double Alt { get; set; }

        public virtual double TZone { get; set; }

        public virtual string Name { get; set; }

        public virtual double Lat { get; set; }

        public virtual double Lon { get; set; }        
        
        public override string ToString()
        {
            return Name;
        }
    }
}
