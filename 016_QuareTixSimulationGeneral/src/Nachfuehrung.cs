using System;
using QuareTix.Simulation;

namespace QuareTix.SimulationGeneral
{
    /// <summary>
    /// Nachführung eines Kollektors (Moduls): gibt Aufstellwinkel und Azimut des Kollektors aus.
    /// Festgestellt (ohne Nachführung) sind es die festen Winkel; die Sonnenwinkel liegen an, werden
    /// dafür aber nicht gebraucht.
    /// </summary>
    public class Nachfuehrung : Component
    {
        /// <summary>
        /// Art der Nachführung ("Festgestellt").
        /// </summary>
        public Parameter<string> artNachfuehrung;
        /// <summary>
        /// Fester Aufstellwinkel (Neigung) in rad.
        /// </summary>
        public Parameter<double> festerAufstellWinkel;
        /// <summary>
        /// Fester Azimut in rad (Süden = 0, wie ihn EinstrahlungGeneigteFlaeche_Himmelsfaktor erwartet).
        /// </summary>
        public Parameter<double> festerAzimut;

        public Port<double> hoehenWinkelSonneIn;
        public Port<double> azimutSonneIn;
        public Port<double> aufstellWinkelKollektorOut;
        public Port<double> azimutKollektorOut;

        public Nachfuehrung(string name, SimulationInfo info)
            : base(name, info)
        {
            artNachfuehrung = new Parameter<string>(this, "ArtNachfuehrung", IndikatorString.Instance);
            festerAufstellWinkel = new Parameter<double>(this, "Aufstellwinkel", AngleContext.Instance);
            festerAzimut = new Parameter<double>(this, "Azimut", AngleContext.Instance);

            hoehenWinkelSonneIn = new Port<double>(this, "hoehenWinkelSonneIn", info, AngleContext.Instance, PortClassification.Input);
            azimutSonneIn = new Port<double>(this, "azimutSonneIn", info, AngleContext.Instance, PortClassification.Input);
            aufstellWinkelKollektorOut = new Port<double>(this, "aufstellWinkelKollektorOut", info, AngleContext.Instance, PortClassification.Output);
            azimutKollektorOut = new Port<double>(this, "azimutKollektorOut", info, AngleContext.Instance, PortClassification.Output);
        }

        protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
        {
            aufstellWinkelKollektorOut.NewValue = festerAufstellWinkel.Value;
            azimutKollektorOut.NewValue = festerAzimut.Value;
            return SimulationStatus.Successful;
        }
    }
}
