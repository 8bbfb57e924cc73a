/*
 * Reads simulation results saved as XML and turns them into the in-memory SimulationResults object
 * used by the model. LoadResults deserializes the file into SimResultsXML, creates a result object
 * sized by the cluster count of the ModelClass singleton, and fills it series by series through
 * Copy. A missing file or an empty model string yields a fresh, unfilled result object instead of
 * an error. Per-battery series are copied only when the model's system data is marked off-grid.
 */
using System.Linq;
using QuareTix.Common;
using System.Xml.Serialization;

namespace App.SimulationResultsIO
{

    internal class SimulationResultsLoader
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal QuareTix.PVexpress.Deklarationen.SimulationResults LoadResults(string ziel)
        {
            if (!System.IO.File.Exists(ziel))
                return new QuareTix.PVexpress.Deklarationen.SimulationResults(QuareTix.PVexpress.Deklarationen.ModelClass.Instance.Clusterkonfiguration.Clusters.Count());

            var results = new QuareTix.Serialization.SimResultsXML();
            // The XML reader prohibits DTDs and has no resolver, so a file containing a DTD makes
            // reading throw instead of loading.
            using (var reader = new System.IO.StreamReader(ziel))
            using (var xmlReader = System.Xml.XmlReader.Create(reader, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
            {
                var serializer = new XmlSerializer(typeof(QuareTix.Serialization.SimResultsXML));
                results = serializer.Deserialize(xmlReader) as QuareTix.Serialization.SimResultsXML;
            }

            var ret = new QuareTix.PVexpress.Deklarationen.SimulationResults(QuareTix.PVexpress.Deklarationen.ModelClass.Instance.Clusterkonfiguration.Clusters.Count());

            ret.ModelString = results.ModelString;

            // A file whose model string is empty is treated like a missing one: the string just
            // copied is dropped along with ret, and an unfilled object is returned.
            if (ret.ModelString.IsEmpty())
                return new QuareTix.PVexpress.Deklarationen.SimulationResults(QuareTix.PVexpress.Deklarationen.ModelClass.Instance.Clusterkonfiguration.Clusters.Count());
            else
            {
                Copy(results.EinstrahlungHor, ret.EinstrahlungHor);
                Copy(results.EinstrahlungGeneigt, ret.EinstrahlungGeneigt);
                Copy(results.Aussentemperatur, ret.Aussentemperatur);
                Copy(results.Eigenverbrauch, ret.Eigenverbrauch);
                Copy(results.Verbrauch, ret.Verbrauch);
                Copy(results.Verbrauch_geregelt, ret.Verbrauch_geregelt);
                Copy(results.E_Netzbezug, ret.Netzbezug);
                Copy(results.E_Netzeinspeisung, ret.Netzeinspeisung);
                Copy(results.PVGeneratorenergie, ret.PVGeneratorenergieAC);
                Copy(results.WRStandBy, ret.WRStandBy);
                Copy(results.PVGeneratorenergie_geregelt, ret.PVGeneratorenergie_geregelt);
                Copy(results.ClusterEnergyGiven, ret.ClusterEnergyGiven);
                Copy(results.ClusterEnergyTaken, ret.ClusterEnergyTaken);
                Copy(results.Zusatzgeneratorenergie, ret.Zusatzgeneratorenergie);
                Copy(results.Brennstoffverbrauch, ret.Brennstoffverbrauch);
                Copy(results.PR, ret.PR);
                Copy(results.EtaSystem, ret.EtaPVSystem);
                // The stored system efficiency feeds both EtaPVSystem and Systemswirkungsgrad, so
                // the two hold the same values after loading.
                Copy(results.EtaSystem, ret.Systemswirkungsgrad);
                Copy(results.Systemverluste, ret.Systemverluste);
                Copy(results.Solaredeckungsrate, ret.Solaredeckungsrate);
                Copy(results.SpezJahresErtrag, ret.SpezJahresErtrag);
                Copy(results.Eigenverbrauchsanteil, ret.Eigenverbrauchsanteil);

                if (QuareTix.PVexpress.Deklarationen.ModelClass.Instance.SystemData.OffGrid)
                {
                    // The i-th stored series goes to the i-th battery slot; for example, a file
                    // with two SOC entries fills ret.SOC[0] and ret.SOC[1], so ret needs at least
                    // as many slots as the file has entries.
                    int i = 0;
                    foreach (var soc in results.SOCs)
                    {
                        Copy(soc, ret.SOC[i]);
                        i++;
                    }

                    i = 0;
                    // The cycle-load and lifetime lists may be absent from the file; in that case
                    // their targets keep whatever the new result object started with.
                    if (results.Zyklenbelastungen != null)
                    {
                        foreach (var soc in results.Zyklenbelastungen)
                        {
                            Copy(soc, ret.Zyklenbelastung[i]);
                            i++;
                        }
                    }

                    i = 0;
                    if (results.LebensDauernBatterie != null)
                    {
                        foreach (var soc in results.LebensDauernBatterie)
                        {
                            Copy(soc, ret.LebensDauernBatterie[i]);
                            i++;
                        }
                    }
                }

                return ret;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Copy(QuareTix.Serialization.ResultType source, QuareTix.PVexpress.Deklarationen.SimulationResults.ResultsType target)
        {
            // The yearly value is converted to double, while monthly values are narrowed to float
            // and placed by position in file order, the first going into MonthlyValuesSI[0].
            target.YearlyValueSI = source.YearlyValue.ToDouble();

            int i = 0;
            foreach (var val in source.MonthlyValues)
            {
                target.MonthlyValuesSI[i] = val.value.ToFloat();
                i++;
            }
        }
    }
}
