/*
 * Returns up to maxCount locations closest to a target, 10 by default. It sorts the given list by
 * distance to the target and takes the front of it. Distances are computed by the iterative
 * Vincenty inverse formula on the WGS84 ellipsoid, in metres. A location at the target's exact
 * position gets distance 0 and comes first.
 */
using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    using System;

    // Calculate the distance between two points on earth
    public class NearestCities
    {
        public List<ILocation> GetNearest(List<ILocation> all, ILocation target)
        {
            return GetNearest(all, target, 10);
        }

        public List<ILocation> GetNearest(List<ILocation> all, ILocation target, int maxCount)
        {
            var comparer = new DistanceComparer(target);
            // Sorts the caller's list in place, so all is reordered after the call; Proximity is
            // recomputed on every comparison.
            all.Sort(comparer.Compare);

            int count = all.Count;
            // Example: 25 cities with maxCount 10 return the first 10, and 4 cities return all 4.
            // A negative maxCount makes GetRange throw ArgumentOutOfRangeException.
            if (all.Count > maxCount)
                count = maxCount;
            return all.GetRange(0, count);
        }

        public class DistanceComparer : IComparer<ILocation>
        {
            private ILocation _target;

            public DistanceComparer(ILocation target)
            {
                _target = target;
            }

            public int Compare(ILocation x, ILocation y)
            {
                // Distances are in metres. Differences under 1 m compare as equal, and a
                // difference above about 2.1 million km would overflow, which cannot happen on
                // Earth. Cities whose distance cannot be computed sort last.
                double dx = Proximity(x, _target);
                double dy = Proximity(y, _target);
                if (Double.IsNaN(dx) || Double.IsNaN(dy))
                    return Double.IsNaN(dx).CompareTo(Double.IsNaN(dy));
                return Convert.ToInt32(dx - dy);
            }

            public double Proximity(ILocation point1, ILocation point2)
            {            
                // WGS84 Ellipsoid constants:
                double a = 6378137;
                double b = 6356752.314245;
                double f = 1 / 298.257223563;
                // L is the longitude difference in radians; U1 and U2 are the reduced latitudes on
                // the auxiliary sphere.
                double L = DegreeToRadian(point2.Lon - point1.Lon);
                double U1 = Math.Atan((1 - f) * Math.Tan(DegreeToRadian(point1.Lat)));
                double U2 = Math.Atan((1 - f) * Math.Tan(DegreeToRadian(point2.Lat)));
                double sinU1 = Math.Sin(U1), cosU1 = Math.Cos(U1);
                double sinU2 = Math.Sin(U2), cosU2 = Math.Cos(U2);
                // lambda starts at L and is refined until it changes by no more than 1e-12, or for
                // at most 100 rounds.
                double lambda = L, lambdaP, iterLimit = 100;
                double cosSqAlpha = 0;
                double sinSigma = 0;
                double cos2SigmaM = 0;
                double sigma = 0;
                double sinLambda = 0, cosLambda = 0, cosSigma = 0;
                do
                {
                    sinLambda = Math.Sin(lambda);
                    cosLambda = Math.Cos(lambda);
                    sinSigma = Math.Sqrt((cosU2 * sinLambda) * (cosU2 * sinLambda) + (cosU1 * sinU2 - sinU1 * cosU2 * cosLambda) * (cosU1 * sinU2 - sinU1 * cosU2 * cosLambda));
                    if (sinSigma == 0)
                        return 0;  // co-incident points
                    cosSigma = sinU1 * sinU2 + cosU1 * cosU2 * cosLambda;
                    sigma = Math.Atan2(sinSigma, cosSigma);
                    double sinAlpha = cosU1 * cosU2 * sinLambda / sinSigma;
                    cosSqAlpha = 1 - sinAlpha * sinAlpha;
                    cos2SigmaM = cosSigma - 2 * sinU1 * sinU2 / cosSqAlpha;
                    // cos2SigmaM is 0/0 when cosSqAlpha and a sine of the reduced latitudes are
                    // both 0, as on an equatorial line, and is then set to 0.
                    if (Double.IsNaN(cos2SigmaM))
                        cos2SigmaM = 0;
                    double C = f / 16 * cosSqAlpha * (4 + f * (4 - 3 * cosSqAlpha));
                    lambdaP = lambda;
                    lambda = L + (1 - C) * f * sinAlpha * (sigma + C * sinSigma * (cos2SigmaM + C * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
                } while (Math.Abs(lambda - lambdaP) > 1e-12 && --iterLimit > 0);

                // The loop ends with iterLimit at 0 only when it did not converge, which happens
                // for nearly antipodal points.
                if (iterLimit == 0)
                    return double.NaN;  // formula failed to converge

                // uSq, A and B are the series terms for the ellipsoid correction. For example, two
                // points on the equator one degree of longitude apart give about 111,319 m, which
                // is a times the angle in radians.
                var uSq = cosSqAlpha * (a * a - b * b) / (b * b);
                var A = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
                var B = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
                var deltaSigma = B * sinSigma * (cos2SigmaM + B / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM) - B / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));
                var result = b * A * (sigma - deltaSigma);
                return result;
            }

            private double DegreeToRadian(double angle)
            {
                return Math.PI * angle / 180.0;
            }

            private double RadianToDegree(double angle)
            {
                return angle * (180.0 / Math.PI);
            }
        }
    }
}
