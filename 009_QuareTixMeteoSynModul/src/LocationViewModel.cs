/*
 * Wraps a Location for display and reads most properties live from it, so changes to the location
 * show through. PCode, DSource, GStart and GEnd are held by the wrapper itself, start at null or
 * zero, and are not copied from the location.
 */
namespace QuareTix.MeteoSynModul
{
    public class LocationViewModel
    {
        private Location inner;
        public LocationViewModel(Location outer)
        {
            this.inner = outer;
        }

        public string Name { get { return inner.Name; } }
        public string Country { get { return inner.Country; } }
        public string State { get { return inner.State; } }
        public double Lat { get { return inner.Lat; } }
        public double Lon { get { return inner.Lon; } }
        public string PCode { get; set; }
        public string DSource { get; set; }
        public int GStart { get; set; }
        public int GEnd { get; set; }
        public double Gm { get { return inner.Gm; } }
        public double Tm { get { return inner.Tm; } }
        public string FileName { get { return inner.FileName; } }
    }
}
