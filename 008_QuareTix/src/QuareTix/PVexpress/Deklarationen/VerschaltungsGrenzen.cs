/*
 * Holds configurable sizing limits: DimFaktor ranges with relative and absolute bounds, MPP
 * voltage and current factors, temperature and irradiance points for voltage checks, and switches
 * for percentage curtailment, Schieflast and a maximum system voltage. The constructor gives each
 * value a default. GetNewNecTemperatures can replace the three temperature points with readings
 * combined over all module fields. Setting IstDimFaktorBerechnen to true derives the four
 * DimFaktor bounds from simulated radiation through StartDimFakCalculation and CalculateDimFaktor.
 * Field and project data are read from the ModelClass.Instance singleton.
 */
using QuareTix.Deklarationen;
using SimulationFrameworkController = QuareTix.PVexpress.Deklarationen.SimulationFrameworkController;
using System;
using System.Linq;

namespace QuareTix.PVexpress.Deklarationen
{
    public class VerschaltungsGrenzen
    {
        /// <summary>
        /// Backing field for IstDimFaktorBerechnen; StartDimFakCalculation reads it to decide
        /// whether to compute.
        /// </summary>
        private bool _istDimFaktorBerechnen;

        /// <summary>
        /// Each value is created with a default and a resource string. The DimFaktor values are
        /// created before IstDimFaktorBerechnen is assigned, because that setter runs the
        /// calculation, which writes into them when the flag is true.
        /// </summary>
        public VerschaltungsGrenzen()
        {
            AbsMinDimFaktor = new ValueClass<double>(0.8, Properties.Resources.AbsMinDimFaktor);
            RelMinDimFaktor = new ValueClass<double>(0.9, Properties.Resources.RelMinDimFaktor);
            AbsMaxDimFaktor = new ValueClass<double>(1.2, Properties.Resources.AbsMaxDimFaktor);
            RelMaxDimFaktor = new ValueClass<double>(1.1, Properties.Resources.RelMaxDimFaktor);
            // This still goes through the setter, but StartDimFakCalculation returns at once on
            // false, so no simulation runs during construction.
            IstDimFaktorBerechnen = false;

            RelMaxMPP_U_Faktor = new ValueClass<double>(0.2, Properties.Resources.RelMaxMPP_U_Faktor);
            AbsMaxMPP_U_Faktor = new ValueClass<double>(0.4, Properties.Resources.AbsMaxMPP_U_Faktor);
            RelMinMPP_U_Faktor = new ValueClass<double>(0.2, Properties.Resources.RelMinMPP_U_Faktor);
            AbsMinMPP_U_Faktor = new ValueClass<double>(0.4, Properties.Resources.AbsMinMPP_U_Faktor);
            RelMax_I_WR = new ValueClass<double>(0.2, Properties.Resources.RelMax_I_WR);
            AbsMax_I_WR = new ValueClass<double>(0.4, Properties.Resources.AbsMax_I_WR);

            TMinMPP_U = new ValueClass<double>(70, Properties.Resources.TMinMPP_U);
            TMaxMPP_U = new ValueClass<double>(15, Properties.Resources.TMaxMPP_U);
            TLeerU = new ValueClass<double>(-10, Properties.Resources.TLeerU);
            GMinMPP_U = new ValueClass<double>(1000, Properties.Resources.GMinMPP_U);
            GMaxMPP_U = new ValueClass<double>(1000, Properties.Resources.GMaxMPP_U);
            GLeerU = new ValueClass<double>(1000, Properties.Resources.GLeerU);
            Verschiebefaktor = new ValueClass<double>(1, Properties.Resources.Verschiebefaktor);

            IstProzentualeAbregelung = false;
            ProzentualeAbregelung = new ValueClass<double>(0.7, Properties.Resources.ProzentualeAbregelung);

            NEC_Temperatures = false;

            IstSchieflast = true;
            Schieflast = new ValueClass<double>(4.6, Properties.Resources.Schieflast);

            IstMaxSystemSpannung = false;
            MaxSystemSpannung = new ValueClass<double>(1000, Properties.Resources.MaxSystemSpannung);
        }
        /// <summary>
        /// The three Sicherheit values are not assigned by the constructor and stay null until a
        /// caller sets them.
        /// </summary>
        public ValueClass<double> TminMPPSicherheit { get; set; }
        public ValueClass<double> TmaxMPPSicherheit { get; set; }
        public ValueClass<double> TLeerSicherheit { get; set; }
        public ValueClass<double> AbsMax_I_WR { get; set; }
        public ValueClass<double> AbsMaxDimFaktor { get; set; }
        public ValueClass<double> AbsMaxMPP_U_Faktor { get; set; }
        public ValueClass<double> AbsMinDimFaktor { get; set; }
        public ValueClass<double> AbsMinMPP_U_Faktor { get; set; }
        public bool IstSchieflast { get; set; }
        public bool NEC_Temperatures { get; set; }
        public ValueClass<double> Schieflast { get; set; }
        public bool IstMaxSystemSpannung { get; set; }
        public ValueClass<double> MaxSystemSpannung { get; set; }
        public bool IstDimFaktorBerechnen
        {
            get { return _istDimFaktorBerechnen; }
            // Every assignment, even one that repeats the current value, reruns
            // StartDimFakCalculation, so setting true starts a radiation simulation for each
            // module field.
            set
            {
                _istDimFaktorBerechnen = value;
                StartDimFakCalculation();
            }
        }

