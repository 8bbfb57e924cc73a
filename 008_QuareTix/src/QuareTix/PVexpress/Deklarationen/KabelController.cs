/*
 * Computes cable losses and conductor cross-sections for the AC and DC sides of a PV system. Most
 * per-cable methods read the cable held in AktKabel and the MPP cable in AktMppKabel, so callers
 * set these first. Gesamtverlust and VerlustDcSeite walk their lists by reassigning these
 * properties and then restore the previous values. AC results depend on the whole DC side:
 * GetVerlustPAC uses GetAcStrom, which uses LeistungAnAc, which subtracts VerlustDcSeite over all
 * MPP cables of AktKabel.
 */
using System;
using System.Collections.Generic;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Common;
using QuareTix.Simulation.Math;

namespace QuareTix.PVexpress.Deklarationen
{
	public class KabelController
    {
		/// <summary>
		/// Divisor applied with the cross-section in every resistance and loss formula, giving
		/// resistance as length / (cross-section × 56).
		/// </summary>
		private const int _fmZuKupfer = 56;
		private KabelToCalculate _kabeldaten;
		private EinKabelToCalculate _AktKabel;
		private EinStringKabelToCalculate _AktMppKabel;

		public KabelController(KabelToCalculate aData)
        {
			Kabeldaten = aData;
			// Requires at least one cable entry; AktMppKabel stays unset until a caller assigns
			// it.
			AktKabel = Kabeldaten.ErweiterungDerKabel[0];
		}

		public EinKabelToCalculate AktKabel
        {
			get { return _AktKabel; }
			set { _AktKabel = value; }
		}

		public EinStringKabelToCalculate AktMppKabel
        {
			get { return _AktMppKabel; }
			set { _AktMppKabel = value; }
		}

		public double FormPercentToGesamtverlust
        {
			// Turns the fraction stored in the model back into watts: 0.02 with a generator power
			// of 10 (× 1E3 = 10000) gives 200.
			get { return _kabeldaten.Model.Gesamtverlust.Value * (_kabeldaten.Generatorleistung * 1E3); }
		}

		public string GesamtVerlustLeistungText
        {
			get { return string.Format(StringTable.StringTable.GetString2(110), Math.Round(Gesamtverlust, 2)); }
		}

		public string GesamtVerlustProText
        {
			get { return string.Format(StringTable.StringTable.GetString2(130), Math.Round(ProzentGesamtverlust * 100, 2)); }
		}

		public double Gesamtverlust
        {
			get
            {
				var result = default(double);
				// In total-loss mode the stored fraction is used; otherwise each cable's losses
				// are summed, weighted by its Haeufigkeit.
				if (_kabeldaten.Model.IsGesamtverlust)
                {
					result = FormPercentToGesamtverlust;
				}
                else
                {
					var kabelWsp = AktKabel;
					var verlust = 0.0;
					foreach (EinKabelToCalculate kabel in Kabeldaten.ErweiterungDerKabel)
                    {
						AktKabel = kabel;
						verlust = (verlust + (VerlustProWr() * AktKabel.Haeufigkeit));
					}

					AktKabel = kabelWsp;
					result = verlust;
				}

				return result;
			}
		}

		/// <summary>
		/// Totals cable length per cross-section for AC, DC and string cables, each multiplied by
		/// the inverter count; equal cross-sections are merged, so two 4.0 entries of 10 and 5 with
		/// a count of 2 give 30.
		/// </summary>
		public SortedDictionary<double, double> KabelUebersicht
        {
			get
            {
				var result = new SortedDictionary<double, double>();
				foreach (var kabel in Kabeldaten.Model.Kabelliste)
                {
					AddToDictionary(result, kabel.QuerschnittAc.Value, (kabel.KabellaengeAc.Value * kabel.Wechselrichter.Haeufigkeit));
					foreach (var mppKabel in kabel.MppKabelListe)
                    {
						AddToDictionary(result, mppKabel.QuerschnittDc.Value, (mppKabel.KabellaengeDc.Value * kabel.Wechselrichter.Haeufigkeit));
						AddToDictionary(result, mppKabel.QuerschnittString.Value, (mppKabel.GesamtlaengeUeberAlleStrings * kabel.Wechselrichter.Haeufigkeit));
					}
				}

				return result;
			}
		}

