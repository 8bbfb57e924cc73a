using System;
using System.Collections.Generic;
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    /// <summary>
    /// Kabelbaum zum bidirektionalen Strom- und Energietransport
    /// </summary>
    public class KabelbaumR : Component
    {
        /// <summary>
        /// Besteht aus den Leitungen
        /// </summary>
        List<LeitungR> Leitungen;

        /// <summary>
        /// Aktuelle Berechnung der Spannung
        /// </summary>
        double[] currentVoltages;
        /// <summary>
        /// Vorangegangene Berechnung der Spannung
        /// </summary>
        double[] previousVoltages;
        /// <summary>
        /// Aktuelle Ströme
        /// </summary>
        double[] currentCurrents;

        /// <summary>
        /// Spannung am Eingang
        /// </summary>
        double currentI;
        /// <summary>
        /// Strom am Ausgang
        /// </summary>
        double allI;

        /// <summary>
        /// Relative Toleranz der Spannungswerte
        /// </summary>
        double toleranceV;

        /// <summary>
        /// Bool ob neuer Input
        /// </summary>
        bool newInput;
        /// <summary>
        /// Gesamte Verluste im Kabelbaum, können im Nachhinein aufsummiert werden
        /// </summary>
        double sumVerlust;

        /// <summary>
        /// Eingangsspannung, ein Wert
        /// </summary>
        public Port<double> InU0;
        /// <summary>
        /// Ausgangsstrom, für jede Leitung einer aus der Verbindung
        /// </summary>
        public Port<double> OutI0;
        /// <summary>
        /// Energieverluste
        /// </summary>
        public SumPort Ever;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KabelbaumR(string name, SimulationInfo info)
            : base(name, info)
        {
            Leitungen = new List<LeitungR>();
            // Relative tolerance of 0.2 %. For example, at 230 V the iteration stops once every
            // line changes by less than 0.46 V.
            toleranceV = 0.002;

            InU0 = new Port<double>(this, "InU0", info, VoltageContext.Instance, PortClassification.Input);
            OutI0 = new Port<double>(this, "OutI0", info, CurrentContext.Instance, PortClassification.Output);
            Ever = new SumPort(this, "Everluste", info, EnergyContext.Instance, PortClassification.Output);
        }

        /// <summary>
        /// Berechnung der Spannungsverteilung im Kabelbaum
        /// </summary>
        private void CalculateU()
        {
            // Spannung fuer jede Leitung ausrechnen
            for (int i = 0; i < Leitungen.Count; i++)
            {
                // Spannung wird zuerst mit dem Widerstand der i-ten Leitung geruechnet
                currentVoltages[i] = currentI + Leitungen[i].Rp.Value * currentCurrents[i];

                // Each line j's current also flows through the series resistances that lines i
                // and j share, those of the first min(i, j) lines.
                for (int j = 0; j < Leitungen.Count; j++)
                {
                    // wieviele Widerstaende bis zur i-ten Leitung (bzw. bis zur groesseren der Anzahl der Leitungen) 
                    double tmp2 = 0.0;
                    for (int k = 0; k < Math.Min(i, j); k++)
                    {
                        tmp2 += Leitungen[k].Rs.Value;
                    }

                    currentVoltages[i] += tmp2 * currentCurrents[j];
                }
            }
            // Aufsummieren der Stroeme um OutI0 auszurechnen
            this.allI = 0;
            // Total current reported to OutI0 once the iteration converges.
            for(int i=0; i< Leitungen.Count; i++)
            {
                this.allI += currentCurrents[i];
            }
        }

        /// <summary>
        /// Berechnung der Energieverluste im Kabelbaum
        /// </summary>
        private void calculateEv()
        {
            // Gesamtverluste zurücksetzen
            this.sumVerlust = 0;

            // Aufsummieren der Verluste
            for (int i = 0; i < Leitungen.Count; i++)
            {
                // I²·(Rs+Rp) per line in watts. Multiplied by the step size in seconds, this gives
                // energy in joules. For example, 2 A through 0.5 Ω for 60 s gives 120 J.
                this.sumVerlust += Math.Pow(currentCurrents[i],2)*(Leitungen[i].Rs.Value+Leitungen[i].Rp.Value);
            }
            // Written on every iteration, so only the value from the final pass remains.
            this.Ever.NewValue = this.sumVerlust * info.StepSize;
        }

        /// <summary>
        /// Trifft Entscheidung ob die Spannungsberechnung konvergent ist
        /// </summary>
        /// <returns>true, wenn alle Spannungswerte konvergent sind, sonst false</returns>
        private bool checkConvergence()
        {
            bool convergence = true;
            for (int i = 0; i < currentVoltages.Length; i++)
            {
                // Relative change per line. For a line voltage of zero the absolute change is
                // compared against the tolerance instead.
                double tmp = currentVoltages[i] == 0
                    ? Math.Abs(currentVoltages[i] - previousVoltages[i])
                    : Math.Abs((currentVoltages[i] - previousVoltages[i]) / currentVoltages[i]);
                convergence = (convergence) && (tmp < this.toleranceV);
            }
            return convergence;
        }

        /// <summary>
        /// Hauptmethode der Klasse, wird zur Laufzeit aufgerufen, implementiert das Verhalten der Klasse
        /// als Zustandsmaschine
        /// </summary>
        /// <param name="requestedStepSize"></param>
        /// <param name="requestedNextStepSize"></param>
        /// <returns>Angeforderter Zustand</returns>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            SimulationStatus state = SimulationStatus.SameTime;
            // State 0 waits for the input voltage and seeds the lines. State 1 iterates over the
            // line currents until the voltages settle.
            switch (loop)
            {
                case 0:
                    // erste Pipeline mit Input Spannung
                    if(this.InU0.NewValueAvailable)
                    {
                        // schreibe die InU0 Input Spannung in die globale Variable fuer die ganze Klasse
                        this.currentI = this.InU0.NewValue;

                        // setze bei allen Leitungen den Startwert der Iteration
                        for (int i = 0; i < Leitungen.Count; i++)
                        {
                            // Every line starts the iteration at the input voltage.
                            Leitungen[i].OutU.SetIterationStartValue(this.currentI);
                        }

                        // Forces at least one further pass, since the first comparison is made
                        // against voltages from before the new input.
                        this.newInput = true;
                        loop++;
                        state = SimulationStatus.WaitForInput;
                    }
                    break;
                case 1:
                    // Pruefe ob alle Leitungen die Werte aktualisiert griegen
                    bool allleitung = true;
                    // Without braces, only the check belongs to the loop; the if below runs once
                    // after it.
                    for (int i = 0; i < Leitungen.Count; i++)
                        if (!Leitungen[i].InI.NewValueAvailable)
                        {
                            allleitung = false;
                            break;
                        }
                        // If any line current is still missing, the state stays at 1 and this step
                        // returns SameTime.
                        if (allleitung)
                        {
                            // Spannen die Leitungen mit deren aktualkisierten Stroeme auf
                            for (int i = 0; i < Leitungen.Count; i++)
                            {
                                this.currentCurrents[i] = (double)Leitungen[i].InI.NewValue;
                                // Saved before CalculateU overwrites the voltages, so the
                                // convergence check can compare old with new.
                                this.previousVoltages[i] = currentVoltages[i];
                            }
                            CalculateU();

                            // rechne die Verluste aus
                            calculateEv();

                            // ist im Fehlerbereich InU und reset newInput
                            // wird Schleife beendet
                            bool convergence = checkConvergence();

                            // setze alle Leitungsspannungswerte, bzw. IterationPorts
                            for (int i = 0; i < Leitungen.Count; i++)
                            {
                                Leitungen[i].OutU.NewValue = currentVoltages[i];
                            }

                            // Beende die Schleife
                            if (convergence && !this.newInput)
                            {
                                this.OutI0.NewValue = this.allI;
                                loop = 0;
                                state = SimulationStatus.Finished;
                            }
                            else
                            {
                                this.newInput = false;
                                loop = 1;
                                // Keeps the clock time so the lines can answer with new currents
                                // for the updated voltages.
                                state = SimulationStatus.SameClockTime;
                            }
                       }
                    break;
            }
            return state;
        }

        /// <summary>
        /// Initialisiert die Component
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();

            foreach (SubComponent x in this.SubComponents)
            {
                // The exact type is compared, so subclasses of LeitungR are not collected.
                if (x.GetType() == typeof(LeitungR))
                {
                    // Initialise appends to the list and never clears it, so a second call adds
                    // every line again.
                    Leitungen.Add((LeitungR)x);
                }
            }
            // Sized after the list is filled; all indices in the other methods rely on these
            // lengths matching Leitungen.Count.
            currentVoltages = new double[Leitungen.Count];
            previousVoltages = new double[Leitungen.Count];
            currentCurrents = new double[Leitungen.Count];
            newInput = true;
        }
    }

    /// <summary>
    /// Einzelne Leitung, komponiert den Kabelbaum, unmittelbar mit diesem verbunden
    /// </summary>
    public class LeitungR : SubComponent
    {
        /// <summary>
        /// Serienwiderstand der Leitung
        /// </summary>
        public Parameter<double> Rs;
        /// <summary>
        /// Widerstand nach Masse
        /// </summary>
        public Parameter<double> Rp;
        /// <summary>
        /// Stromeingang
        /// </summary>
        public Port<double> InI;
        /// <summary>
        /// Spannungsausgang
        /// </summary>
        public IterationPort OutU;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public LeitungR(Component parent, string name)
            : base(parent, name)
        {
            // Liste die alle Sub-Komp aufruft die die Klasse 'benutzen'
            this.TypesOfComponentThatUseThisClass.Add(typeof(KabelbaumR));

            // In/Outports fuer die Leitung
            Rs = new Parameter<double>(this, "Rs");
            Rp = new Parameter<double>(this, "Rp");
            // The line name is the prefix, which keeps port names unique inside one harness.
            InI = new Port<double>(this, this.Name + "InI", parent.Info, CurrentContext.Instance, PortClassification.Input);
            OutU = new IterationPort(this, this.Name + "OutU", parent.Info, VoltageContext.Instance, PortClassification.Output);
        }
    }
}
