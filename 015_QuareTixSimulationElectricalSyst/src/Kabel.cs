using System;

using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// <para>
    /// Kabel: ist in der Lage den Spannungsfall auf den Leitungen bzw. den Stromfluss mit
    /// der anschließenden Leistungsdifferenz zu berechnen. Beim Einschalten des
    /// Kabels wird von einer Differenzspannung zwischen den zwei Endköpfen von
    /// Ub_start ausgegangen. Als Stretch kann ein spezifischer Widerstand pro Länge eingegeben werden.
    /// </para>
    /// </summary>
    /// <input name="InUa">Spannung vom Energiesender</input>
    /// <input name="InIb">Strombedarf vom Energieempfänger</input>
    /// <input name="Trigger">Signal zum auslösen</input>
    /// <parameter name="Rs">Stretch des Kabels (Widerstand pro Länge in Ohm/Meter)</parameter>
    /// <parameter name="Ub_start">Differenzspannung beim Einschalten (in Volt)</parameter>
    /// <output name="OutUb">Ausgang des iterierte Differenz-Spannung der Kabel (in Volt)</output>
    /// <output name="OutIa">Ausgang des iterierte Kabelnennstrom nach der Leistungsänderung (in Ampere)</output>
    /// <diagram name="Kabel.dsd">Knoten ist als Summenknoten für Spannungen und Ströme zu sehen</diagram>
    public class Kabel : Component
    {
        /// <summary>
        /// Differenzspannung des Kabels
        /// </summary>
        private double Ub = 0;
        /// <summary>
        /// Stromstärke des Kabels
        /// </summary>
        private double Ia = 0;

        /// <summary>
        /// Ausgang iterierte Spannung des Kabels
        /// </summary>
        private double iterUOut = 0;
        /// <summary>
        /// Ausgang iterierte Stromstärke des Kabels
        /// </summary>
        private double iterIOut = 0;

        /// <summary>
        /// Iteration Differenzspannung
        /// </summary>
        private double iterUOut_Temp = 0;

        /// <summary>
        /// Wert der Iterationsgenauigkeit
        /// </summary>
        private double puffer = 1e-4;

        /// <summary>
        /// Stretch des Kabels (Widerstand pro Länge (Ohm/Meter))
        /// </summary>
        public Parameter<Double> Rs;

        /// <summary>
        /// Differenzspannung beim Einschalten
        /// </summary>
        public Parameter<Double> Ub_start;

        /// <summary>
        /// Eingang der Spannung vom Sender
        /// </summary>
        public Port<Double> InUa;

        /// <summary>
        /// Eingang des Stromes des Empfängers
        /// </summary>
        public Port<Double> InIb;

        /// <summary>
        /// Ausgang des Spannungsbedarfs (bzw. Spannungsabfall auf dem Kabel) des Kabels
        /// auf die Quelle (Sender)
        /// </summary>
        public IterationPort OutUb;

        /// <summary>
        /// Ausgang des Stromflusses des Kabels an den Absorber (Empfänger)
        /// </summary>
        public IterationPort OutIa;

        /// <summary>
        /// Trigger
        /// </summary>
        public Port<Double> Trigger;

        /// <summary>
        /// Kabel-Konstruktor
        /// </summary>
        /// <param name="name">Name des Kabels</param>
        /// <param name="info">Simulationsinformationen</param>
        public Kabel(string name, SimulationInfo info)
            : base(name, info)
        {
            Rs = new Parameter<Double>(this, "Rs");
            Ub_start = new Parameter<Double>(this, "Ub_start");

            InUa = new Port<Double>(this, "InUa", info, VoltageContext.Instance, PortClassification.Input);
            InIb = new Port<Double>(this, "InIb", info, CurrentContext.Instance, PortClassification.Input);
               
            Trigger = new Port<Double>(this, "Trigger", info, PortClassification.Input);

            OutUb = new IterationPort(this, "OutUb", info, VoltageContext.Instance, PortClassification.Output);
            OutIa = new IterationPort(this, "OutIa", info, CurrentContext.Instance, PortClassification.Output);            
        }

        /// <summary>
        /// Berechnung bzw. Simulation des Kabels
        /// </summary>
        /// <param name="requestedStepSize">Schrittweite der Simulation</param>
        /// <param name="requestedNextStepSize">nächste Schrittweite der Simulation</param>
        /// <returns>Status der Simulation</returns>
        protected override SimulationStatus SimulateTimeStep(ref Nullable<double> requestedStepSize, ref Nullable<double> requestedNextStepSize)
        {
            SimulationStatus NextState = SimulationStatus.Ok;

            // loop is the state of this component: 0 waits for the trigger and seeds the
            // iteration, 1 runs the iteration until it converges.
            switch (loop)
            {
                case 0:
                    // wurde der Trigger aktiviert, so wird das Kabelmodell aktiviert
                    if (Trigger.Connection == null || Trigger.NewValueAvailable)
                    {
                        // The current iteration always starts from zero amperes.
                        iterIOut = 0;
                        OutIa.SetIterationStartValue(iterIOut);
                        // The voltage starts from Ub_start, which is also the previous value for
                        // the first convergence check in case 1.
                        iterUOut_Temp = Ub_start.Value;
                        OutUb.SetIterationStartValue(iterUOut_Temp);
                        // RetryAge repeats the same time step, so case 1 runs in it right after
                        // seeding.
                        loop++;
                        NextState = SimulationStatus.RetryAge;   // repeat simulation step
                    }

                    break;

                case 1:
                    // Kabel ist aktiv, da der Trigger eingeschaltet ist

                    # region Iteration: Änderung der Leistung auf der Kabelstrecke
                    if (InIb.NewValueAvailable && InUa.NewValueAvailable)
                    {
                        // Änderung der Spannung auf der Kabelstrecke
                        // Ausgangsspannung der Quelle
                        Ub = InUa.NewValue;
                        // Eingangsstromstärke des Empfängers
                        Ia = InIb.NewValue;

                        // alter Wert 
                        double temp_NewValue = iterUOut_Temp;

                        // berechnung des Spannungsfalls auf der Kabelstrecke
                        iterUOut_Temp = Ub + Ia * Rs.Value;

                        // berechnen der Genauigkeit
                        double temp_Error = iterUOut_Temp == 0
                            ? Math.Abs(iterUOut_Temp - temp_NewValue)
                            : Math.Abs((iterUOut_Temp - temp_NewValue) / iterUOut_Temp);

                        // Ausgabe der Differenzspannung nach den Kabelverlusten wird von den Temporär-Werten an den 
                        // eigentlichen Iterations-Werten zugewiesen
                        OutUb.NewValue = iterUOut_Temp;

                        // The current passes through the cable unchanged; only the voltage gets
                        // the resistive term.
                        iterIOut = InIb.NewValue;
                        OutIa.NewValue = iterIOut;

                        // Wenn der Ausgangsstrom Null ist, aber eine Eingangsstromstärke anliegt,
                        // so muss gewartet werden bis dieser Stromfluss gegen Null geht, denn dieser Effekt ist rein rechnerisch
                        bool temp_Puffer = false;
                        if (iterIOut == 0 && InIb.NewValue != 0) { temp_Puffer = true; }

                        // Prüft den Wert nach Konvergenz, falls kein Wert vorhanden ist (also Null), so wird die Berechnung
                        // dennoch weiter berechnet. Andere Iterations-Parameter verhindern dies
                        if (temp_Error < puffer && !temp_Puffer)
                        {
                            // Resetting to 0 means every later convergence goes back through the
                            // trigger check and reseeds both start values. Example: Ub 230 V, Ia
                            // 10 A, Rs 0.5 gives 235 V; a previous value of 235.01 V gives a
                            // relative error of about 4.3e-5, below 1e-4, so the iteration ends.
                            // If the new voltage is 0, the absolute difference to the previous
                            // value is compared against puffer instead of the relative one.
                            loop = 0;
                            NextState = SimulationStatus.FinishedIteration;
                        }
                        else
                        {
                            // Staying in case 1 lets the next pass compare against the value just
                            // computed.
                            loop = 1;
                            NextState = SimulationStatus.DidNotFinishIteration;
                        }
                    }
                    #endregion
                    break;
            }
            // In case 1 without fresh values on both inputs, Ok is returned and loop stays at 1.
            return NextState;
        }
    }
}
