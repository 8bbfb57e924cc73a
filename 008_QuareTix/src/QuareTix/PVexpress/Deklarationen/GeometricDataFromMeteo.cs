/*
 * Holds longitude, latitude and an elevation angle, all starting at zero. From the latitude's sign
 * it derives the hemisphere and a fixed noon date for the angle: 21 December for latitude zero or
 * above, 21 June below.
 */
using System;

namespace QuareTix.PVexpress.Deklarationen
{
    public class GeometricDataFromMeteo
    {
        public GeometricDataFromMeteo()
        {
            Laengengrad = 0;
            Breitengrad = 0;
            Hoehenwinkel = 0;
        }

        private double laengengrad;

        public double Laengengrad
        {
            get { return laengengrad; }
            set { laengengrad = value; }
        }

        private double breitengrad;

        public double Breitengrad
        {
            get { return breitengrad; }
            set { breitengrad = value; }
        }

        private double hoehenwinkel;

        public double Hoehenwinkel
        {
            get { return hoehenwinkel; }
            set { hoehenwinkel = value; }
        }

        public DateTime DatumHoehenwinkel
        {
            get
            {
                // For example, Breitengrad 48 gives month 12, and -33 gives month 6; the year 2001
                // and 12:00 are fixed.
                var Monat=IsNordHalbkugel?12:6;
                return new DateTime(2001, Monat, 21, 12, 00, 00);
            }
        }

        /// <summary>
        /// true => Nordhalbkugel, false => südhalbkugel
        /// </summary>
        public bool IsNordHalbkugel
        {
            get
            {
                // Latitude exactly 0 counts as northern, so it gets the December date.
                return Breitengrad >= 0;
            }
        }

    }
}
