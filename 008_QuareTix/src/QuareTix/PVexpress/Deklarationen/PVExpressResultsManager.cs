/*
 * Sets up the result groups for the on-grid PV simulations. Each group links one or more
 * ResultsType entries in Results to the delegates that fill them from that group's loggings. Which
 * groups exist depends on ModelClass.Instance at construction time, so the model must be loaded
 * first. After the direct results are filled, CalculateDerivedResults combines them into
 * self-consumption figures.
 */
using QuareTix.Deklarationen.Simulation;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL;

namespace QuareTix.PVexpress.Deklarationen
{
    public class PVExpressResultsManager : SimulationFrameworkResultsManager
    {
        public PVExpressResultsManager()
            : base()
        {
            Results = new SimulationResults(0);
            resultGroups = new System.Collections.Generic.List<SimulationManagerResult>();

            // Consumption and grid-import groups exist only for systems with consumption. The
            // derived results below test the same flag, so they never read these results when the
            // groups are absent.
            if (ModelClass.Instance.SystemData.HasConsumption)
            {
                var result = new SimulationManagerResult();
                result.DirectResultsList.Add(Results.Verbrauch, CalculateSum);
                result.Loggings.Add(new SimulationManagerLogging((SimDict.Verbraucher[0]),
                    (SimDict.port_E), 0));
                resultGroups.Add(result);

                result = new SimulationManagerResult();
                result.DirectResultsList.Add(Results.Netzbezug, CalculateSum);
                result.Loggings.Add(new SimulationManagerLogging((SimDict.Netz[0]),
                    (SimDict.port_ZaehlerNetzBezug), 0));
                resultGroups.Add(result);
            }

            var resultNetzeinspeisung = new SimulationManagerResult();
            resultNetzeinspeisung.DirectResultsList.Add(Results.Netzeinspeisung, CalculateSum);
            resultNetzeinspeisung.Loggings.Add(new SimulationManagerLogging((SimDict.Netz[0]),
                (SimDict.port_ZaehlerEinspeisung), 0));
            resultGroups.Add(resultNetzeinspeisung);

            var resultAC = new SimulationManagerResult();
            // One AC logging feeds three results: the positive part, the negative part, and the
            // specific yield.
            resultAC.DirectResultsList.Add(Results.PVGeneratorenergieAC, CalculateSumOfPositiveValues);
            resultAC.DirectResultsList.Add(Results.WRStandBy, CalculateSumOfNegativeValues);
            resultAC.DirectResultsList.Add(Results.SpezJahresErtrag, CalculateSpezJahresErtrag);
            resultAC.Loggings.Add(new SimulationManagerLogging((SimDict.Verteiler[0]),
                                (SimDict.port_E), 0));
            resultGroups.Add(resultAC);

            var resulthorizontal = new SimulationManagerResult();
            resulthorizontal.DirectResultsList.Add(Results.EinstrahlungHor, CalculateFlaechenbezug);
            resulthorizontal.Loggings.Add(new SimulationManagerLogging((SimDict.EHorizontal[0]),
                                (SimDict.port_strahlungsEnergieOut), 0));
            resultGroups.Add(resulthorizontal);

            var resultgeneigt = new SimulationManagerResult();
            resultgeneigt.DirectResultsList.Add(Results.EinstrahlungGeneigt, CalculateFlaechenbezugEinzeln);
            // zwischenE is filled from the same tilted-irradiation loggings as
            // EinstrahlungGeneigt, through a different delegate.
            resultgeneigt.DirectResultsList.Add(zwischenE, CalculateWithWirkungsgradUndFlaechen);
            for (int i = 0; i < ModelClass.Instance.PVModule.Modulfelder.Count; i++)
            {
                // Adds one logging per module field. The string plus the index gives a name such
                // as Verschattung[0] followed by "2" for the third field. Id links each logging
                // back to its ModulfeldId.
                var logging =new SimulationManagerLogging((SimDict.Verschattung[0]+i),
                    (SimDict.port_strahlungsEnergieBruttoOut), 0);
                logging.Id = ModelClass.Instance.PVModule.Modulfelder[i].ModulfeldId;
                resultgeneigt.Loggings.Add(logging);
            }

           // The variable is reused. The earlier AC group is already in resultGroups, so the
           // reassignment does not drop it. Temperature is kept to 2 decimal places.
           resultAC = new SimulationManagerResult();
            resultAC.DirectResultsList.Add(Results.Aussentemperatur, CalculateAverage);
            resultAC.Loggings.Add(new SimulationManagerLogging((SimDict.PVGenerator[0]),
                (SimDict.port_InTumgebung), 2));
            resultGroups.Add(resultAC);
            resultGroups.Add(resultgeneigt);

        }
        /// <summary>
        /// CalculatePRandEta runs first. The formulas rely on Verbrauch, WRStandBy, Netzbezug and
        /// PVGeneratorenergieAC already holding their sums, for the year and for each of the 12
        /// months.
        /// </summary>
        public override void CalculateDerivedResults()
        {
            CalculatePRandEta();
            if (ModelClass.Instance.SystemData.HasConsumption)
            {
                // WRStandBy enters with its own sign. For example, 4000 + (-20) - 2500 = 1480.
                Results.Eigenverbrauch.YearlyValueSI = Results.Verbrauch.YearlyValueSI + Results.WRStandBy.YearlyValueSI - Results.Netzbezug.YearlyValueSI;
                for (int i = 0; i <= 11; i++)
                    Results.Eigenverbrauch.MonthlyValuesSI[i] = Results.Verbrauch.MonthlyValuesSI[i] + Results.WRStandBy.MonthlyValuesSI[i] - Results.Netzbezug.MonthlyValuesSI[i];

                // Continuing the example, 1480 / (4000 - 20) ≈ 0.372.
                Results.Solaredeckungsrate.YearlyValueSI = Results.Eigenverbrauch.YearlyValueSI / (Results.Verbrauch.YearlyValueSI+ Results.WRStandBy.YearlyValueSI);
                for (int i = 0; i <= 11; i++)
                    Results.Solaredeckungsrate.MonthlyValuesSI[i] = Results.Eigenverbrauch.MonthlyValuesSI[i] / (Results.Verbrauch.MonthlyValuesSI[i] + Results.WRStandBy.MonthlyValuesSI[i]);

                // These are double divisions, so a month with zero AC energy gives NaN or Infinity
                // instead of an exception.
                Results.Eigenverbrauchsanteil.YearlyValueSI = Results.Eigenverbrauch.YearlyValueSI / Results.PVGeneratorenergieAC.YearlyValueSI;
                for (int i = 0; i <= 11; i++)
                    Results.Eigenverbrauchsanteil.MonthlyValuesSI[i] = Results.Eigenverbrauch.MonthlyValuesSI[i] / Results.PVGeneratorenergieAC.MonthlyValuesSI[i];
            }
        }
    }
}
