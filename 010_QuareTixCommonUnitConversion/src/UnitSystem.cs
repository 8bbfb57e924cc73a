using System;
using System.Collections.Generic;

namespace QuareTix.Common.UnitConversion {
	///------------------------------------------------------------------------
	/// Repräsentiert ein UnitSystem das alle Units und Quantities enthält
	///------------------------------------------------------------------------
	public class UnitSystem {
		/// <summary>
		/// Maps a quantity ID to the unit IDs attached in this system; order matters, since the
		/// first unit of the internal system serves as that quantity's internal unit.
		/// </summary>
		public Dictionary<Guid, List<Guid>> QuantityUnits;
		private Guid _id;
		private string _name; // The name of the unit system

		public Guid ID { get => _id; set => _id = value; }
		public string Name { get => _name; set => _name = value; }

		///------------------------------------------------------------------------
		/// Konstruktor des UnitSystems
		///------------------------------------------------------------------------
		public UnitSystem() {
			this.ID = Guid.Empty;
			this.Name = "";
			this.QuantityUnits = new Dictionary<Guid, List<Guid>>();
		}
	}
}
