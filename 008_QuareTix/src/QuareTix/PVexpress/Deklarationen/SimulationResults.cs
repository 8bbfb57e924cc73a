/*
 * Holds the results of one simulation run as ResultsType values. Each value is a yearly figure
 * plus twelve monthly figures stored in SI units and tagged with a quantity id that drives unit
 * conversion. FillResultsType builds such a value from a serialized result. FillResultsTables and
 * FillGeneratorUndVerbrauchsTable turn the values into DataTables with one column per month,
 * converted to the current unit system. Cluster and backup generator tables are added only when
 * the shared model reports an off-grid system. Per-cluster values are arrays sized by the cluster
 * count given to the constructor, and Meldung holds one message's id, text and ErrorType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuareTix.Common;
using QuareTix.Properties;
using QuareTix.TelriLor;

namespace QuareTix.PVexpress.Deklarationen
{
    public class SimulationResults
    {
		
        public ResultsType EinstrahlungGeneigt;
        public ResultsType EinstrahlungHor;
        public ResultsType Aussentemperatur;
        public ResultsType Eigenverbrauch;
        public ResultsType Verbrauch;
        public ResultsType Verbrauch_geregelt;
        public ResultsType Netzbezug;
        public ResultsType Netzeinspeisung;
        public ResultsType PVGeneratorenergieAC;
        public ResultsType WRStandBy;
        public ResultsType PVGeneratorenergie_geregelt;
        public ResultsType ClusterEnergyGiven;
        public ResultsType ClusterEnergyTaken;
        public ResultsType Zusatzgeneratorenergie;
        public ResultsType Brennstoffverbrauch;
        /// <summary>
        /// Per-cluster arrays: element c belongs to cluster c, and their length is fixed by the
        /// constructor argument.
        /// </summary>
        public ResultsType[] SOC;
        public ResultsType[] BatterieSchonbetrieb;
        public ResultsType[] Zyklenbelastung;
        public ResultsType[] LebensDauernBatterie;
        public bool LebensDauernBatterieSindNeuBerechnet;
        // Verluste
        public ResultsType EtaPVSystem;
        public ResultsType PR;
        public ResultsType Systemswirkungsgrad;
        public ResultsType Systemverluste;
        public ResultsType Solaredeckungsrate;
        public ResultsType SpezJahresErtrag;
        public ResultsType Eigenverbrauchsanteil;

        private string _modelString;
        private DataTable _verbrauchTable;
        private DataTable _pvGeneratorenergieTable;
        private DataTable _aussentemperaturTable;
        private DataTable _einstrahlungTable;
        private DataTable _zusatzgeneratorenergieTable;
        private DataTable _clusterEnergyTable;
        /// <summary>
        /// One monthly table per cluster, filled only in the off-grid branch of FillResultsTables.
        /// </summary>
        private DataTable[] _clusterTables;
        private DataTable _pvGeneratorenergieUndVerbrauchTable;
        private List<Meldung> _meldungen;
        private string _csv;

        /// <summary>
        /// Every quantity gets its own ResultsType with the unit group it is converted by, with all
        /// values starting at 0.
        /// </summary>
        public SimulationResults(int NumberOffClusters)
        {
            _modelString = string.Empty;
            EinstrahlungGeneigt = new ResultsType(ALSAVEX_UnitGroups.EnergieProFläche);
            EinstrahlungHor = new ResultsType(ALSAVEX_UnitGroups.EnergieProFläche);
            Aussentemperatur = new ResultsType(ALSAVEX_UnitGroups.Temperatur);
            Eigenverbrauch = new ResultsType(ALSAVEX_UnitGroups.Energie);
            Verbrauch = new ResultsType(ALSAVEX_UnitGroups.Energie);
            Verbrauch_geregelt = new ResultsType(ALSAVEX_UnitGroups.Energie);
            Netzbezug = new ResultsType(ALSAVEX_UnitGroups.Energie);
            Netzeinspeisung = new ResultsType(ALSAVEX_UnitGroups.Energie);
            PVGeneratorenergieAC = new ResultsType(ALSAVEX_UnitGroups.Energie);
            WRStandBy = new ResultsType(ALSAVEX_UnitGroups.Energie);
            PVGeneratorenergie_geregelt = new ResultsType(ALSAVEX_UnitGroups.Energie);
            ClusterEnergyGiven = new ResultsType(ALSAVEX_UnitGroups.Energie);
            ClusterEnergyTaken = new ResultsType(ALSAVEX_UnitGroups.Energie);
            Zusatzgeneratorenergie = new ResultsType(ALSAVEX_UnitGroups.Energie);
            Brennstoffverbrauch = new ResultsType(ALSAVEX_UnitGroups.Volumen);
            // NumberOffClusters sets the length of the four per-cluster arrays; zero leaves them
            // empty, and a negative count throws OverflowException.
            SOC = new ResultsType[NumberOffClusters];
            BatterieSchonbetrieb = new ResultsType[NumberOffClusters];
            Zyklenbelastung = new ResultsType[NumberOffClusters];
            LebensDauernBatterie = new ResultsType[NumberOffClusters];
            for (int i = 0; i < NumberOffClusters; i++)
            {
                SOC[i] = new ResultsType(ALSAVEX_UnitGroups.Prozent);
                // These two per-cluster values use the parameterless constructor, so their
                // QuantityId is Guid.Empty.
                BatterieSchonbetrieb[i] = new ResultsType();
                Zyklenbelastung[i] = new ResultsType(ALSAVEX_UnitGroups.Prozent);
                LebensDauernBatterie[i] = new ResultsType();
            }
            // Verluste
            EtaPVSystem = new ResultsType(ALSAVEX_UnitGroups.Prozent);
            PR = new ResultsType(ALSAVEX_UnitGroups.Prozent);
            Systemswirkungsgrad = new ResultsType(ALSAVEX_UnitGroups.Prozent);
            Systemverluste = new ResultsType(ALSAVEX_UnitGroups.Energie);
            Solaredeckungsrate = new ResultsType(ALSAVEX_UnitGroups.Prozent);
            SpezJahresErtrag = new ResultsType(ALSAVEX_UnitGroups.Energie);
            Eigenverbrauchsanteil = new ResultsType(ALSAVEX_UnitGroups.Prozent);

            Meldungen = new List<Meldung>();
            // Meldungen and CSV start empty rather than null, while every DataTable property stays
            // null until a Fill method runs.
            CSV = string.Empty;
        }

        public string ModelString
        {
            get { return _modelString; }
            set { _modelString = value; }
        }


        public DataTable Verbrauch_Table
        {
            get { return _verbrauchTable; }
            set { _verbrauchTable = value; }
        }

        public DataTable PvGeneratorenergieTable
        {
            get { return _pvGeneratorenergieTable; }
            set { _pvGeneratorenergieTable = value; }
        }

        public DataTable Aussentemperatur_Table
        {
            get { return _aussentemperaturTable; }
            set { _aussentemperaturTable = value; }
        }

        public DataTable Einstrahlung_Table
        {
            get { return _einstrahlungTable; }
            set { _einstrahlungTable = value; }
        }

        public DataTable Zusatzgeneratorenergie_Table
        {
            get { return _zusatzgeneratorenergieTable; }
            set { _zusatzgeneratorenergieTable = value; }
        }

        public DataTable ClusterEnergy_Table
        {
            get { return _clusterEnergyTable; }
            set { _clusterEnergyTable = value; }
        }

        public DataTable[] Cluster_Table
        {
            get { return _clusterTables; }
            set { _clusterTables = value; }
        }

        public DataTable PvGeneratorEnergieUndVerbrauchTable
        {
            get { return _pvGeneratorenergieUndVerbrauchTable; }
            set { _pvGeneratorenergieUndVerbrauchTable = value; }
        }

        public List<Meldung> Meldungen
        {
            get { return _meldungen; }
            set { _meldungen = value; }
        }

        public string CSV
        {
            get { return _csv; }
            set { _csv = value; }
        }



        public void FillGeneratorUndVerbrauchsTable()
        {
            // The table is rebuilt on each call; row 0 is the AC generator energy and row 1 the
            // consumption, both converted with zero decimals.
            PvGeneratorEnergieUndVerbrauchTable=MakeAndFillResultsTable();
            PvGeneratorEnergieUndVerbrauchTable.Rows.Add(PVGeneratorenergieAC.MonthlyValuesInCurrentUnitSystem(0));
            PvGeneratorEnergieUndVerbrauchTable.Rows.Add(Verbrauch.MonthlyValuesInCurrentUnitSystem(0));

        }

        public void FillResultsTables()
        {

            // Each table is replaced by a new one on every call, and each row is one quantity's
            // twelve monthly values converted with zero decimals, in the order they are added
            // here.
            PvGeneratorenergieTable=MakeAndFillResultsTable();
            PvGeneratorenergieTable.Rows.Add(PVGeneratorenergieAC.MonthlyValuesInCurrentUnitSystem(0));

            // Daten der Tabelle
            Verbrauch_Table=MakeAndFillResultsTable();
            Verbrauch_Table.Rows.Add(Verbrauch.MonthlyValuesInCurrentUnitSystem(0));
            // Row 0 is Verbrauch and row 1 Verbrauch_geregelt.
            Verbrauch_Table.Rows.Add(Verbrauch_geregelt.MonthlyValuesInCurrentUnitSystem(0));

            Aussentemperatur_Table=MakeAndFillResultsTable();
            Aussentemperatur_Table.Rows.Add(Aussentemperatur.MonthlyValuesInCurrentUnitSystem(0));

            Einstrahlung_Table=MakeAndFillResultsTable();
            Einstrahlung_Table.Rows.Add(EinstrahlungHor.MonthlyValuesInCurrentUnitSystem(0));
            // Row 0 is EinstrahlungHor and row 1 EinstrahlungGeneigt.
            Einstrahlung_Table.Rows.Add(EinstrahlungGeneigt.MonthlyValuesInCurrentUnitSystem(0));
            
            // Only off-grid systems get the regulated PV row and the cluster and backup generator
            // tables; otherwise those tables keep whatever they held before, which is null on a
            // fresh object.
            if (ModelClass.Instance.SystemData.OffGrid)
            {
                PvGeneratorenergieTable.Rows.Add(PVGeneratorenergie_geregelt.MonthlyValuesInCurrentUnitSystem(0));

                ClusterkonfigurationModel ClusterConfiguration = ModelClass.Instance.Clusterkonfiguration;

                ClusterEnergy_Table=MakeAndFillResultsTable();
                ClusterEnergy_Table.Rows.Add(ClusterEnergyGiven.MonthlyValuesInCurrentUnitSystem(0));
                ClusterEnergy_Table.Rows.Add(ClusterEnergyTaken.MonthlyValuesInCurrentUnitSystem(0));

                Zusatzgeneratorenergie_Table=MakeAndFillResultsTable();
                Zusatzgeneratorenergie_Table.Rows.Add(Zusatzgeneratorenergie.MonthlyValuesInCurrentUnitSystem(0));

                // The array is sized by the configured cluster count and SOC[c] is read for each
                // cluster, so the constructor's NumberOffClusters must be at least that count or
                // SOC[c] throws IndexOutOfRangeException.
                Cluster_Table=new DataTable[ClusterConfiguration.Clusters.Count];

                for (int c = 0; c < ClusterConfiguration.Clusters.Count; c++)
                {
                    Cluster_Table[c]=MakeAndFillResultsTable();
                    // Only SOC gets a table per cluster; the other per-cluster arrays are not
                    // turned into tables here.
                    Cluster_Table[c].Rows.Add(SOC[c].MonthlyValuesInCurrentUnitSystem(0));
                
                }
            }


        }



        /// <summary>
        /// creates a results type from the values given by the web service result.
        /// </summary>
        public ResultsType FillResultsType(QuareTix.Serialization.ResultType result)
        {
            // The new value's QuantityId stays Guid.Empty, so it is tied to no unit group until a
            // caller sets one.
            ResultsType resultsType = new ResultsType();

            if (result.MonthlyValues != null)
            {
                // When MonthlyValues is present, it is read as twelve entries. A null month is
                // skipped and stays at 0, e.g. if only March is null, MonthlyValuesSI[2] remains
                // 0.
                for (int i = 0; i < 12; i++)
                    if (result.MonthlyValues[i] != null)
                    {
                        resultsType.MonthlyValuesSI[i] = result.MonthlyValues[i].value.ToDouble();
                    }
            }
            if (result.YearlyValue != null)
            {
                // Without a yearly value in the result, YearlyValueSI stays 0; it is not summed
                // from the months.
                resultsType.YearlyValueSI = result.YearlyValue.ToDouble();
            }
 
            return resultsType;
        }

        /// <summary>
        /// defines the columns of the results table and clears all rows.
        /// </summary>
        private DataTable MakeAndFillResultsTable()
        {
            // Twelve double columns captioned with the localized month names in calendar order, so
            // a twelve-element row from MonthlyValuesInCurrentUnitSystem lines up from January to
            // December.
            DataTable resultTable = new DataTable();
            resultTable.Columns.Add(Resources.RS_Jan, typeof(double));
            resultTable.Columns.Add(Resources.RS_Feb, typeof(double));
            resultTable.Columns.Add(Resources.RS_Mar, typeof(double));
            resultTable.Columns.Add(Resources.RS_Apr, typeof(double));
            resultTable.Columns.Add(Resources.RS_Mai, typeof(double));
            resultTable.Columns.Add(Resources.RS_Jun, typeof(double));
            resultTable.Columns.Add(Resources.RS_Jul, typeof(double));
            resultTable.Columns.Add(Resources.RS_Aug, typeof(double));
            resultTable.Columns.Add(Resources.RS_Sep, typeof(double));
            resultTable.Columns.Add(Resources.RS_Okt, typeof(double));
            resultTable.Columns.Add(Resources.RS_Nov, typeof(double));
            resultTable.Columns.Add(Resources.RS_Dez, typeof(double));
            resultTable.Rows.Clear();
            
            return resultTable;
        }

        #region auxilliary classes (ResultType and Meldung)
        /// <summary>
        /// One result quantity as a yearly value and twelve monthly values, all in SI units,
        /// converted on request into the application's current unit system through UnitExtension
        /// according to QuantityId.
        /// </summary>
        public class ResultsType
        {
            public ResultsType(Guid id)
                : this()
            {
                
                QuantityId = id;
            }

            public ResultsType()
            {
                // A new value always has twelve months, all 0, and a zero yearly value; the setter
                // can later replace the array with one of another length.
                MonthlyValuesSI = new double[12];
                for (int i = 0; i < 12; i++)
                {
                    MonthlyValuesSI[i] = 0;

                }
                YearlyValueSI = 0;
            }


            private double _yearlyValueSI;
            /// <summary>
            /// all values are in SI units
            /// </summary>
            public double YearlyValueSI
            {
                get { return _yearlyValueSI; }
                set { _yearlyValueSI = value; }
            }

            private double[] _monthlyValues;
            /// <summary>
            /// all values are in SI units
            /// </summary>
            public double[] MonthlyValuesSI
            {
                get { return _monthlyValues; }
                set { _monthlyValues = value; }
            }

            /// <summary>
            /// the monthly values are converted to the current unit system of the application.
            /// </summary>
            public object[] MonthlyValuesInCurrentUnitSystem(int nachkommastellen)
            {
                Guid unitGuid = Guid.Empty;
                // For this one quantity id, the monthly values are returned as raw SI doubles with
                // no conversion or rounding; every other id, including Guid.Empty, goes through
                // UnitExtension.
                if (QuantityId != Guid.Parse("854FB739-9A2F-4878-BE9F-097F15E634A3"))
                {
                    object[] valuesInCurrentSystem = new object[MonthlyValuesSI.Length];

                    // Each month is converted on its own with the given number of decimals;
                    // unitGuid is passed by reference, but only the converted values are returned.
                    for (int i = 0; i < MonthlyValuesSI.Length; i++)
                    {
                        // Umrechnung aller Werte in das aktuelle Einheitensystem
                        valuesInCurrentSystem[i] = UnitExtension.Instance.Value(MonthlyValuesSI[i],
                                                                                              nachkommastellen, 
                                                                                              QuantityId,
                                                                                              ref unitGuid);
                    }

                    return valuesInCurrentSystem;
                }
                else
                {
                    // This branch reads indexes 0 to 11 directly, so it needs at least twelve
                    // monthly values.
                    return new object[] {MonthlyValuesSI[0], MonthlyValuesSI[1], MonthlyValuesSI[2], 
                                         MonthlyValuesSI[3], MonthlyValuesSI[4], MonthlyValuesSI[5],
                                         MonthlyValuesSI[6], MonthlyValuesSI[7], MonthlyValuesSI[8], 
                                         MonthlyValuesSI[9], MonthlyValuesSI[10], MonthlyValuesSI[11]};
                }

            }

            public Guid QuantityId { get; set; }


            /// <summary>
            /// returns the name of the unit depending on the current unit system
            /// </summary>
            public string UnitNameInCurrentUnitSystem
            {
                get
                {
                    // Value is called only for the unit id it writes into unitId; the converted
                    // number is discarded, and the id is turned into a unit sign.
                    Guid unitId = Guid.Empty;
                    UnitExtension.Instance.Value(YearlyValueSI, 0, QuantityId, ref unitId);
                    return UnitExtension.Instance.UnitSign(unitId);
                }

            }

            /// <summary>
            /// Anzahl der Nachkommastellen
            /// </summary>
            public int Nachkommastellen { get; set; }

            /// <summary>
            /// the values are converted to the current unit system of the application.
            /// </summary>
            /// <param name="nachkommastellen">anzahl der gerundeten nachkommastellen</param>
            /// <returns>jahreswert in der benutzereinheit</returns>
            public double ValueInCurrentUnitSystem(int nachkommastellen)
            {
                Guid unitGuid = Guid.Empty;
                // Converts only the yearly value, rounded to the given number of decimals.
                double value = UnitExtension.Instance.Value(YearlyValueSI, nachkommastellen, QuantityId, ref unitGuid);
                return value;
            }

            /// <summary>
            /// the values are converted to the current unit system of the application.
            /// </summary>
            /// <param name="nachkommastellen">anzahl der gerundeten nachkommastellen</param>
            /// <returns>jahreswert in der benutzereinheit</returns>
            public string ValueAndUnitInCurrentUnitSystem(int nachkommastellen = 0)
            {
                // A positive or negative infinite yearly value is shown as "n.d." instead of being
                // formatted; NaN is not caught here and goes on to ValueAndUnit.
                if ((double.IsInfinity(YearlyValueSI) || double.IsPositiveInfinity(YearlyValueSI) || double.IsNegativeInfinity(YearlyValueSI)))
                {
                    return "n.d.";
                }
                else
                {
                    return UnitExtension.Instance.ValueAndUnit(YearlyValueSI, nachkommastellen, QuantityId);
                }
            }

            /// <summary>
            /// the values are converted to the current unit system of the application.
            /// </summary>
            /// <param name="nachkommastellen">anzahl der gerundeten nachkommastellen</param>
            /// <returns>jahreswert in der benutzereinheit</returns>
            public string ValueAndUnitInCurrentUnitSystemPerYear(int nachkommastellen = 0)
            {
                if ((double.IsInfinity(YearlyValueSI) || double.IsPositiveInfinity(YearlyValueSI) || double.IsNegativeInfinity(YearlyValueSI)))
                {
                    return "n.d.";
                }
                else
                {
                    // Same check and formatting as ValueAndUnitInCurrentUnitSystem, with "/" and
                    // the localized year word appended to the formatted value.
                    return UnitExtension.Instance.ValueAndUnit(YearlyValueSI, nachkommastellen, QuantityId) + "/" + Resources.RS_Jahr;
                }
            }
        }

        /// <summary>
        /// A simulation message made of an id used as its key, a display text and an ErrorType; the
        /// constructor sets all three, and all stay writable.
        /// </summary>
        public class Meldung
        {
            public Meldung(String Id, string Message, ErrorType Type)
            {
                this.Id = Id;
                this.Message = Message;
                this.Type = Type;
            }

            private string _id;
            private string _message;
            private ErrorType _type;

            /// <summary>
            /// Getter und Setter für Id
            /// </summary>
            public String Id
            {
                get { return _id; }
                set { _id = value; }
            }
            /// <summary>
            /// Getter und Setter für Message
            /// </summary>
            public String Message
            {
                get { return _message; }
                set { _message = value; }
            }
            /// <summary>
            /// Getter und Setter für Type
            /// </summary>
            public ErrorType Type
            {
                get { return _type; }
                set { _type = value; }
            }

        }
        #endregion
    }
}
