using System;

namespace QuareTix.Common.UnitConversion
{
    /// <summary>
    /// This class represents a physical quantity, such as Energy, Mass, or Volume.
    /// </summary>
    public class Quantity
    {
        private Guid _ID;
        /// <summary>
        /// A unique identifier for this quantity.
        /// </summary>
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        private string _Name;
        /// <summary>
        /// The name of the quantity.  For example, "Mass" or "Mechanical Frequency."
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        private string _UnitVector;
        /// <summary>
        /// A string that represents a unit vector.  This is a compact way to express proper units.
        /// 
        /// The unit vector is a list of exponents on the MLTHA units separated by spaces, 
        /// where each exponent corresponds to the correct position in the MLTHA unit list.
        /// </summary>
        public string UnitVector
        {
            get
            {
                return _UnitVector;
            }
            set
            {
                _UnitVector = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the Quantity class.
        /// </summary>
        public Quantity()
        {
            // Empty strings keep the attributes written by SaveQuantities from being null.
            ID = System.Guid.Empty;
            Name = "";
            UnitVector = "";
        }

        /// <summary>
        /// Initializes a new instance of the Quantity class from another instance.
        /// </summary>
        /// <param name="orig">The object to copy.</param>
        public Quantity(Quantity orig)
        {
            // A field-by-field copy; orig must not be null, and the copy keeps the same ID, so
            // both map to one dictionary key.
            ID = orig.ID;
            Name = orig.Name;
            UnitVector = orig.UnitVector;
        }
    }
}
