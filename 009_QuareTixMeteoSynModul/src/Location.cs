/*
 * A mutable location record that implements ILocation. It holds identity, coordinates, altitude,
 * time zone, postal code, a data source, a file name, and several yearly ranges and means, each as
 * a virtual auto-property with no checks.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public class Location : ILocation
    {
        public virtual Guid ID { get; set; }
        public virtual string WmoId { get; set; }
        public virtual string Name { get; set; }
        public virtual string Country { get; set; }
        public virtual string State { get; set; }
        public virtual double Lat { get; set; }
        public virtual double Lon { get; set; }
        public virtual double Alt { get; set; }
        public virtual double TZone { get; set; }
        public virtual string PCode { get; set; }
        public virtual string DSource { get; set; }
        public virtual int TStart { get; set; }
        public virtual int TEnd { get; set; }
        public virtual int GStart { get; set; }
        public virtual int GEnd { get; set; }
        public virtual double Gm { get; set; }
        public virtual double Tm { get; set; }
        public virtual double Fm { get; set; }
        public virtual string FileName { get; set; }


        /// <summary>
        /// Yields the postal code and the name separated by a space. A null PCode formats as empty
        /// text, so the result then begins with a space.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1}",PCode,Name);
        }
    }
}
