/*
 * Country record read through IRepository<Country>: a Guid key, the codes wmo2 and wmo3, and names
 * in six languages; ToString shows the eng name.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public class Country
    {
        public virtual Guid ID { get; set; }
        public virtual string wmo2 { get; set; }
        public virtual string wmo3 { get; set; }
        public virtual string deu { get; set; }
        public virtual string eng { get; set; }
        public virtual string fra { get; set; }
        public virtual string ita { get; set; }
        public virtual string esp { get; set; }
        public virtual string pol { get; set; }
        
        public override string ToString()
        {
            return this.eng;
        }
    }
}
