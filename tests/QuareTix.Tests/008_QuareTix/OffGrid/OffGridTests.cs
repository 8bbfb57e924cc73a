using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.Infrastructure;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.Tests.MainProgram.Economy;
using Xunit;

namespace QuareTix.Tests.MainProgram.OffGrid
{
    /// <summary>
    /// The off-grid dialogs of the battery page (ucBatterie opens FormLaderegelung and
    /// FormBatterieschonbetrieb, ucClusterkonfiguration opens FormClusterkonfig), on a project from
    /// the new-project template, as a user fills them in.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class OffGridTests
    {
        public OffGridTests(ProgramSession session)
        {
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, args.Length == 0 ? new object[] { null, null } : args);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Automatic cluster configuration: the battery inverters that carry the peak load are
        /// searched in the product database, then the batteries (the user's last picks) for the
        /// autonomy time; the chosen configuration becomes the project's clusters.
        /// </summary>
        [Fact]
        public void ClusterConfigurationTakesInvertersAndBatteriesFromTheDatabase()
        {
            Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            var context = IoCFactory.Resolve<PVDB3Context>();
            IniObj.Instance.LastBatIDs = context.Products.OfType<Products_PVBattery>().Select(b => b.ID).ToList();
            // A steady load of 0.5 kW all year (single phase, as the inverters in the database).
            model.KabelData.AnzahlPhasen.Value = 1;
            var profile = model.VerbrauchData.KeinPrio.Lastprofil;
            for (int hour = 0; hour < profile.Count; hour++) profile[hour] = 0.5;

            using (var form = new FormClusterkonfig(new ClustersPresenter(null, model.Clusterkonfiguration), model.Clusterkonfiguration))
            {
                form.Show();
                var inverters = Field<QuareTix.MainPages.UserControls.ucBatteriewechselrichterAuswahl>(form, "batterieInverterSelector");
                Call(inverters, "buttonCpr_Click");
                Assert.True(inverters.InverterConfigSelected);
                Call(form, "ZurueckB_Click");
                var batteries = Field<QuareTix.MainPages.UserControls.ucBatterieAuswahl>(form, "batterieSelector");
                Call(batteries, "buttonVerschaltung_Click");
                Assert.True(batteries.ConfigSelected);
                var chosen = batteries.SelectedConfig;
                Call(form, "WeiterB_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);

                var clusters = model.Clusterkonfiguration.Clusters;
                Assert.Equal(chosen.Sum(c => c.Haeufigkeit), clusters.Count);
                var cluster = clusters[0];
                Assert.Equal(chosen[0].WRType.ID, cluster.BattWechselrichter.Parameter.ID);
                Assert.Equal(chosen[0].BattType.ID, cluster.Batterie.Parameter.ID);
                // The load peaks for hours on end: the inverters carry it with their rated power.
                Assert.True(cluster.AnzahlWR.Value * cluster.BattWechselrichter.Parameter.AC_RatedPower_25C >= 500);
                // The battery string's voltage is the inverter's battery voltage.
                Assert.Equal(cluster.BattWechselrichter.Parameter.Batt_RatedInputVoltage,
                    cluster.AnzahlBattReihe * cluster.Batterie.Parameter.RatedVoltage * cluster.Batterie.Parameter.NumberOfCellsSerie);
                Assert.NotEmpty(cluster.BattWechselrichter.Parameter.EfficiencyCalc1);
            }
        }

        /// <summary>Without a consumption (the template has none) the inverter search finds nothing and says why.</summary>
        [Fact]
        public void ClusterConfigurationWithoutConsumptionFindsNoInverters()
        {
            Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            Assert.Equal(0, model.VerbrauchData.Verbrauch.Jahreswert);
            using (var form = new FormClusterkonfig(new ClustersPresenter(null, model.Clusterkonfiguration), model.Clusterkonfiguration))
            {
                var inverters = Field<QuareTix.MainPages.UserControls.ucBatteriewechselrichterAuswahl>(form, "batterieInverterSelector");
                Call(inverters, "buttonCpr_Click");
                Assert.False(inverters.InverterConfigSelected);
                var list = Field<QuareTix.MainPages.UserControls.ucClusterList>(inverters, "_ucClusterList");
                Assert.Equal(QuareTix.Properties.Resources.RS_MeldungKeinVerbrauch, Field<Label>(list, "label12").Text);
            }
        }

        /// <summary>
        /// Each step takes its own input: on step one an arrow key moves the inverter list's choice
        /// and Weiter opens step two, where the arrow key moves the battery list's choice.
        /// </summary>
        [Fact]
        public void ClusterConfigurationStepsTakeArrowKeysAndWeiterInTurn()
        {
            Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            var context = IoCFactory.Resolve<PVDB3Context>();
            IniObj.Instance.LastBatIDs = context.Products.OfType<Products_PVBattery>().Select(b => b.ID).ToList();
            model.KabelData.AnzahlPhasen.Value = 1;
            var profile = model.VerbrauchData.KeinPrio.Lastprofil;
            for (int hour = 0; hour < profile.Count; hour++) profile[hour] = 0.5;

            using (var form = new FormClusterkonfig(new ClustersPresenter(null, model.Clusterkonfiguration), model.Clusterkonfiguration))
            {
                form.Show();
                var inverters = Field<QuareTix.MainPages.UserControls.ucBatteriewechselrichterAuswahl>(form, "batterieInverterSelector");
                Call(inverters, "buttonCpr_Click");
                var inverterList = Field<QuareTix.MainPages.UserControls.ucClusterList>(inverters, "_ucClusterList");
                Call(form, "ucSchatten_und_Modul_ClosePopups", form, new KeyEventArgs(Keys.Down));
                Assert.Equal(1, Field<int>(inverterList, "ViewIndex"));

                Call(form, "WeiterB_Click");
                var batteries = Field<QuareTix.MainPages.UserControls.ucBatterieAuswahl>(form, "batterieSelector");
                Assert.Same(batteries, Field<Panel>(form, "ucSchatten_und_Modul").Controls[0]);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Call(batteries, "buttonVerschaltung_Click");
                Call(form, "ucSchatten_und_Modul_ClosePopups", form, new KeyEventArgs(Keys.Down));
                Assert.Equal(1, Field<int>(Field<QuareTix.MainPages.UserControls.ucClusterList>(batteries, "clustersKonfig"), "ViewIndex"));
                Assert.Equal(1, Field<int>(inverterList, "ViewIndex"));
            }
        }

        /// <summary>Charge control: the charge stages the user sets reach the cluster's battery on OK.</summary>
        [Fact]
        public void ChargeControlValuesReachTheBattery()
        {
            Load.LoadNewProjectTemplate();
            var battery = ModelClass.Instance.Clusterkonfiguration.Clusters[0].Batterie;
            using (var form = new FormLaderegelung(ModelClass.Instance.Clusterkonfiguration, 0))
            {
                form.Show();
                Field<CheckBox>(form, "P2").Checked = false;
                Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "T_Lade_1").Value = 90.0;
                Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "U_Lade_1").Value = 2.45;
                Call(form, "OnOKButtonClick");
            }
            // The form shows minutes, the model keeps seconds.
            Assert.Equal(5400, battery.TLade1.Value);
            Assert.Equal(2.45, battery.ULade1.Value, 6);
            Assert.False(battery.UseStandardLoadValues.Value);
        }

