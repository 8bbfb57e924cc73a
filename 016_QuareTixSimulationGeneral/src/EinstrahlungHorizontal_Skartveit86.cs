using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
	/// <summary>
	/// Dieser Baustein berechnet aus gemessenen Einstrahlungswerten der globalen Horizontalstrahlung den Anteil der Direktstrahlung und den
	/// Anteil der Diffusstrahlung nach einem Verfahren von Skartveit 1986.
	/// 
	/// Über den Parameter "VerlusteSpektrumsAbweichung" wird die Einstrahlung um einen Anteil für die Abweichung der Spektrumverteilung gemindert.
	/// 
	/// Ausgangsgrößen des Bausteins sind die Diffusstrahlung, die Direktstrahlung, die Gesamteinstrahlung und die Strahlungsenergie im Zeitschritt.
	/// </summary>
	///<reference>
	/// Skartveit, A.; Olseth, J.A.; The probability density and autocorrelation of short-term global and beam irradiance. Solar Energy Vol. 36, No. 6, pp. 521-526 (1986) 
	///</reference>
	public class EinstrahlungHorizontal_Skartveit86 : Component
	{
		/// <summary>
		/// Anteil der Einstrahlung, der durch die Abweichung der Spektrumverteilung verloren geht (0 bis 1).
		/// Der Parameter wirkt auf die Gesamteinstrahlung. Ein größerer Parameterwert bedeutet mehr Einstrahlungsverlust.
		/// </summary>
		public Parameter<double> verlusteSpektrumsAbweichung;
		/// <summary>
		/// Eingang, globale horizontale Einstrahlung
		/// </summary>
		public AveragePort einstrahlungIn;
		/// <summary>
		/// Eingang, extraterrestrische Einstrahlung.
		/// </summary>
		public AveragePort einstrahlungExtrateristrischIn;        // extraterrestrische Einstrahlung
		/// <summary>
		/// Eingang, Höhenwinkel Sonne.
		/// </summary>
		public AveragePort hoehenWinkelSonneIn;
		/// <summary>
		/// Eingang, Azimutwinkel der Sonne.
		/// </summary>
		public AveragePort azimutSonneIn;
		/// <summary>
		/// Ausgang, Diffusstrahlung.
		/// </summary>
		public AveragePort einstrahlungDiffusOut;
		/// <summary>
		/// Ausgang, Direktstrahlung.
		/// </summary>
		public AveragePort einstrahlungDirektOut;
		/// <summary>
		/// Ausgang, Gesamteinstrahlung.
		/// </summary>
		public AveragePort einstrahlungOut;
		/// <summary>
		/// Ausgang, Strahlungsenergie im Zeitschritt.
		/// </summary>
		public SumPort strahlungsEnergieOut;


		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="name">Name des Bausteins</param>
		/// <param name="info">SimulationInfo</param>
		public EinstrahlungHorizontal_Skartveit86(string name, SimulationInfo info)
			: base(name, info)
		{
			verlusteSpektrumsAbweichung = new Parameter<double>(this, "VerlusteSpektrumsAbweichung", Faktor0bis1.Instance);
			einstrahlungIn = new AveragePort(this, "EinstrahlungIn", info, RadiationContext.Instance, PortClassification.Input);
			einstrahlungExtrateristrischIn = new AveragePort(this, "EinstrahlungExtrateristische", info, RadiationContext.Instance, PortClassification.Input);
			hoehenWinkelSonneIn = new AveragePort(this, "HoehenWinkelSonne", info, AngleContext.Instance, PortClassification.Input);
			azimutSonneIn = new AveragePort(this, "AzimutWinkelSonne", info, AngleContext.Instance, PortClassification.Input);

			einstrahlungDirektOut = new AveragePort(this, "EinstrahlungDirektOut", info, RadiationContext.Instance, PortClassification.Output);
			einstrahlungDiffusOut = new AveragePort(this, "EinstrahlungDiffusOut", info, RadiationContext.Instance, PortClassification.Output);
			einstrahlungOut = new AveragePort(this, "EinstrahlungOut", info, RadiationContext.Instance,PortClassification.Output);

			strahlungsEnergieOut = new SumPort(this, "StrahlungsEnergieOut", info, RadiationEnergyContext.Instance, PortClassification.Output);
		}

		protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
		{
			if (!einstrahlungIn.NewValueAvailable || !einstrahlungExtrateristrischIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !azimutSonneIn.NewValueAvailable)
				return SimulationStatus.Wait;

			double dEinstrahlung = einstrahlungIn.NewValue;
			double dEinstrahlungEx = einstrahlungExtrateristrischIn.NewValue;
			double dHoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
			double dAzimutWinkelSonne = azimutSonneIn.NewValue;
			double dEinstrahlungBlue;        // Direktstrahlung
			double dEinstrahlungRed;         // Diffusstrahlung

			// Ist die Sonne untergegangen, so ist es Nacht.

			double dSinAlphaS = Math.Sin(dHoehenWinkelSonne);
			// Below sin(height) of -0.05 all outputs are zero. Between -0.05 and 0.08 all
			// irradiance counts as diffuse.
			if (dSinAlphaS < -0.05)
			{
				einstrahlungDiffusOut.NewValue = 0;
				einstrahlungDirektOut.NewValue = 0;
				einstrahlungOut.NewValue = 0;

				strahlungsEnergieOut.NewValue = 0;
				return SimulationStatus.Converged;
			}

			// Anteil an diffuser Strahlung
			if (dSinAlphaS < 0.08)
				dEinstrahlungRed = dEinstrahlung;            // Steht die Sonne nur sehr gering über dem Horizont, so ist die gesamte Einstrahlung diffus
			else
				dEinstrahlungRed = schnittstelleSkartveit86(dSinAlphaS, ref dEinstrahlung, dEinstrahlungEx);

			// The spectral loss scales total and diffuse alike, so the direct part is scaled the
			// same way.
			dEinstrahlung = dEinstrahlung * (1.0 - verlusteSpektrumsAbweichung.Value);
			dEinstrahlungRed = dEinstrahlungRed * (1.0 - verlusteSpektrumsAbweichung.Value);

			// The direct part is the remainder and stays non-negative because the diffuse part
			// never exceeds the total.
			dEinstrahlungBlue = dEinstrahlung - dEinstrahlungRed;

			einstrahlungDiffusOut.NewValue = dEinstrahlungRed;     // Diffusstrahlung
			einstrahlungDirektOut.NewValue = dEinstrahlungBlue;    // Direktstrahlung
			einstrahlungOut.NewValue = dEinstrahlung;              // allgemein

			// Energy in the step is mean power times step length.
			strahlungsEnergieOut.NewValue = dEinstrahlung * info.StepSize;
			return SimulationStatus.Converged;
		}

		/// <summary>
		/// Returns the diffuse part and may lower dEinstrahlung through ref, capping it at the
		/// horizontal extraterrestrial value so that kt stays at or below 1.
		/// </summary>
		private double schnittstelleSkartveit86(double dSinAlphaS, ref double dEinstrahlung, double dEinstrahlungEx)
		{
			double dResultatEinstrahlung;

			double dGGmLeff = dEinstrahlungEx * dSinAlphaS;       // extraterrestrische Einstrahlung auf eine horizontale Ebene projiziert
			if (dEinstrahlung > dGGmLeff)
				dEinstrahlung = dGGmLeff;
			// dGGmLeff is positive here, because this is called only for sin(height) of at least
			// 0.08 and a positive extraterrestrial value.
			double dKt = dEinstrahlung / dGGmLeff;          // Bestimmung des Klarheitsindex

			double dKmin = 0.2;
			// The height angle is converted to degrees for the exponential. For example, at 30°
			// dKmax = 0.87 − 0.56·e^−1.8 ≈ 0.78.
			double dKmax = 0.87 - 0.56 * Math.Exp(-0.06 * Math.Asin(dSinAlphaS) * 180.0 / Math.PI);
			double dFC_Max = 1.09;
			double dA = 0.15 + 0.43 * Math.Exp(-0.06 * Math.Asin(dSinAlphaS) * 180.0 / Math.PI);
			double d0LOW = 0.27;
			double dAX = 0.0;
			double dX;

			double dGdusTMP;

			// At a low clearness index, 0.2 or less, all irradiance is diffuse.
			if (dKt <= dKmin)
				dResultatEinstrahlung = dEinstrahlung;
			else if (dKt <= dFC_Max * dKmax)
			{
				dX = NormierterKlarheitsindex(dKt, dKmin, dKmax);
				dGdusTMP = DiffusAnteil(dX, d0LOW, dAX, dA);
				dResultatEinstrahlung = dEinstrahlung * dGdusTMP;
			}
			else
			{
				// Above 1.09·kmax the diffuse share is frozen at the bound, and the excess counts
				// as direct.
				dX = NormierterKlarheitsindex(dFC_Max * dKmax, dKmin, dKmax);
				dGdusTMP = DiffusAnteil(dX, d0LOW, dAX, dA);
				dResultatEinstrahlung = dEinstrahlung * (1.0 - dFC_Max * dKmax * (1.0 - dGdusTMP) / dKt);
			}
			// Clamps the diffuse part to zero when the high-kt branch would make it negative.
			if (dResultatEinstrahlung < 0.0)
				dResultatEinstrahlung = 0.0;

			return dResultatEinstrahlung;
		}

		private double NormierterKlarheitsindex(double dKt, double dKmin, double dKmax)
		{
			// Maps kt onto 0..1 with a sine ramp. kmin gives 0, kmax gives 1, and the midpoint
			// gives 0.5.
			return 0.5 * (1.0 + Math.Sin(Math.PI * ((dKt - dKmin) / (dKmax - dKmin) - 0.5)));
		}

		private double DiffusAnteil(double dX, double dFaktorWurzel, double dFaktorLinear, double dD)
		{
			// Diffuse fraction: 1 at x = 0 and dD at x = 1. The root, linear and square weights
			// sum to 1.
			return 1.0 - (1.0 - dD) * (dFaktorWurzel * Math.Sqrt(dX) + dFaktorLinear * dX + (1.0 - dFaktorWurzel - dFaktorLinear) * dX * dX);
		}
		protected override void Initialise()
		{
			base.Initialise();
			// Clamps the loss to 0..1 so that the scaling factor 1 − loss stays between 0 and 1.
			if (verlusteSpektrumsAbweichung.Value > 1.0)
				verlusteSpektrumsAbweichung.SetValueFromString("1");
			if (verlusteSpektrumsAbweichung.Value < 0.0)
				verlusteSpektrumsAbweichung.SetValueFromString("0");
		}
	}
}
