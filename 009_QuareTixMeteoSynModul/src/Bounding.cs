/*
 * Plain entity holding a bounding box as West, East, North and South edges; CountryModel looks
 * boxes up by Iso2.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public class Bounding
    {
        public virtual Guid ID { get; set; }

        public virtual double West { get; set; }

        public virtual double East { get; set; }

        public virtual double North { get; set; }

        public virtual double South { get; set; }

        public virtual string Iso2 { get; set; }
    }
}
