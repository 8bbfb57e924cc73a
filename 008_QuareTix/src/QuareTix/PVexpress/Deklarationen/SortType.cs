using QuareTix.Common;
using System;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Plain holder of an inverter Guid plus two counts, used for sorting.
    /// </summary>
    public class SortType
    {
        private Guid tAhiFZFRMvZ;
        private int uhYiFxhBXsc;
        private int _wrCount;

        public SortType()
        {
        }

        public Guid FirstInv
        {
            get
            {
                return tAhiFZFRMvZ;
            }
            set
            {
                tAhiFZFRMvZ = value;
            }
        }

        /// <summary>
        /// Set independently of WrCount; nothing here keeps the two consistent.
        /// </summary>
        public int WrAnzahl
        {
            get
            {
                return uhYiFxhBXsc;
            }
            set
            {
                uhYiFxhBXsc = value;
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
