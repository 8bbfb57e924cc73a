/*
 * Collects the locations lying strictly inside a rectangular border between its south-west and
 * north-east corners. The constructor tests each location into a scratch list, then copies that
 * list into itself.
 */
using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    public class CitiesInBorder : List<ILocation>
    {
        readonly Border _border;
        private readonly List<ILocation> _temp = new List<ILocation>();

        #region Constructors

        public CitiesInBorder(List<ILocation> cities, Border border)
        {
            _border = border;
            _temp = new List<ILocation>();
            foreach (ILocation next in cities)
            {
                AddToTempIfNear(next);
            }
            AddRange(_temp);
        }

        #endregion

        private void AddToTempIfNear(ILocation next)
        {
            // The comparisons are strict, so with sw.lat 47 and ne.lat 55 a location at exactly
            // lat 47 is left out.
            if (next.Lat < _border.ne.lat
                && next.Lat > _border.sw.lat
                && next.Lon > _border.sw.lon
                && next.Lon < _border.ne.lon)
            {
                _temp.Add(next);
            }
        }
    }
}
