/*
 * Holds one battery's parameters as settable properties, and the constructor preloads a complete
 * default data set, including a seven-point curve, so a new instance is usable without further
 * setup. The one derived value, the series voltage, is computed from the per-cell voltage and the
 * cell count in series each time it is read.
 */
using QuareTix.Common;
using System;
using System.Collections.Generic;

namespace QuareTix.ViewModels
{
	public class BatterieDb2Calc
	{
		public Guid ID { get; set; }
		public String Name { get; set; }
		public string CompanyName { get; set; }
		public Guid CompanyId { get; set; }
		public Guid ConstructionId { get; set; }
		public Guid GridId { get; set; }
		public double ChargeEfficiency { get; set; }
		/// <summary>
		/// Ordered list of number pairs; the constructor adds seven points where Value1 falls from
		/// 124.0 to 0.2 while Value2 rises from 20.7 to 143.5.
		/// </summary>
		public List<TupelViewModel<double, double>> CapacityCurrentCurve1 { get; set; }
		public double DischargeEfficiency { get; set; }
		public double Selfdischarge { get; set; }
		public double RatedVoltage { get; set; }
		public double InternalResistance { get; set; }
		public double LifeCycles { get; set; }
		public double Length { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public double Weight { get; set; }
		public double NumberOfCellsSerie { get; set; }
		public double NumberOfCellsParallel { get; set; }
		public Guid BatteryTypeId { get; set; }
		public string Norm { get; set; }
		public Guid NormId { get; set; }
		public bool Discontinued { get; set; }
		public string Anwendung { get; set; }
		public string Batterietyp { get; set; }
		public string Construction { get; set; }
		public string Gitterbauart { get; set; }
		public List<TupelViewModel<string, string>> Units { get; set; }

		/// <summary>
		/// Not stored, so it follows later changes to RatedVoltage or NumberOfCellsSerie; with the
		/// defaults, 2 * 6 gives 12.
		/// </summary>
		public double RatedVoltageCalculated { get { return RatedVoltage * NumberOfCellsSerie; } }
		public BatterieDb2Calc()
			: base()
		{
			ID = DBQuareTixDefaults.Bat;
			// Both lists are created here so callers can add entries without a null check; Units
			// stays empty.
			Units = new List<TupelViewModel<String, String>>();

			CapacityCurrentCurve1 = new List<TupelViewModel<double, double>>();

			Name = "";
			ConstructionId = new Guid("{BCEE13F7-B4D6-4EC7-8C47-575EE6ACF5F3}");
			GridId = new Guid("{027C0EC9-C332-4DA7-ADED-773E2D28B717}");
			ChargeEfficiency = 0.8;
			DischargeEfficiency = 0.9;
			// Stored as a fraction, so the one-percent default becomes 0.01.
			Selfdischarge = 1.0 / 100;
			RatedVoltage = 2;
			InternalResistance = 0.0028;
			NumberOfCellsSerie = 6;
			NumberOfCellsParallel = 2;
			LifeCycles = 1000;

			Length = 0.38;
			Width = 0.205;
			Height = 0.385;
			Weight = 74.7;

			BatteryTypeId = new Guid("{4A039F2B-2040-493E-A829-669B51A24D29}");

			Norm = "IEC 60254-1";
			NormId = new Guid("{7A6C19C4-627D-4882-BE88-A0FB66307D8B}");

			CompanyName = "QuareTix GmbH";

			Anwendung = "Renewable Energy";
			Batterietyp = "OpzS-Block";
			Construction = "Positive CPL tubular plates";
			Gitterbauart = "Casting";

			// The list keeps insertion order, so readers see the points with Value1 descending.
			CapacityCurrentCurve1.Add(new TupelViewModel<double, double> { Value1 = 124.0, Value2 = 20.7 });
			CapacityCurrentCurve1.Add(new TupelViewModel<double, double> { Value1 = 83.0, Value2 = 41.5 });
			CapacityCurrentCurve1.Add(new TupelViewModel<double, double> { Value1 = 35.5, Value2 = 71.0 });
			CapacityCurrentCurve1.Add(new TupelViewModel<double, double> { Value1 = 18.6, Value2 = 93.0 });
			CapacityCurrentCurve1.Add(new TupelViewModel<double, double> { Value1 = 11.7, Value2 = 105.3 });
			CapacityCurrentCurve1.Add(new TupelViewModel<double, double> { Value1 = 1.4, Value2 = 139.0 });
			CapacityCurrentCurve1.Add(new TupelViewModel<double, double> { Value1 = 0.2, Value2 = 143.5 });
		}
	}
}
