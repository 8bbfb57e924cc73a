/*
 * Simulates a photovoltaic generator over two phases per time step, chosen by `loop`. In phase 0
 * it waits until ambient temperature and every reference module's irradiance have arrived (plus
 * wind, sun angles and module orientation when a Sandia module is present). It then computes each
 * reference module's temperature and electrical state and publishes each field's MPP voltage and
 * rated power before requesting an external iteration. In phase 1 it takes field voltages as they
 * arrive, derives loss-reduced currents, energies and string losses, and publishes totals once
 * every field has reported. `Initialise` must run first: it sorts subcomponents, builds the
 * strings, links the modules and combines the loss parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
	public class PVGenerator : Component
	{
		// parameter
		public Parameter<double> Ver_Herstellerangaben;
		public Parameter<double> Ver_Dioden;
		public Parameter<double> Ver_Verschmutzung;
		public Parameter<double> Ver_Kabel_Gesamt;


		/// <summary>
		/// Fields in the order they appear in `SubComponents`; the indices stored in `exists` refer
		/// to this order.
		/// </summary>
		private List<PVFeld> feld;
		/// <summary>
		/// Indices of fields whose current has already been computed in the current step, so
		/// repeated phase-1 calls never count a field twice.
		/// </summary>
		private List<int> exists;
		private List<IRefModul> RefModule;
		private double Ta;
		private double gesamtLeistung;
		/// <summary>
		/// Only assigned when a Sandia module exists; otherwise it keeps its default of 0 and that
		/// value is passed to the temperature model.
		/// </summary>
		private double Wind;
		private double AlphaSun;
		private double AzimutSun;
		/// <summary>
		/// Despite its name, holds the combined loss fraction from all four loss parameters, set in
		/// `Initialise`.
		/// </summary>
		private double cableLosses;

		// inputs
		public Port<double> InTumgebung;
		public Port<double> VWind;
		public Port<double> hoehenWinkelSonneIn;
		public Port<double> azimutSonneIn;

		// outputs
		public SumPort E;
		public AveragePort P;

		public PVGenerator(string name, SimulationInfo info)
			: base(name, info)
		{
			feld = new List<PVFeld>();
			exists = new List<int>();
			RefModule = new List<IRefModul>();

			//inputs
			this.InTumgebung = new Port<double>(this, "1. EZ derEinstrahlung auf die Horizontalebene",
				info, TemperatureContext.Instance, PortClassification.Input);
			this.VWind = new Port<double>(this, "2. Windgeschwindigkeit" , info,
				WindspeedContext.Instance, PortClassification.Input);
			this.hoehenWinkelSonneIn = new Port<double>(this, "03. Höhenwinkel der Sonne", info,
				AngleContext.Instance, PortClassification.Input);
			this.azimutSonneIn = new Port<double>(this, "04. Azimut der Sonne", info,
				AngleContext.Instance, PortClassification.Input);

			//output ports
			this.E = new SumPort(this, "E", info, EnergyContext.Instance, PortClassification.Output);
			this.P = new AveragePort(this, "2. PV-Leistung", info, PowerContext.Instance, PortClassification.Output);

			//parameters
			this.Ver_Herstellerangaben = new Parameter<double>(this,
				"Leistungsminderung Herstellerangaben",
				Faktor0bis1.Instance);
			this.Ver_Dioden = new Parameter<double>(this,
				"Leistungsminderung Bypass-Dioden",
				Faktor0bis1.Instance);
			this.Ver_Verschmutzung = new Parameter<double>(this,
				"Leistungsminderung Schmutz",
				Faktor0bis1.Instance);
			this.Ver_Kabel_Gesamt = new Parameter<double>(this,
				"Leistungsminderung durch Kabel",
				Faktor0bis1.Instance);
		}



		protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			SimulationStatus ret = SimulationStatus.Ok;

			switch (loop)
			{
				case 0:
					if (!this.InTumgebung.NewValueAvailable) return ret;

					// Returning without changing `loop` keeps phase 0, so the next call retries
					// until every reference module has new irradiance.
					if (RefModule.Any(a => !a.Modul.G.NewValueAvailable)) return ret;

					foreach(var x in this.SubComponents)
					{
						// Matched by type name string; one Sandia subcomponent makes all the extra
						// inputs below mandatory.
						if (x.Type == typeof(RefPVModulSandia).Name)
						{
							
							if (!this.VWind.NewValueAvailable) return ret;
							if (!this.hoehenWinkelSonneIn.NewValueAvailable) return ret;
							if (!this.azimutSonneIn.NewValueAvailable) return ret;

							if (RefModule.Any(a => !a.Modul.aufstellWinkelModulIn.NewValueAvailable)) return ret;
							if (RefModule.Any(a => !a.Modul.azimutModulIn.NewValueAvailable)) return ret;
							if (RefModule.Any(a => !a.Modul.einstrahlungDirektIn.NewValueAvailable)) return ret;
							if (RefModule.Any(a => !a.Modul.einstrahlungDiffusIn.NewValueAvailable)) return ret;

							Wind = this.VWind.NewValue;
							AlphaSun = this.hoehenWinkelSonneIn.NewValue;
							AzimutSun = this.azimutSonneIn.NewValue;

						}
					}


					Ta = this.InTumgebung.NewValue;

					foreach (var mod in RefModule)
					{
						if (mod.Type == typeof(RefPVModulSandia).Name)
						{	
							mod.Modul.JDirekt = mod.Modul.einstrahlungDirektIn.NewValue;
							mod.Modul.JDiffus = mod.Modul.einstrahlungDiffusIn.NewValue;
							mod.Modul.AlphaSun = AlphaSun;					
							mod.Modul.AzimutSun = AzimutSun;
							mod.Modul.AlphaModule = mod.Modul.aufstellWinkelModulIn.NewValue;
							mod.Modul.AzimutModule = mod.Modul.azimutModulIn.NewValue;
						}						
						
						mod.Modul.einstrahlung = mod.Modul.G.NewValue;
						mod.Modul.mTmodul.Value = mod.Modul.modulThermie.CalculateModuleTemperature(
							out bool sta, mod.Modul.einstrahlung, 
							Ta, 
							mod.Modul.mTmodul.Value, 
							Wind);
						// A large change of the module temperature within the step asks for a
						// smaller step.
						if (sta)
						{
							ret = SimulationStatus.ExternalIteratingCancelled;
							return ret;
						}
						// Converts the module temperature from kelvin to °C.
						mod.Modul.Tmod.NewValue = mod.Modul.mTmodul.Value - 273.15;
						mod.Simulate();

						mod.Modul.OutU0.NewValue = mod.Modul.UocAktuell;

						mod.Modul.OutEtaTL.NewValue = mod.Modul.BerechneRelativeEta();

					}
					foreach (var f in feld)
					{
						
						//erzeugt die Spannung am Generator Spi/Ser
						int m = f.moduleStrings[0].Count();
						
						// The field voltage is taken from the first module of the first string
						// times that string's module count, e.g. 20 modules at 30.5 V give 610 V.
						// The first string must be non-empty.
						f.OutUmpp.NewValue = f.moduleStrings[0][0].RefMod.Modul.spannung * m;

						f.STCPower.NewValue = f.ratedPower;
					}
					// Starts phase 1 with no fields reported.
					exists = new List<int>();

					loop++; ret = SimulationStatus.ExternalIterationRequested;

					break;

				case 1:

					var cnt = exists.Count;
					// An empty `exists` marks the first phase-1 call of this step, so only then is
					// the running total cleared.
					if(cnt == 0)
					{
						gesamtLeistung = 0;
					}

					for (int i = 0; i < this.feld.Count; i++)
					{
						var f = this.feld[i];
						if (!exists.Contains(i))
						{

							if (f._U.NewValueAvailable)
							{
								f.fieldVoltage = f._U.NewValue;
								// The factor applies all four loss parameters, not only cable
								// loss. With factors 1.0, 0.9923, 0.98 and a cable loss of 0.02 it
								// is 0.9923 * 0.98 * 0.98 = 0.953.
								f.fieldCurrent = f.GetFieldCurrent() * (1 - cableLosses);
								// Converts W·s to kWh: 600 V × 8 A = 4800 W over a 3600 s step
								// gives 4.8 kWh.
								f.E.NewValue = f.fieldVoltage * f.fieldCurrent * info.StepSize / 3.6E6;
								gesamtLeistung += f.fieldVoltage * f.fieldCurrent;
								//Energie über Straenge für jedes PVFeld ermitteln
								for (int x = 0; x < f.moduleStrings.Count(); x++)
								{
									// Accumulates the loss energy of each string; stringLosses holds
									// one value per string.
									f.Ever.Value = f.Ever.Value + f.stringLosses[x] *
															info.StepSize;
								}
								f._I.NewValue = f.fieldCurrent;
								exists.Add(i);
							}
						}
					}

					// No field reported a voltage in this call, so it stays in phase 1 and reports
					// Ok.
					if(exists.Count == cnt)
					{
						loop = 1;
						ret = SimulationStatus.Ok;
					}
					else
					{
						// Totals are published only after every field has contributed; `P` is in
						// kW and `E` in kWh.
						if(exists.Count == this.feld.Count)
						{
							exists.Clear();
							this.E.NewValue = gesamtLeistung * info.StepSize / 3.6E6;
							this.P.NewValue = gesamtLeistung / 1000;
							loop = 0;
							ret = SimulationStatus.AcceptedByAllPorts;
						}
						else
						{
							loop = 1;
							ret = SimulationStatus.ExternalIterationRequested;
						}
					}

					break;
			}
			return ret;
		}

		protected override void Initialise()
		{
			base.Initialise();

			foreach (var s in this.SubComponents)
			{
				var x = s;
				// Exact type comparison, so subclasses of these module types are not collected.
				if (x.GetType() == (typeof(RefPVModulPVSol)))
				{
					RefModule.Add((RefPVModulPVSol)x);
				}

				if (x.GetType() == (typeof(RefPVModul1D)))
				{
					RefModule.Add((RefPVModul1D)x);
				}

				if (x.GetType() == (typeof(RefPVModul2D)))
				{
					RefModule.Add((RefPVModul2D)x);
				}

				if (x.GetType() == (typeof(RefPVModulSandia)))
				{
					RefModule.Add((RefPVModulSandia)x);
				}
			}
			foreach (var s in this.SubComponents)
			{
				var x = s;
				if (x.GetType() == (typeof(PVFeld)))
				{
					var f = (PVFeld)x;
					// Creates one empty module list per `Straenge` entry; `stringLosses` gets one
					// slot per string.
					for (int i = 0; i < f.Straenge.Value; i++)
					{
						var l = new List<PVModul>();
						f.moduleStrings.Add(l);
					}
					f.stringLosses = new double[f.moduleStrings.Count];
					feld.Add(f);
				}
			}

			foreach (var s in this.SubComponents)
			{
				var x = s;
				if (x.GetType() == (typeof(PVModul)))
				{
					var mod = (PVModul)x;
					// When several reference modules share the same `Id`, the last one in
					// `RefModule` order is kept.
					foreach (var m in RefModule.Where(t => (t.Modul.Id.Value != null) && (t.Modul.Id.Value == mod.Ref.Value)))
					{
						mod.RefMod = m;
					}

					foreach (var f in this.feld.Where(a => !string.IsNullOrEmpty(a.Id.Value))
						.Where(t => t.Id.Value == mod.PVFeld.Value))
					{
						// `Strang` is 1-based; a value of 0 or above `Straenge` throws here.
						f.moduleStrings[mod.Strang.Value - 1].Add(mod);
					}
				}
			}

			foreach(var f in feld)
			{
				// Rated power is the sum of Impp × Umpp at STC over all modules, e.g. 20 modules
				// of 8 A × 30 V give 4800 W.
				double pn = 0;
				for (int i = 0; i < f.Straenge.Value; i++)
				{
					foreach(var mod in f.moduleStrings[i])
					{
						pn += mod.RefMod.Modul.ImppSTC.Value * mod.RefMod.Modul.UmppSTC.Value;
					}
				}
				f.ratedPower = pn;
			}

			// Manufacturer, diode and soiling parameters are the factors that remain (1 = no loss, as
			// the plant builders give them); the cable parameter is the fraction lost. Together they
			// give one loss fraction, stored in cableLosses.
			double verlust = 1 - Ver_Dioden.Value *
							Ver_Herstellerangaben.Value *
							Ver_Verschmutzung.Value *
							(1 - Ver_Kabel_Gesamt.Value);
			this.cableLosses = verlust;

			foreach (var mod in RefModule)
			{
				// Reference modules are initialised only after all fields and modules have been
				// linked.
				mod.Initialise(info);
			}

		}
	}
}