		public double LeistungAnAc
        {
			// DC power left after DC and string losses, divided by Verschiebefaktor and capped at
			// the inverter's nominal AC power in watts.
			get { return Math.Min((((AktKabel.Generatorleistung * 1E3) - VerlustDcSeite()) / Kabeldaten.Verschiebefaktor), (AktKabel.NennleistungAcinW)); }
		}

		public double ProzentGesamtverlust
        {
			get
            {
				var eta_verlust = (Gesamtverlust / (Kabeldaten.Generatorleistung * 1E3));
				// Reading this property writes the fraction back into the model, where
				// FormPercentToGesamtverlust reads it.
				Kabeldaten.Model.Gesamtverlust.Value = eta_verlust;
				var result = eta_verlust;
				return result;
			}
		}

		private KabelToCalculate Kabeldaten
        {
			get { return _kabeldaten; }
			set { _kabeldaten = value; }
		}

		/// <summary>
		/// Generatorleistung für die angegebene Anzahl Module im MPP
		/// </summary>
		/// <param name="anzahl"></param>
		/// <returns>Generatorleistung</returns>
		public double CalcGeneratorleistungInW(int anzahl)
        {
			// Ten modules at 0.3 give 3000 after the × 1E3 scaling, rounded to two decimals.
			return Math.Round((anzahl * AktMppKabel.Nennleistung * 1E3), 2);
		}

		public double GetAcStrom()
        {
			var a_wec = -GetWiderstandAc();
			var b_wec = -Kabeldaten.Model.NetzSpannung.Value;
			var c_wec = (LeistungAnAc / AktKabel.AnzahlEinspeisephasen);
			// Solves −R·I² − U·I + P = 0, that is U·I + I²·R = P per phase; the root taken equals
			// (√(U² + 4RP) − U)/(2R), the positive one. With R 0.1, U 230 and P 2300: (231.99 −
			// 230)/0.2 ≈ 9.96. A zero AC length makes R zero and the result NaN, which
			// GetVerlustPAC avoids by checking the length first.
			var result = ((-b_wec - Math.Sqrt(Math.Pow(b_wec, 2) - (4 * a_wec * c_wec))) / (2 * a_wec));
			return result;
		}

		public double GetAcStrom2()
        {
			// Same per-phase current without cable resistance: 2300 / 230 = 10.
			var PacEinspeisephase = (LeistungAnAc / AktKabel.AnzahlEinspeisephasen);
			var result = (PacEinspeisephase / Kabeldaten.Model.NetzSpannung.Value);
			return result;
		}

		public double GetLeitungsQuerschnittAc()
        {
			var fak_wec = 2.0;
			if (AktKabel.AnzahlEinspeisephasen > 1)
            {
				fak_wec = 1.0;
			}

			// Cross-section at which fak·L·I/(A·56) equals one hundredth of the grid voltage; the
			// factor is 2 for a single feed-in phase and 1 otherwise.
			var result = (((fak_wec * AktKabel.Model.KabellaengeAc.Value) * GetAcStrom()) / ((0.01 * Kabeldaten.Model.NetzSpannung.Value) * _fmZuKupfer));
			return result;
		}

		public double GetLeitungsQuerschnittDc()
        {
			// Cross-section at which the DC loss L·I²/(A·56), with I = MPP current × strings,
			// equals one hundredth of the module power left after string losses.
			var result = (AktMppKabel.Model.KabellaengeDc.Value * Math.Pow(AktMppKabel.StromImMpp * AktMppKabel.Model.MppTracker.Strings, 2)) / ((0.01 * (CalcGeneratorleistungInW(AktMppKabel.Model.ModuleAmMpp) - GetVerlustPStrang())) * _fmZuKupfer);
			return result;
		}

		public double GetLeitungsQuerschnittStrang()
        {
			// Same approach for one string, using the MPP current and the string voltage (MPP
			// voltage × modules in series).
			var result = (AktMppKabel.Model.KabellaengeString.Value * AktMppKabel.StromImMpp) / ((0.01 * AktMppKabel.SpannungImMpp * AktMppKabel.Model.MppTracker.NumberInSeries) * 56d);
			return result;
		}

		public double GetLeitungsVerlustAc()
        {
			var result = (GetVerlustPAC() / (AktKabel.Generatorleistung * 1E3));
			return result;
		}

		public string GetLeitungsVerlustAcText()
        {
			return string.Format(StringTable.StringTable.GetString2(144), Math.Round((GetLeitungsVerlustAc() * 100), 2));
		}

