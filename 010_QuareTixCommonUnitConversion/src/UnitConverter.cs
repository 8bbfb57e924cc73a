using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.Common.UnitConversion {
	///<summary>
	/// Konvertiert Werte zwischen den Units der konfigurierten UnitSysteme.
	///</summary>
	public class UnitConverter {
		private IUnitConverterDAO _unitConverterDAO;
		private Dictionary<Guid, Quantity> _quantities;
		private Dictionary<Guid, Unit> _units;
		private Dictionary<Guid, UnitSystem> _systems;
		private Guid _currentUnitSystem;
		public static readonly Guid UnitSystem_Internal = new Guid("4DBE0E0A-F30E-479a-91E9-BB1F77DD5313");
		internal static readonly Guid UnitSystem_SI = new Guid("0BFC5EAB-E2C2-4c8c-8328-40F74011502A");
		internal static readonly Guid UnitSystem_US = new Guid("4AEBB6B8-8C69-4571-A1DA-3B7C1E837528");

		#region Init with conf file
		///------------------------------------------------------------------------
		/// Constructor opens the given configuration file together with the
		/// given schema file, which defines the xml structure of the configuration
		/// file.
		///------------------------------------------------------------------------
		public UnitConverter(String unitConverterConfFile, String schemaFile) {
			this._unitConverterDAO = new XMLUnitConverterDAO();
			this._unitConverterDAO.OpenDatabase(unitConverterConfFile, schemaFile);
			this._units = this._unitConverterDAO.RetrieveUnits();
			this._quantities = this._unitConverterDAO.RetrieveQuantities();
			this._systems = this._unitConverterDAO.RetrieveSystems();
			// Starts in the internal system, so values are shown in internal units until
			// CurrentUnitSystem is changed.
			this._currentUnitSystem = UnitSystem_Internal;
		}
		#endregion

		#region InitUsingDefaultConfFile
		///------------------------------------------------------------------------
		/// Instanziiert den UnitConverter mit der default-conf-file. Die conf-file
		/// kann nicht angegeben werden.
		///------------------------------------------------------------------------
		public UnitConverter() {
			this._unitConverterDAO = new XMLUnitConverterDAO();
			this._unitConverterDAO.OpenDatabase();
			this._units = this._unitConverterDAO.RetrieveUnits();
			this._quantities = this._unitConverterDAO.RetrieveQuantities();
			this._systems = this._unitConverterDAO.RetrieveSystems();
			this._currentUnitSystem = UnitSystem_Internal;
		}
		#endregion

		#region Save
		///------------------------------------------------------------------------
		/// Saves all the modifications made to the database managed by this _unitConverterDAO.
		///------------------------------------------------------------------------
		public void Save() {
			this._unitConverterDAO.CloseDatabase();
		}
		#endregion
		#region Methods for Unit

		#region GetUnit
		///------------------------------------------------------------------------
		/// Gets the Unit identified by id.
		///
		/// @param		id			the id that is searched
		/// @return		the Unit
		///------------------------------------------------------------------------
		internal Unit GetUnit(Guid id) {
			return this._units[id];
		}
		#endregion

		#region GetAvailableUnits
		///------------------------------------------------------------------------
		/// Returns a map<ID, Unit> with all known units.
		///------------------------------------------------------------------------
		internal Dictionary<Guid, Unit> GetAvailableUnits() {
			return this._units;
		}
		#endregion

		#region SaveUnits
		///------------------------------------------------------------------------
		/// SaveUnits saves the units-database (opens & closes db) - internal use only
		///------------------------------------------------------------------------
		internal void SaveUnits() {
			// OpenDatabase() keeps the files given to the two-argument constructor; as the constructor
			// leaves the database open, the file itself is written by Save().
			this._unitConverterDAO.OpenDatabase();
			this._unitConverterDAO.SaveUnits(this._units);
			this._unitConverterDAO.CloseDatabase();
		}
		#endregion

		#region CreateUnit
		///------------------------------------------------------------------------
		/// Creates a new empty instance of Unit, the id is set.
		/// No other default values are set.
		///------------------------------------------------------------------------
		internal Unit CreateUnit() {
			Unit newUnit = new Unit();
			newUnit.ID = Guid.NewGuid();

			this._units.Add(newUnit.ID, newUnit);
			return newUnit;
		}
		#endregion

		#region CreateUnit w/ source id
		///------------------------------------------------------------------------
		/// Creates a new empty instance of Unit with all the same values as the the source unit.
		///
		/// @param		sourceID	the id of the source Unit
		/// @return		the newly created unit
		///------------------------------------------------------------------------
		internal Unit CreateUnit(Guid sourceID) {
			// The copy gets a fresh ID from CreateUnit and is already registered before its values
			// are filled in; an unknown sourceID throws after that registration.
			Unit newUnit = CreateUnit();
			Unit sourceUnit = this._units[sourceID];
			newUnit.Name = sourceUnit.Name;
			newUnit.Para1 = sourceUnit.Para1;
			newUnit.Para2 = sourceUnit.Para2;
			newUnit.UnitVector = sourceUnit.UnitVector;
			return newUnit;
		}
		#endregion

		#region RemoveUnit
		///------------------------------------------------------------------------
		/// Remove the Unit identified by id.
		///
		/// @param		id			the id that is removed
		///------------------------------------------------------------------------
		internal void RemoveUnit(Guid id) {
			this._units.Remove(id);
			// The unit is also detached from every quantity list of every system so no list keeps
			// an ID that _units no longer resolves.
			foreach (var t in this._systems.Values) {
				foreach (var q in t.QuantityUnits.Keys) {
					if (t.QuantityUnits[q].Contains(id)) {
						t.QuantityUnits[q].Remove(id);
					}
				}
			}
		}
		#endregion
		#endregion

		#region Methods for Quantity
		#region GetAvailableQuantities
		///------------------------------------------------------------------------
		/// Returns a map<ID, Quantitity > with all known Quantities.
		///------------------------------------------------------------------------
		internal Dictionary<Guid, Quantity> GetAvailableQuantities() {
			return this._quantities;
		}
		#endregion

		#region SaveQuantities
		///------------------------------------------------------------------------
		/// SaveQuantities saves the quantities-database (opens & closes db) - internal use only
		///------------------------------------------------------------------------
		internal void SaveQuantities() {
			this._unitConverterDAO.OpenDatabase();
			this._unitConverterDAO.SaveQuantities(this._quantities);
			this._unitConverterDAO.CloseDatabase();
		}
		#endregion

		#region CreateQuantity
		///------------------------------------------------------------------------
		/// Creates a new empty instance of Quantity, the id is set.
		/// No other default values are set.
		///------------------------------------------------------------------------
		internal Quantity CreateQuantity() {
			Quantity newQuantity = new Quantity();
			newQuantity.ID = Guid.NewGuid();

			this._quantities.Add(newQuantity.ID, newQuantity);
			// Every existing system gets an empty list for the new quantity, so lookups like
			// QuantityUnits[quantity] do not throw a KeyNotFoundException.
			foreach (var d in this._systems.Values) {
				d.QuantityUnits.Add(newQuantity.ID, new List<Guid>());
			}
			return newQuantity;
		}
		#endregion

		#region CreateQuantity w/ source id
		///------------------------------------------------------------------------
		/// Creates a new empty instance of Quantity with all the same values as the the source quantity.
		///
		/// @param		sourceID	the id of the source Quantity
		/// @return		the newly created quantity
		///------------------------------------------------------------------------
		internal Quantity CreateQuantity(Guid sourceID) {
			Quantity newQuantity = CreateQuantity();
			Quantity sourceQuantity = this._quantities[sourceID];
			newQuantity.Name = sourceQuantity.Name;
			newQuantity.UnitVector = sourceQuantity.UnitVector;
			return newQuantity;
		}
		#endregion

		#region RemoveQuantity
		///------------------------------------------------------------------------
		/// Remove the Quantity identified by id.
		///
		/// @param		id			the id that is removed
		///------------------------------------------------------------------------
		internal void RemoveQuantity(Guid id) {
			this._quantities.Remove(id);
			foreach (var d in this._systems.Values) {
				if (d.QuantityUnits.Keys.Contains(id)) {
					d.QuantityUnits.Remove(id);
				}
			}
		}
		#endregion
		#endregion

		#region Methods for Systems

		#region GetUnitSystems
		///------------------------------------------------------------------------
		/// Returns a map<ID, UnitSystem> with all known UnitSystems.
		///------------------------------------------------------------------------
		internal Dictionary<Guid, UnitSystem> GetUnitSystems() {
			return this._systems;
		}
		#endregion

		#region CreateSystem
		///------------------------------------------------------------------------
		/// Creates a new system from the given id where all the same values are
		/// copied over.
		///------------------------------------------------------------------------
		internal UnitSystem CreateSystem(Guid sourceID) {
			UnitSystem sourceSystem = this._systems[sourceID];
			UnitSystem newSystem = new UnitSystem();
			newSystem.ID = Guid.NewGuid();
			// The unit lists are copied into new lists so that later attach or detach on the new
			// system leaves the source system unchanged; Name is not copied and stays empty.
			foreach (var key in sourceSystem.QuantityUnits.Keys) {
				newSystem.QuantityUnits.Add(key, new List<Guid>());
				foreach (var d in sourceSystem.QuantityUnits[key]) {
					newSystem.QuantityUnits[key].Add(d);
				}
			}
			this._systems.Add(newSystem.ID, newSystem);
			return newSystem;
		}
		#endregion

		#region SaveSystems
		///------------------------------------------------------------------------
		/// SaveSystems saves the systems-database (opens & closes db) - internal use only
		///------------------------------------------------------------------------
		internal void SaveSystems() {
			this._unitConverterDAO.OpenDatabase();
			this._unitConverterDAO.SaveSystems(this._systems);
			this._unitConverterDAO.CloseDatabase();
		}
		#endregion

		#region RemoveSystem
		///------------------------------------------------------------------------
		/// Remove the UnitSystem identified by id.
		///
		/// @param		id			the id that is removed
		///------------------------------------------------------------------------
		internal void RemoveSystem(Guid id) {
			this._systems.Remove(id);
		}
		#endregion

		#region GetAllowRemoveUnitSystem
		///------------------------------------------------------------------------
		/// Calculates if the given Unit-System is allowed for remove,
		/// hard coded protection of built in Unit-systems
		///------------------------------------------------------------------------
		internal bool AllowSystemRemove(Guid id) {
			// The internal, SI and US systems are built in and can never be removed; the internal
			// system is needed by every conversion fallback.
			if ((id == UnitConverter.UnitSystem_Internal) || (id == UnitConverter.UnitSystem_SI) || (id == UnitConverter.UnitSystem_US)) {
				return false;
			}
			return true;
		}
		#endregion

		#region CurrentUnitSystem
		///------------------------------------------------------------------------
		/// Property to retrieve or set (change) the current UnitSystem (id).
		///------------------------------------------------------------------------
		public Guid CurrentUnitSystem {
			get { return this._currentUnitSystem; }
			set { this._currentUnitSystem = value; }
		}
		#endregion

		#endregion

		#region Methods for Units and Quantities and Systems

		#region internalUnit
		///------------------------------------------------------------------------
		/// Gets the internal unit for the given quantity
		///------------------------------------------------------------------------
		internal Unit InternalUnit(Guid quantity) {
			// The internal unit of a quantity is by rule the first unit attached to it in the
			// internal system; First() throws if that list is empty.
			Guid unitid = this._systems[UnitSystem_Internal].QuantityUnits[quantity].First();
			return this._units[unitid];
		}
		#endregion

		#region GetAttachedUnits
		///------------------------------------------------------------------------
		/// Liefert eine Liste mit allen momentan verpickten Units für eine angegebene Quantity
		///
		///@param systemID, quantityID
		///
		///@return List<Unit>
		///------------------------------------------------------------------------
		public List<Unit> GetAttachedUnits(Guid systemID, Guid quantityID) {
			List<Unit> attachedUnits = new List<Unit>();
			List<Guid> quantities = this._systems[systemID].QuantityUnits[quantityID];
			foreach (Guid g in quantities) {
				attachedUnits.Add(this._units[g]);
			}
			return attachedUnits;
		}
		#endregion

		#region GetNotAttachedUnits
		///------------------------------------------------------------------------
		/// Liefert alle momentan NICHT verpickten Units pro Quantity, passen dazu muss der unitVector stimmen
		///
		///@return List<Unit>
		///------------------------------------------------------------------------

		internal List<Unit> GetNotAttachedUnits(Guid systemID, Guid quantityID) {
			List<Unit> notAttachedUnits = new List<Unit>();
			List<Guid> quantities = this._systems[systemID].QuantityUnits[quantityID];
			string uv = this._quantities[quantityID].UnitVector;
			foreach (Unit u in this._units.Values) {
				if (u.UnitVector == uv) { // the unit belongs to the quantity
					if (!quantities.Contains(u.ID)) { // unit is not attached to unitsystem
						notAttachedUnits.Add(u);
					}
				}
			}
			return notAttachedUnits;
		}
		#endregion

		#region AttachUnit
		///------------------------------------------------------------------------
		/// Attaches an unit to a UnitSystem and a Quantity
		///
		///@param systemID, quantityID, unitID
		///------------------------------------------------------------------------

		internal void AttachUnit(Guid systemID, Guid quantityID, Guid unitID) {
			this._systems[systemID].QuantityUnits[quantityID].Add(unitID);
		}
		#endregion

		#region DeatachUnit
		///------------------------------------------------------------------------
		/// Detaches an unit from a unitsystem and a quantity
		///
		///@param systemID, quantityID, unitID
		///------------------------------------------------------------------------
		internal void DetachUnit(Guid systemID, Guid quantityID, Guid unitID) {
			this._systems[systemID].QuantityUnits[quantityID].Remove(unitID);
		}
		#endregion

		#region GetUnitSign
		/// <summary>
		/// Returns the sign for a given units ID.
		/// </summary>
		public string GetUnitSign(Guid unitID) {
			return this._units[unitID].Formelzeichen;
		}
		#endregion

		#region GetGUIUnitForValue
		/// <summary>
		/// Returns the ID of the GUI-Unit for given value
		/// </summary>
		public Guid GetGUIUnitForValue(string value, Guid quantityID) {
			Unit unit = this.GetGUIUnit(Convert.ToDouble(value), quantityID);
			return unit.ID;
		}
		#endregion
		#region Generalized String version of get internal value
		public string GetInternalValue(string notInternalValue, string unit) {
			var matchingUnit = from u in this._units
							   where u.Value.Formelzeichen == unit
							   select u.Key;

			// First() throws InvalidOperationException when no unit has this sign; when several
			// share it, the first one in dictionary enumeration order is used.
			Guid unitID = matchingUnit.First();

			return GetInternalValue(notInternalValue, unitID);
		}
		#endregion

		#region Generalized double version of get internal value
		public double GetInternalValue(double notInternalValue, string unit) {
			var matchingUnit = from u in this._units
							   where u.Value.Formelzeichen == unit
							   select u.Key;

			Guid unitID = matchingUnit.First();
			return GetInternalValue(notInternalValue, unitID);
		}
		#endregion
		#region GetInternalValue
		///------------------------------------------------------------------------
		/// Gets the internal value, meaning it converts the input value to a internal "well known" unit.
		///
		/// @param		notInternalValue	not internal Value as String
		/// @param		unit				unit of the notInternalValue
		/// @return		internal Value
		///------------------------------------------------------------------------
		public string GetInternalValue(String notInternalValue, Guid unitID) {
			double a = Convert.ToDouble(notInternalValue);
			double internalValue = GetInternalValue(a, unitID);
			// The result is formatted with the current culture, so the string round-trips only
			// under the same culture.
			return internalValue.ToString();
		}
		#endregion


		#region GetInternalValue
		///------------------------------------------------------------------------
		/// Gets the internal value
		///
		/// @param		notInternalValue	not internal Value as double
		/// @param		unit				unit of the notInternalValue
		/// @return		internal Value
		///------------------------------------------------------------------------
		public double GetInternalValue(double notInternalValue, Guid unitID) {
			Unit unit = this._units[unitID];
			// Linear conversion to the internal unit: internal = value * Para1 + Para2, e.g. with
			// Para1 = 1 and Para2 = 273.15, 20 becomes 293.15.
			return notInternalValue * unit.Para1 + unit.Para2;
		}
		#endregion

		#region CheckDoubleNotInfinityNotNAN
		///------------------------------------------------------------------------
		/// Checks if the double d is NaN or Infinity
		///
		/// @param		d		double that is checked
		///------------------------------------------------------------------------
		private void CheckDoubleNotInfinityNotNAN(double d) {
			if (double.IsInfinity(d) || double.IsNaN(d)) {
				throw new ArgumentException(string.Format("not valid number: {0}", d));
			}
		}
		#endregion

		#endregion

		#region Methods for retrieving the value and unit as string (gui)
		#region ValueAndUnit_Decimal_Automatic
		/// <summary>
		/// Gets the value and unit as string with the automatic gui unit
		/// with n decimal places.
		/// </summary>
		public string ValueAndUnit_Decimal_Automatic(double internalValue, Guid quantity, int decimalPlaces) {
			Unit unit = GetGUIUnit(internalValue, quantity);
			// Builds a fixed-point format like "F3" from the decimal count.
			String s = "F" + decimalPlaces.ToString();
			return (((internalValue - unit.Para2) / unit.Para1).ToString(s) + " " + unit.Formelzeichen);
		}
		#endregion

		#region ValueAndUnit_Decimal_Unit
		/// <summary>
		/// Gets the value and unit as string with the specified gui
		/// unit with n decimal places.
		/// </summary>
		public string ValueAndUnit_Decimal_Unit(double internalValue, Guid quantity, int decimalPlaces, Guid unit) {
			Unit dUnit = this._units[unit];
			String s = "F" + decimalPlaces.ToString();
			return (((internalValue - dUnit.Para2) / dUnit.Para1).ToString(s) + " " + dUnit.Formelzeichen);
		}
		#endregion

		#region ValueAndUnit_Significant_Automatic
		/// <summary>
		/// Gets the value and unit as string with the automatic gui unit
		/// with n significant places.
		/// </summary>
		public string ValueAndUnit_Significant_Automatic(double internalValue, Guid quantity, int significantPlaces) {
			Unit unit = GetGUIUnit(internalValue, quantity);
			double a = (internalValue - unit.Para2) / unit.Para1;
			return RoundToSignificantDigits(a, significantPlaces) + " " + unit.Formelzeichen;
		}
		#endregion

		#region ValueAndUnit_Significant_Unit
		/// <summary>
		/// Gets the value and unit as string with the specified gui
		/// unit with n significant places.
		/// </summary>
		public String ValueAndUnit_Significant_Unit(double internalValue, Guid quantity, int significantPlaces, Guid unit) {
			Unit dUnit = this._units[unit];
			double a = (internalValue - dUnit.Para2) / dUnit.Para1;
			return RoundToSignificantDigits(a, significantPlaces) + " " + dUnit.Formelzeichen;
		}
		#endregion

		#region ValueAndUnit_Decimal_Automatic
		/// <summary>
		/// Gets the value and unit as string with the automatic gui unit
		/// with n decimal places.
		/// </summary>
		public String ValueAndUnit_Decimal_Automatic(string internalValue, Guid quantity, int decimalPlaces) {
			return ValueAndUnit_Decimal_Automatic(Convert.ToDouble(internalValue), quantity, decimalPlaces);
		}
		#endregion

		#region ValueAndUnit_Decimal_Unit
		/// <summary>
		/// Gets the value and unit as string with the specified gui
		/// unit with n decimal places.
		/// </summary>
		public string ValueAndUnit_Decimal_Unit(string internalValue, Guid quantity, int decimalPlaces, Guid unit) {
			return ValueAndUnit_Decimal_Unit(Convert.ToDouble(internalValue), quantity, decimalPlaces, unit);
		}
		#endregion

		#region ValueAndUnit_Significant_Automatic
		/// <summary>
		/// Gets the value and unit as string with the automatic gui unit
		/// with n significant places.
		/// </summary>
		public string ValueAndUnit_Significant_Automatic(string internalValue, Guid quantity, int significantPlaces) {
			return ValueAndUnit_Significant_Automatic(Convert.ToDouble(internalValue), quantity, significantPlaces);
		}
		#endregion

		#region ValueAndUnit_Significant_Unit
		/// <summary>
		/// Gets the value and unit as string with the specified gui
		/// unit with n significant places.
		/// </summary>
		public string ValueAndUnit_Significant_Unit(string internalValue, Guid quantity, int significantPlaces, Guid unit) {
			return ValueAndUnit_Significant_Unit(Convert.ToDouble(internalValue), quantity, significantPlaces, unit);
		}
		#endregion
		#endregion

		#region Methods for retrieving the value and unit as string and the unit
		#region Value_Decimal_Automatic
		/// <summary>
		/// Gets the value as string with the automatic gui unit
		/// with n decimal places.
		/// </summary>
		public string Value_Decimal_Automatic(double internalValue, Guid quantity, int decimalPlaces, out Guid unit) {
			Unit dUnit = GetGUIUnit(internalValue, quantity);
			unit = dUnit.ID;
			String s = "F" + decimalPlaces.ToString();
			return ((internalValue - dUnit.Para2) / dUnit.Para1).ToString(s);
		}
		#endregion

		#region Value_Decimal_Unit
		/// <summary>
		/// Gets the value as string with the specified gui
		/// unit with n decimal places.
		/// </summary>
		public string Value_Decimal_Unit(double internalValue, Guid quantity, int decimalPlaces, Guid unit) {
			Unit dUnit = this._units[unit];
			String s = "F" + decimalPlaces.ToString();
			return ((internalValue - dUnit.Para2) / dUnit.Para1).ToString(s);
		}
		#endregion

		#region Value_Significant_Automatic
		/// <summary>
		/// Gets the value as string with the automatic gui unit
		/// with n significant places.
		/// </summary>
		public string Value_Significant_Automatic(double internalValue, Guid quantity, int significantPlaces, out Guid unit) {
			Unit dUnit = GetGUIUnit(internalValue, quantity);
			unit = dUnit.ID;
			double a = (internalValue - dUnit.Para2) / dUnit.Para1;
			return RoundToSignificantDigits(a, significantPlaces);
		}
		#endregion

		#region Value_Significant_Unit
		/// <summary>
		/// Gets the value as string with the specified gui
		/// unit with n significant places.
		/// </summary>
		public string Value_Significant_Unit(double internalValue, Guid quantity, int significantPlaces, Guid unit) {
			Unit dUnit = this._units[unit];
			double a = (internalValue - dUnit.Para2) / dUnit.Para1;
			return RoundToSignificantDigits(a, significantPlaces);
		}
		#endregion

		#region Value_Decimal_Automatic
		/// <summary>
		/// Gets the value as string with the automatic gui unit
		/// with n decimal places.
		/// </summary>
		public string Value_Decimal_Automatic(string internalValue, Guid quantity, int decimalPlaces, out Guid unit) {
			return Value_Decimal_Automatic(Convert.ToDouble(internalValue), quantity, decimalPlaces, out unit);
		}
		#endregion

		#region Value_Decimal_Unit
		/// <summary>
		/// Gets the value as string with the specified gui
		/// unit with n decimal places.
		/// </summary>
		public string Value_Decimal_Unit(string internalValue, Guid quantity, int decimalPlaces, Guid unit) {
			return Value_Decimal_Unit(Convert.ToDouble(internalValue), quantity, decimalPlaces, unit);
		}
		#endregion

		#region Value_Significant_Automatic
		/// <summary>
		/// Gets the value as string with the automatic gui unit
		/// with n significant places.
		/// </summary>
		public string Value_Significant_Automatic(string internalValue, Guid quantity, int significantPlaces, out Guid unit) {
			return Value_Significant_Automatic(Convert.ToDouble(internalValue), quantity, significantPlaces, out unit);
		}
		#endregion

		#region Value_Significant_Unit
		/// <summary>
		/// Gets the value as string with the specified gui
		/// unit with n significant places.
		/// </summary>
		public string Value_Significant_Unit(string internalValue, Guid quantity, int significantPlaces, Guid unit) {
			return Value_Significant_Unit(Convert.ToDouble(internalValue), quantity, significantPlaces, unit);
		}
		#endregion
		#endregion

		#region Private helper methods
		#region GetGUIUnit
		/// <summary>
		/// Gets the GUI unit for the specified value with the current
		/// unit system and quantity.
		/// </summary>
		private Unit GetGUIUnit(double d, Guid quantity) {
			// select the unit of the current unit system (GUI selector)
			// empty ->    select internal unit
			// 1 unit ->   select unit
			// 2+ units -> select unit with the best matching number range for d
			// 
			// with the current unit system select all units for the given quantity
			List<Guid> units = this._systems[this._currentUnitSystem].QuantityUnits[quantity];
			// A quantity with no units in the current system falls back to the first unit of the
			// internal system, which must have at least one unit for that quantity or First()
			// throws.
			if (units.Count == 0) {
				// select the internal unit
				return this._units[this._systems[UnitSystem_Internal].QuantityUnits[quantity].First()];
			}

			if (units.Count == 1) {
				// select the only unit from the collection
				return this._units[units.First()];
			}

			// multiple units -> select unit with the best matching number range (see above)
			List<double> iLogs = new List<double>();
			List<double> values = new List<double>();
			Unit unit;
			double value;

			// convert the interal value to all units and calculate the 'logs';
			foreach (Guid uid in units) {
				unit = this._units[uid];
				// Inverse of GetInternalValue: display = (internal - Para2) / Para1, e.g. Para1 =
				// 0.01, Para2 = 0 turns 1.5 into 150.
				value = (d - unit.Para2) / unit.Para1;
				values.Add(value);
				// the log10 of zero is undefined !
				if (value == 0) {
					// A zero value is given log 0, so it counts as a magnitude of 1 and can win
					// the range search over a nonzero value.
					iLogs.Add(0);
				} else {
					iLogs.Add(Math.Log10(Math.Abs(value)));
				}
			}
			// check value for all 0, select default
			int i = 0;
			while ((i < values.Count) && (values[i] == 0)) {
				i++;
			}
			// When the value is zero in every unit, no unit range fits better, so the internal
			// unit is returned instead.
			if (i == values.Count) {
				return this._units[this._systems[UnitSystem_Internal].QuantityUnits[quantity].First()];
			}

			// first look for the lowest power of 10 that is gt 0
			// then look for the highest power of 10 that is lt 0

			double minpos = 100;
			double maxneg = -100;
			int theMinPos = -1;
			int theMaxNeg = -1;

			for (i = 0; i < units.Count; i++) {
				if ((iLogs[i] >= 0) && (iLogs[i] < minpos)) {
					theMinPos = i;
					minpos = iLogs[i];
				}
				if ((iLogs[i] < 0) && (iLogs[i] > maxneg)) {
					theMaxNeg = i;
					maxneg = iLogs[i];
				}
			}

			// Prefers the unit whose converted magnitude is the smallest one >= 1, e.g. 0.5 m, 50
			// cm and 500 mm pick 50 cm (log 1.7 beats log 2.7); a log of 100 or more is never
			// chosen as a min.
			if (theMinPos != -1) {
				return this._units[units.ElementAt(theMinPos)];
			} else {
				// Reached only when no log is >= 0; then the unit whose value is closest below 1
				// in magnitude is chosen.
				return this._units[units.ElementAt(theMaxNeg)];
			}
		}
		#endregion

		#region RoundToSignificantDigits
		/// <summary>
		/// Rounds a double to the specified significant number and returns
		/// the rounded double as String
		/// </summary>
		private String RoundToSignificantDigits(double d, int significantDigits) {
			int round;
			String s = "0.";
			if (d == 0) {
				// Log10 of zero is undefined, so zero is formatted directly with significantDigits
				// - 1 decimals.
				s = "F" + (significantDigits - 1).ToString();
				return d.ToString(s);
			}
			// i is the count of digits before the decimal point, e.g. d = 1234.5 gives
			// floor(log10) = 3, so i = 4; with 2 significant digits round = -2.
			int i = (int)Math.Round(Math.Floor(Math.Log10(Math.Abs(d)))) + 1;
			round = significantDigits - i;
			if (round < 0) {
				// When there are more integer digits than significant digits, the value is rounded
				// to a power of ten first, e.g. 1234.5 with 2 digits becomes round(12.345) * 100 =
				// 1200.
				d = Math.Round(d / Power(-round)) * Power(-round);
				s = s + "####";
			} else {
				s = "F" + round;
			}
			return d.ToString(s);
		}
		#endregion

		#region Power
		/// <summary>
		/// Calculates the power of ten, can be negative
		/// </summary>
		private double Power(int aInteger) {
			bool sign = false;
			if (aInteger < 0) {
				sign = true;
				aInteger *= -1;
			}
			double power = 1;
			while (aInteger-- > 0) {
				power *= 10;
			}
			if (sign) {
				return 1 / power;
			} else {
				return power;
			}
		}
		#endregion

		#endregion
	}
}