        public ValueClass<double> GLeerU { get; set; }
        public ValueClass<double> GMaxMPP_U { get; set; }
        public ValueClass<double> GMinMPP_U { get; set; }
        public ValueClass<double> RelMax_I_WR { get; set; }
        public ValueClass<double> RelMaxDimFaktor { get; set; }
        public ValueClass<double> RelMaxMPP_U_Faktor { get; set; }
        public ValueClass<double> RelMinDimFaktor { get; set; }
        public ValueClass<double> RelMinMPP_U_Faktor { get; set; }
        public ValueClass<double> TLeerU { get; set; }
        public ValueClass<double> TMaxMPP_U { get; set; }
        public ValueClass<double> TMinMPP_U { get; set; }
        public ValueClass<double> Verschiebefaktor { get; set; }
        public ValueClass<double> ProzentualeAbregelung { get; set; }

        public bool IstProzentualeAbregelung { get; set; }

        /// <summary>
        /// Combines the readings over all module fields by keeping the lowest minimum, the highest
        /// maximum and the lowest STC temperature.
        /// </summary>
        public void GetNewNecTemperatures()
        {
            NECTemperaturesReader.NECTemperatures necTemps = null;
            foreach (var moduleArea in ModelClass.Instance.PVModule.Modulfelder)
            {
                var geodata = ModelClass.Instance.ProjectData.GeometricData;
                string meteoName = ModelClass.Instance.ProjectData.MeteoName;
                var necTemp = new NECTemperaturesReader().GetNecTemperatures(geodata, moduleArea.Einbausituation.Value, meteoName);
                // If any field returns no readings, NEC_Temperatures is cleared and all three
                // temperature values are left unchanged, even when earlier fields had data.
                if (necTemp == null)
                {
                    NEC_Temperatures = false;
                    return;
                }
                if (necTemps == null)
                {
                    // The first result object becomes the accumulator and is changed in place by
                    // the Min/Max steps below. On the first pass it is compared with itself, which
                    // leaves it unchanged.
                    necTemps = necTemp;
                }
                necTemps.MinTemperatur = Math.Min(necTemps.MinTemperatur, necTemp.MinTemperatur);
                necTemps.MaxTemperatur = Math.Max(necTemps.MaxTemperatur, necTemp.MaxTemperatur);
                necTemps.STCTemperatur = Math.Min(necTemps.STCTemperatur, necTemp.STCTemperatur);
            }

            // The minimum temperature goes to TLeerU, the STC temperature to TMaxMPP_U and the
            // maximum temperature to TMinMPP_U.
            TLeerU.Value = necTemps.MinTemperatur;
            TMaxMPP_U.Value = necTemps.STCTemperatur;
            TMinMPP_U.Value = necTemps.MaxTemperatur;

        }

        /// <summary>
        /// Weights each field's simulated radiation by its Generatorleistung, sums the products and
        /// divides by GesamtGeneratorleistung. For example, fields of 4 and 6 with radiation 1000
        /// and 1200 and a total of 10 give (4000 + 7200) / 10 = 1120.
        /// </summary>
        public void StartDimFakCalculation()
        {
            if (!_istDimFaktorBerechnen) return;
            var value = 0.0;
            SimulationFrameworkController sfc = new SimulationFrameworkController();
            for (int i = 0; i < ModelClass.Instance.PVModule.Modulfelder.Count; i++)
            {
                value += (sfc.SimulateRadiation(ModelClass.Instance.PVModule.Modulfelder[i].ModulfeldId) * ModelClass.Instance.PVModule.Modulfelder[i].Generatorleistung);
            }
            value = value / ModelClass.Instance.PVModule.GesamtGeneratorleistung;
            CalculateDimFaktor(value);

        }

        /// <summary>
        /// Derives RelMaxDimFaktor from a fourth-degree polynomial in the radiation, minus 0.05,
        /// then sets the other three bounds at fixed offsets from it.
        /// </summary>
        public void CalculateDimFaktor(double Einstrahlung)
        {
            double value;
            // Inputs above 3000 are clamped, so the polynomial is never evaluated past that point.
            if (Einstrahlung > 3000) Einstrahlung = 3000;
            value = 3.8365175586E-14 * Math.Pow(Einstrahlung, 4)
                - 3.9612835826E-10 * Math.Pow(Einstrahlung, 3)
                + 1.5335584755E-06 * Math.Pow(Einstrahlung, 2)
                - 0.0027221251453 * Einstrahlung + 2.8489062193 - 0.05;
            // The value is rounded to two decimals. A result of 1.0, for example, gives RelMin
            // 0.6, AbsMax 1.2 and AbsMin 0.4.
            RelMaxDimFaktor.Value = Math.Round(value, 2);
            RelMinDimFaktor.Value = RelMaxDimFaktor.Value - 0.4;
            AbsMaxDimFaktor.Value = RelMaxDimFaktor.Value + 0.2;
            AbsMinDimFaktor.Value = RelMaxDimFaktor.Value - 0.6;
        }

    }
}