		public double GetLeitungsVerlustDc()
        {
			var result = GetVerlustPdc() / CalcGeneratorleistungInW(AktMppKabel.Model.ModuleAmMpp);
			return result;
		}

		public string GetLeitungsVerlustDcText()
        {
			return string.Format(StringTable.StringTable.GetString2(158), Math.Round((GetLeitungsVerlustDc() * 100), 2));
		}

		public double GetLeitungsVerlustStrang()
        {
			var result = GetVerlustPStrang() / CalcGeneratorleistungInW(AktMppKabel.Model.ModuleAmMpp);
			return result;
		}

		public string GetLeitungsVerlustStrangText()
        {
			return string.Format(StringTable.StringTable.GetString2(172), Math.Round((GetLeitungsVerlustStrang() * 100), 2));
		}

		public double GetVerlustPAC()
        {
			var result = 0.0;
			if (!(AktKabel.Model.KabellaengeAc.Value == 0.0))
            {
				// Factor 2 for a single feed-in phase and 3 otherwise; the loss is capped at
				// LeistungAnAc.
				int fak_wec; if (AktKabel.AnzahlEinspeisephasen <= 1) { fak_wec = 2;} else { fak_wec = 3;}
                var pvac_kab_wec = ((((fak_wec * AktKabel.Model.KabellaengeAc.Value) * Math.Pow(GetAcStrom(), 2))) / (AktKabel.Model.QuerschnittAc.Value * _fmZuKupfer));
				result = Math.Min(pvac_kab_wec, LeistungAnAc);
			}

			return result;
		}

		public double GetVerlustPdc()
        {
			var result = (((AktMppKabel.Model.KabellaengeDc.Value * Math.Pow(GetDcStrom(), 2))) / (AktMppKabel.Model.QuerschnittDc.Value * _fmZuKupfer));
			// Capped at the DC power available after string losses.
			return Math.Min(result, GetDcLeistung());
		}

		public double GetVerlustPStrang()
        {
			var result = (((AktMppKabel.Model.KabellaengeString.Value * AktMppKabel.Model.MppTracker.Strings) * Math.Pow(AktMppKabel.StromImMpp, 2)) / (AktMppKabel.Model.QuerschnittString.Value * _fmZuKupfer));
			// Covers all strings of the tracker and is capped at the module power.
			return Math.Min(result, CalcGeneratorleistungInW(AktMppKabel.Model.ModuleAmMpp));
		}

		public string GetVerlustWrText()
        {
			return string.Format(StringTable.StringTable.GetString2(186), Math.Round(ProzentVerlustProWr() * 100, 2), Math.Round(VerlustProWr(), 2));
		}

		public double GetWiderstandAc()
        {
			var result = (AktKabel.Model.KabellaengeAc.Value / (AktKabel.Model.QuerschnittAc.Value * _fmZuKupfer));
			return result;
		}

		public double ProzentVerlustProWr()
        {
			var result = (VerlustProWr() / (AktKabel.Generatorleistung * 1E3));
			return result;
		}

		public double VerlustDcSeite()
        {
			var kabelWsp = AktMppKabel;
			var verlust = 0.0;
			// Adds the DC and string losses of each MPP cable of AktKabel, then restores
			// AktMppKabel so the caller's selection is unchanged.
			foreach (EinStringKabelToCalculate mppKabel in AktKabel.ErweiterungDerStringKabel)
            {
				AktMppKabel = mppKabel;
				verlust = (verlust + GetVerlustPdc());
				verlust = (verlust + GetVerlustPStrang());
			}

			AktMppKabel = kabelWsp;
			var result = verlust;
			return result;

		}

		public double VerlustProWr()
        {
			var result = (GetVerlustPAC() + VerlustDcSeite());
			return result;
		}

		private void AddToDictionary(IDictionary<double, double> aDict, double b, double c)
        {
			if (aDict.ContainsKey(b))
            {
				aDict[b] = (aDict[b] + c);
			}
			else
            {
				aDict.Add(b, c);
			}
		}

		private double GetDcStrom()
        {
			// Divides the DC power by the string voltage (MPP voltage × modules in series) to get
			// the current.
			var mppStrom = AktMppKabel.SpannungImMpp * AktMppKabel.Model.MppTracker.NumberInSeries;
			var result = GetDcLeistung() / mppStrom;
			return result;
		}

		private double GetDcLeistung()
        {
			var result = (CalcGeneratorleistungInW(AktMppKabel.Model.ModuleAmMpp) - GetVerlustPStrang());
			return result;
		}
	}
}
