using System;

namespace QuareTix.Common.UnitConversion
{
    /// <summary>
    /// This class contains information about a unit as well as the parameters used to convert to other units.
    /// </summary>
    public class Unit
    {
        private Guid _ID;
        /// <summary>
        /// A unique identifier for this unit.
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
        /// The name of the unit, such as "Joules" or "Tons of Refrigeration."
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

        private string _Formelzeichen;
        /// <summary>
        /// The "formelzeichen" of a unit.  This is a common way to represent units instead of the full name.
        /// For example, the formelzeichen for Joules could be "J" or the formelzeichen for Tons of Refrigeration
        /// could be "TonRef."
        /// </summary>
        public string Formelzeichen
        {
            get
            {
                return _Formelzeichen;
            }
            set
            {
                _Formelzeichen = value;
            }
        }

        private double _Para1;
        /// <summary>
        /// The first parameter used to convert from this unit to others.  
        /// </summary>
        public double Para1
        {
            get
            {
                return _Para1;
            }
            set
            {
                _Para1 = value;
            }
        }

        private double _Para2;
        /// <summary>
        /// The second parameter used to convert from this unit to others.
        /// </summary>
        public double Para2
        {
            get
            {
                return _Para2;
            }
            set
            {
                _Para2 = value;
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
        /// Initializes a new instance of the Unit class.  This constructor creates an object with default settings.
        /// </summary>
        public Unit()
        {
            // An empty Guid and empty strings rather than nulls, so GetFullString and the XML
            // writer never meet a null; a default unit shows as " ()".
            ID = System.Guid.Empty;
            Name = "";
            Formelzeichen = "";
            Para1 = 0.0;
            Para2 = 0.0;
            UnitVector = "";
        }

        /// <summary>
        /// Initializes a new instance of the Unit class.  This constructor makes a copy of another unit.
        /// </summary>
        /// <param name="orig">The unit to copy.</param>
        public Unit(Unit orig)
        {
            // Every field is a Guid, string or double, so this copy shares no mutable state with
            // orig; orig must not be null.
            ID = orig.ID;
            Name = orig.Name;
            Formelzeichen = orig.Formelzeichen;
            Para1 = orig.Para1;
            Para2 = orig.Para2;
            UnitVector = orig.UnitVector;
        }

        /// <summary>
        /// Creates a string that represents this unit by combining the name and the formelzeichen of a unit.
        /// </summary>
        /// <returns>A string containing the name and formelzeichen of a unit.</returns>
        public string GetFullString()
        {
            // With Name "Joules" and Formelzeichen "J" this gives "Joules (J)".
            return (Name + " (" + Formelzeichen + ")");
        }
    }
}
