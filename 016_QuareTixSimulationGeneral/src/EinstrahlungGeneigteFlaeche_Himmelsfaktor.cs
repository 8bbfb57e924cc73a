using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
	/// <summary>
	/// Berechnung der Einstrahlung auf eine beliebig geneigte Fläche.
	/// </summary>
	public class EinstrahlungGeneigteFlaeche_Himmelsfaktor : Component
	{
		/// <summary>
		/// Albedo
		/// </summary>
		public ParameterArray<double> albedo; //Untergrundreflexion je Monat

		/// <summary>
		/// Eingang, Aufstellwinkel des Kollektors.
		/// </summary>
		public Port<double> aufstellwinkelKollektorIn;
		/// <summary>
		/// Eingang, Azimutwinkel des Kollektors.
		/// </summary>
		public Port<double> azimutKollektorIn;
		/// <summary>
		/// Eingang, Höhenwinkel der Sonne.
		/// </summary>
		public Port<double> hoehenWinkelSonneIn;
		/// <summary>
		/// Eingang, Azimutwinkel der Sonne.
		/// </summary>
		public Port<double> azimutSonneIn;
		/// <summary>
		/// Eingang, extraterrestrische Einstrahlung.
		/// </summary>
		public AveragePort einstrahlungExtrateristischIn;
		/// <summary>
		/// Eingang, Diffuse Horizontalstrahlung.
		/// </summary>
		public AveragePort einstrahlungDiffusHorizontalIn;
		/// <summary>
		/// Eingang, Direkte Horizontalstrahlung.
		/// </summary>
		public AveragePort einstrahlungDirektHorizontalIn;
		/// <summary>
		/// Ausgang, Umrechnung Anisotropstrahlung.
		/// </summary>
		public AveragePort einstrahlungAnisotropOut;
		/// <summary>
		/// Ausgang, Umgerechnete Isotropstrahlung.
		/// </summary>
		public AveragePort einstrahlungIsotropOut;
		/// <summary>
		/// Ausgang, Allgemeine Einstrahlung.
		/// </summary>
		public AveragePort einstrahlungBruttoOut;  //einfach nur die Summe aus den Vorherigen
		/// <summary>
		/// Cosinus des Einstrahlungswinkels
		/// </summary>
		public AveragePort cosEinfallsWinkelOut;
		/// <summary>
		/// Ausgang, Strahlungsenergie auf die geneigte Fläche im Zeitschritt.
		/// </summary>
		public SumPort strahlungsEnergieBruttoOut;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="name">Name des Bausteins</param>
		/// <param name="info">Simulationsinfo.</param>
		public EinstrahlungGeneigteFlaeche_Himmelsfaktor(string name, SimulationInfo info)
			: base(name, info)
		{
			albedo = new ParameterArray<double>(this, "Albedo");
			aufstellwinkelKollektorIn = new Port<double>(this, "SchraegAufstellungsWinkelIn", info, AngleContext.Instance, PortClassification.Input);
			azimutKollektorIn = new Port<double>(this, "KollektorAzimut_Uebernommen", info, AngleContext.Instance, PortClassification.Input);
			hoehenWinkelSonneIn = new Port<double>(this, "hoehenWinkelSonneIn", info, AngleContext.Instance, PortClassification.Input);
			azimutSonneIn = new Port<double>(this, "azimutSonneIn", info, AngleContext.Instance, PortClassification.Input);
			einstrahlungExtrateristischIn = new AveragePort(this, "einstrahlungExtrateristrischIn", info, RadiationContext.Instance, PortClassification.Input);
			einstrahlungDirektHorizontalIn = new AveragePort(this, "einstrahlungDirektHorizontalIn", info, RadiationContext.Instance, PortClassification.Input);
			einstrahlungDiffusHorizontalIn = new AveragePort(this, "einstrahlungDiffusHorizontalIn", info, RadiationContext.Instance, PortClassification.Input);

			// Ausgänge
			einstrahlungIsotropOut = new AveragePort(this, "EinStrahlungIsotropOut", info,RadiationContext.Instance,  PortClassification.Output);
			einstrahlungAnisotropOut = new AveragePort(this, "EinStrahlungAnisotropOut", info, RadiationContext.Instance, PortClassification.Output);
			einstrahlungBruttoOut = new AveragePort(this, "EinStrahlungBruttoOut", info, RadiationContext.Instance, PortClassification.Output);
			cosEinfallsWinkelOut = new AveragePort(this, "CosEinfallsWinkel", info, AngleContext.Instance, PortClassification.Output);
			strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, RadiationEnergyContext.Instance, PortClassification.Output);
		}

		protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
		{
			if (!azimutSonneIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !einstrahlungExtrateristischIn.NewValueAvailable || !einstrahlungDiffusHorizontalIn.NewValueAvailable || !einstrahlungDirektHorizontalIn.NewValueAvailable || !aufstellwinkelKollektorIn.NewValueAvailable || !azimutKollektorIn.NewValueAvailable)
				return SimulationStatus.Wait;

			double dAzimutWinkelSonne = azimutSonneIn.NewValue;
			double dHoehenWinkelSonne = hoehenWinkelSonneIn.NewValue;
			double dEinstrahlungEx = einstrahlungExtrateristischIn.NewValue;
			double dEinstrahlungDif = einstrahlungDiffusHorizontalIn.NewValue;
			double dEinstrahlungDir = einstrahlungDirektHorizontalIn.NewValue;
			double dAufstellwinkelKollektor = aufstellwinkelKollektorIn.NewValue;
			double dAzimutKollektor = azimutKollektorIn.NewValue;

			// quick-escape if the sum of horizontal irradiances == 0
			if ((dEinstrahlungDif == 0) && (dEinstrahlungDir == 0))
			{
				einstrahlungAnisotropOut.NewValue = 0;
				einstrahlungIsotropOut.NewValue = 0;
				einstrahlungBruttoOut.NewValue = 0;
				strahlungsEnergieBruttoOut.NewValue = 0;
				cosEinfallsWinkelOut.NewValue = 1;
				return SimulationStatus.Converged;
			}
			
			// Einfallswinkel der Sonnenstrahlen

			double dCosEinfallsWinkel = -1 * Math.Cos(dHoehenWinkelSonne) * Math.Sin(dAufstellwinkelKollektor) * Math.Cos(dAzimutWinkelSonne - dAzimutKollektor) + Math.Sin(dHoehenWinkelSonne) * Math.Cos(dAufstellwinkelKollektor);
			cosEinfallsWinkelOut.NewValue = dCosEinfallsWinkel;

			double dRb; // Verhältnis der Direktstrahlung auf die geneigte Fläche zur Direktstrahlung auf die horizontale Fläche

			// Division durch 0 verhindern, bzw. künstlich aufweiten
			if (dCosEinfallsWinkel < 0.01)
				dRb = 0;
			else
				if (dHoehenWinkelSonne != 0)
					dRb = dCosEinfallsWinkel / Math.Sin(dHoehenWinkelSonne);
				else
					dRb = 0;

			// Anisotropieindex
			double dRd;
			if (dHoehenWinkelSonne != 0)
				dRd = dEinstrahlungDir / (dEinstrahlungEx * Math.Sin(dHoehenWinkelSonne));
			else
				dRd = 0;

			double dFac = Math.Sin(dAufstellwinkelKollektor / 2);
			// Horizon-brightening factor. It is 1 for a horizontal collector or when there is no
			// direct beam, and it grows with the direct share.
			double dF = 1 + (Math.Pow(dFac, 3) * Math.Sqrt(dEinstrahlungDir / (dEinstrahlungDif + dEinstrahlungDir)));
			// Isotropic sky part, with the circumsolar share dRd taken out, times the view factor
			// (1+cos β)/2.
			double dUmrIsotropDif_IL = dEinstrahlungDif * ((1 - dRd) * (1 + Math.Cos(dAufstellwinkelKollektor)) / 2) * dF;
			double dAufloeserT = info.SimulationTime + info.StepSize / 2;
			// Albedo is indexed by the month at the step midpoint. MonthOfYear is 1-based, so the
			// array needs 12 entries.
			double aufloeserE = albedo[info.MonthOfYear(dAufloeserT)-1];
			// vom Boden reflektierte Strahlung
			double dUmrReflektion = (dEinstrahlungDif + dEinstrahlungDir) * aufloeserE * (1 - Math.Cos(dAufstellwinkelKollektor)) / 2;
			double dUmrAnisotropDirekt_IL = dEinstrahlungDir * dRb;
			// zirkumsolarer Anteil der Diffusstrahlung
			double dUmrZirkumsolarDif_IL = dEinstrahlungDif * dRd * dRb;

			double dAnisotrop = dUmrAnisotropDirekt_IL + dUmrZirkumsolarDif_IL;
			double dIsotrop = dUmrIsotropDif_IL + dUmrReflektion;
			einstrahlungAnisotropOut.NewValue = dAnisotrop;
			einstrahlungIsotropOut.NewValue = dIsotrop;
			einstrahlungBruttoOut.NewValue = dAnisotrop + dIsotrop;
			strahlungsEnergieBruttoOut.NewValue = (dAnisotrop + dIsotrop) * info.StepSize;
			return SimulationStatus.Converged;
		}
	}
}
