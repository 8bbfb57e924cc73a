/*
 * Converts a SimulationResults object into the XML-serializable SimResultsXML and writes it to a
 * file. ExportSimulationResults copies the model string and maps each single result series through
 * ConvertResult. It also maps the array-valued results (SOC, BatterieSchonbetrieb,
 * Zyklenbelastung, LebensDauernBatterie) element by element into ResultType arrays of the same
 * length. ConvertResult turns one series into a yearly value and a list of monthly values, all as
 * strings produced by ToInvString. Writing starts only after every field is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuareTix.Common;

namespace SimulationExport
{
    /// <summary>
    /// Has no fields; each call builds its own SimResultsXML.
    /// </summary>
    class SimResultsExporter
    {
        /// <summary>
        /// Builds the whole SimResultsXML in memory before opening fileName, so an exception during
        /// conversion leaves any existing file untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportSimulationResults(string fileName, QuareTix.PVexpress.Deklarationen.SimulationResults simResults)
        {
            QuareTix.Serialization.SimResultsXML simRes = new QuareTix.Serialization.SimResultsXML();
            simRes.ModelString = simResults.ModelString;
            simRes.EinstrahlungHor = this.ConvertResult(simResults.EinstrahlungHor);
            simRes.EinstrahlungGeneigt = this.ConvertResult(simResults.EinstrahlungGeneigt);
            simRes.Aussentemperatur = this.ConvertResult(simResults.Aussentemperatur);
            simRes.Eigenverbrauch = this.ConvertResult(simResults.Eigenverbrauch);
            simRes.Verbrauch = this.ConvertResult(simResults.Verbrauch);
            simRes.Verbrauch_geregelt = this.ConvertResult(simResults.Verbrauch_geregelt);
            // The source's Netzbezug and Netzeinspeisung are stored under E_Netzbezug and
            // E_Netzeinspeisung, and PVGeneratorenergieAC is stored under PVGeneratorenergie.
            simRes.E_Netzbezug = this.ConvertResult(simResults.Netzbezug);
            simRes.E_Netzeinspeisung = this.ConvertResult(simResults.Netzeinspeisung);
            simRes.PVGeneratorenergie = this.ConvertResult(simResults.PVGeneratorenergieAC);
            simRes.WRStandBy = this.ConvertResult(simResults.WRStandBy);
            simRes.PVGeneratorenergie_geregelt = this.ConvertResult(simResults.PVGeneratorenergie_geregelt);
            simRes.ClusterEnergyGiven = this.ConvertResult(simResults.ClusterEnergyGiven);
            simRes.ClusterEnergyTaken = this.ConvertResult(simResults.ClusterEnergyTaken);
            simRes.Zusatzgeneratorenergie = this.ConvertResult(simResults.Zusatzgeneratorenergie);
            simRes.Brennstoffverbrauch = this.ConvertResult(simResults.Brennstoffverbrauch);
            // Zusatzgeneratorueberlastung is converted from a newly constructed ResultsType rather
            // than from a field of simResults.
            simRes.Zusatzgeneratorueberlastung = this.ConvertResult(new QuareTix.PVexpress.Deklarationen.SimulationResults.ResultsType());

            // Each array is sized to its source length and filled through the running index i, so
            // element order is kept and an empty source gives an empty array. i is reset to zero
            // before each of these loops.
            simRes.SOCs = new QuareTix.Serialization.ResultType[simResults.SOC.Length];
            int i = 0;
            foreach (QuareTix.PVexpress.Deklarationen.SimulationResults.ResultsType oneRes in simResults.SOC)
            {
                simRes.SOCs[i] = this.ConvertResult(oneRes);
                i++;
            }

            simRes.BatterieSchonbetrieb = new QuareTix.Serialization.ResultType[simResults.BatterieSchonbetrieb.Length];
            i = 0;
            foreach (QuareTix.PVexpress.Deklarationen.SimulationResults.ResultsType oneRes in simResults.BatterieSchonbetrieb)
            {
                simRes.BatterieSchonbetrieb[i] = this.ConvertResult(oneRes);
                i++;
            }

            i = 0;
            simRes.Zyklenbelastungen = new QuareTix.Serialization.ResultType[simResults.Zyklenbelastung.Length];
            foreach (QuareTix.PVexpress.Deklarationen.SimulationResults.ResultsType oneRes in simResults.Zyklenbelastung)
            {
                simRes.Zyklenbelastungen[i] = this.ConvertResult(oneRes);
                i++;
            }

            simRes.LebensDauernBatterie = new QuareTix.Serialization.ResultType[simResults.LebensDauernBatterie.Length];
            i = 0;
            foreach (QuareTix.PVexpress.Deklarationen.SimulationResults.ResultsType oneRes in simResults.LebensDauernBatterie)
            {
                simRes.LebensDauernBatterie[i] = this.ConvertResult(oneRes);
                i++;
            }

            simRes.PR = this.ConvertResult(simResults.PR);
            simRes.EtaSystem = this.ConvertResult(simResults.EtaPVSystem);
            simRes.EtaSystem = this.ConvertResult(simResults.Systemswirkungsgrad); 
            simRes.Systemverluste = this.ConvertResult(simResults.Systemverluste);
            simRes.Solaredeckungsrate = this.ConvertResult(simResults.Solaredeckungsrate);
            simRes.SpezJahresErtrag = this.ConvertResult(simResults.SpezJahresErtrag);
            simRes.Eigenverbrauchsanteil = this.ConvertResult(simResults.Eigenverbrauchsanteil);

            // The file is created or overwritten, and the using block closes it even if
            // serialization throws.
            using (System.IO.TextWriter writer = new System.IO.StreamWriter(fileName))
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(QuareTix.Serialization.SimResultsXML));
                serializer.Serialize(writer, simRes);
            }
        }

        /// <summary>
        /// Returns an empty ResultType for null input, leaving MonthlyValues and YearlyValue unset.
        /// Otherwise it first creates one ValueType per monthly entry and then fills their value
        /// strings in a second pass. For example, monthly values {1.5, 2, 0} yield three ValueType
        /// entries, each formatted with ToInvString, plus the formatted yearly value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private QuareTix.Serialization.ResultType ConvertResult(QuareTix.PVexpress.Deklarationen.SimulationResults.ResultsType resultValue)
        {
            if (resultValue == null)
                return new QuareTix.Serialization.ResultType();

            QuareTix.Serialization.ResultType serializedData = new QuareTix.Serialization.ResultType();
            List<QuareTix.Serialization.ValueType> allMonths = new List<QuareTix.Serialization.ValueType>();
            for (int i = 0; i < resultValue.MonthlyValuesSI.Length; i++)
            {
                allMonths.Add(new QuareTix.Serialization.ValueType());
            }

            serializedData.MonthlyValues = allMonths.ToArray();
            serializedData.YearlyValue = resultValue.YearlyValueSI.ToInvString();
            // serializeIndex advances in step with the foreach, so MonthlyValues entry k receives
            // MonthlyValuesSI[k].
            int serializeIndex = 0;
            foreach (double oneMonthValue in resultValue.MonthlyValuesSI)
            {
                serializedData.MonthlyValues[serializeIndex].value = oneMonthValue.ToInvString();
                serializeIndex++;
            }

            return serializedData;
        }
    }
}