        /// <summary>"Standard values" puts the standard charge stages back and locks the fields.</summary>
        [Fact]
        public void ChargeControlStandardValuesResetTheStages()
        {
            Load.LoadNewProjectTemplate();
            var battery = ModelClass.Instance.Clusterkonfiguration.Clusters[0].Batterie;
            battery.UseStandardLoadValues.Value = false;
            battery.TLade1.Value = 600;
            using (var form = new FormLaderegelung(ModelClass.Instance.Clusterkonfiguration, 0))
            {
                form.Show();
                var t1 = Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "T_Lade_1");
                Assert.Equal(10.0, Convert.ToDouble(t1.Value));
                Field<CheckBox>(form, "P2").Checked = true;
                Assert.False(t1.Enabled);
                Assert.Equal(120.0, Convert.ToDouble(t1.Value));
                Call(form, "OnOKButtonClick");
            }
            Assert.Equal(7200, battery.TLade1.Value);
            Assert.True(battery.UseStandardLoadValues.Value);
        }

        /// <summary>
        /// Battery protection mode: a switching time is put on the quarter-hour grid, at least a
        /// quarter hour before its end time; times and SOC levels reach the inverter on OK.
        /// </summary>
        [Fact]
        public void BatteryProtectionTimesSnapToQuarterHoursAndReachTheInverter()
        {
            Load.LoadNewProjectTemplate();
            var inverter = ModelClass.Instance.Clusterkonfiguration.Clusters[0].BattWechselrichter;
            inverter.Time1Stufe1.Value = "06:00";
            inverter.Time2Stufe1.Value = "20:00";
            using (var form = new FormBatterieschonbetrieb(ModelClass.Instance.Clusterkonfiguration, 0))
            {
                form.Show();
                var start = Field<Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit>(form, "TextBoxUltraWinMaskedEditValue1");
                start.Value = "07:37";
                Call(form, "valueChangedMaskedEditValue1");
                Assert.Equal("07:45", start.Value.ToInvariantTime());
                // A start within a quarter hour of the end is put a quarter hour before it.
                start.Value = "19:55";
                Call(form, "valueChangedMaskedEditValue1");
                Assert.Equal("19:45", start.Value.ToInvariantTime());
                Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "UltraNumericEditorValue2").Value = 35;
                Call(form, "ButtonEx1_Click");
            }
            Assert.Equal("19:45", inverter.Time1Stufe1.Value);
            Assert.Equal("20:00", inverter.Time2Stufe1.Value);
            Assert.Equal(35, inverter.SOCStufe1.Value);
        }

        /// <summary>Battery protection mode: an SOC level the user changes and leaves is dropped on Cancel.</summary>
        [Fact]
        public void BatteryProtectionCancelKeepsTheInverterSocLevel()
        {
            Load.LoadNewProjectTemplate();
            var inverter = ModelClass.Instance.Clusterkonfiguration.Clusters[0].BattWechselrichter;
            int before = inverter.SOCStufe1.Value;
            using (var form = new FormBatterieschonbetrieb(ModelClass.Instance.Clusterkonfiguration, 0))
            {
                form.Show();
                Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "UltraNumericEditorValue2").Value = before + 15;
                form.ValidateChildren();
                Field<Button>(form, "ButtonEx2").PerformClick();
            }
            Assert.Equal(before, inverter.SOCStufe1.Value);
        }

        /// <summary>
        /// The results note on protection-mode hours counts the hours of every cluster: one hour
        /// at level 1 in the first cluster and two in the second give 3 hours.
        /// </summary>
        [Fact]
        public void ProtectionHourNoteCountsEveryCluster()
        {
            Load.LoadNewProjectTemplate();
            var clusters = ModelClass.Instance.Clusterkonfiguration.Clusters;
            clusters.RemoveRange(1, clusters.Count - 1);
            clusters.Add(new ClusterModel());
            var manager = new OffGridResultsManager();
            foreach (var logging in manager.ResultGroups.SelectMany(g => g.Loggings))
            {
                logging.Values = new double[8760];
            }
            // Each cluster has three groups; the third logs its protection-mode level.
            manager.ResultGroups[2].Loggings[0].Values[10] = 1;
            manager.ResultGroups[5].Loggings[0].Values[10] = 1;
            manager.ResultGroups[5].Loggings[0].Values[11] = 1;

            manager.CalculateResults(Enumerable.Range(0, 8760).Select(h => h * 3600.0).ToArray());

            string note = string.Format(QuareTix.Properties.Resources.RS_Stunden_des_Jahres_in_Batterieschonbetrieb, 3, 1);
            Assert.Contains(manager.SetMeldungen(), m => m.Message == note);
        }
    }
}
