/*
 * Plain data holder for one Guid and two integer counts. Each property reads and writes its own
 * backing field directly, with no validation and no link between the values.
 */
using QuareTix.Common;
using System;

namespace QuareTix.PVexpress.Deklarationen
{
    public class SortType
    {
        /// <summary>
        /// A default instance holds Guid.Empty and zeros until the setters are called.
        /// </summary>
        private Guid _firstInv;
        private int _wrAnzahl;
        private int _wrCount;

        public SortType()
        {
        }

        public Guid FirstInv
        {
            get
            {
                return _firstInv;
            }
            set
            {
                _firstInv = value;
            }
        }

        public int WrAnzahl
        {
            get
            {
                return _wrAnzahl;
            }
            set
            {
                _wrAnzahl = value;
            }
        }

        public int WrCount
        {
            get
            {
                return _wrCount;
            }
            set
            {
                _wrCount = value;
            }
        }
    }
}
