using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.MainPages;
using QuareTix.PVSOL.Configuration;
using QuareTix.Tests.MainProgram.Economy;
using QuareTix.WorkflowManager;
using Xunit;

namespace QuareTix.Tests.Program.Pages
{
    /// <summary>
    /// The consumption page (ucVerbrauch with its group view UcLastabwurf) and the PV field page
    /// (ucPvField), each shown in a plain form and loaded as the workflow loads a page. The
    /// template's wiring is removed first: a page's load ends with the error list
    /// (FehlerController.SendErrors), whose wiring check stops on a hidden string.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class ConsumptionAndPvFieldTests
    {
        private readonly ProgramSession _session;

        public ConsumptionAndPvFieldTests(ProgramSession session)
        {
            _session = session;
        }

        private T ShowPage<T>(Func<T> create, out Form host) where T : Page
        {
            Load.LoadNewProjectTemplate();
            ModelClass.Instance.InverterData.Verschaltungen.Clear();
            T page = create();
            host = new Form();
            page.Dock = DockStyle.Fill;
            host.Controls.Add(page);
            host.Show();
            page.LoadPage(ModelClass.Instance);
            return page;
        }

        [Fact]
        public void ConsumersEnteredReachTheProjectAndItsChart()
        {
            var page = ShowPage(() => new ucVerbrauch("ucVerbrauch", new StatusCounter(), _session.Features), out Form host);
            // The consumer dialog (core DLL, a stand-in that writes nothing) leaves its hourly values
            // in this file: 0.5 kWh every hour of the year.
            File.WriteAllText(ConfigInfo.VerbrauchEinzelKeinLastabwurfPath,
                "<PVSOLverbraucher><ablesung><verbrauch>" + string.Join(";", Enumerable.Repeat("0.5", 8760)) + "</verbrauch></ablesung></PVSOLverbraucher>");
            UcLastabwurf group = All(page).OfType<UcLastabwurf>().Single();

            DialogAnswerer.Find<Button>(group, "btEinzel").PerformClick();

            // 8760 h * 0.5 kWh = 4380 kWh a year; January 744 h * 0.5 kWh = 372 kWh.
            Assert.Equal(4380, ModelClass.Instance.VerbrauchData.Verbrauch.Jahreswert, 6);
            Assert.Equal("Gesamt: 4380 kWh/a", DialogAnswerer.Find<Label>(group, "lblEinzelGesamt").Text);
            var chart = (DataTable)DialogAnswerer.Find<UltraChart>(group, "chartVerbrauch").Data.DataSource;
            Assert.Equal(372.0, (double)chart.Rows[0][0], 6);
            Assert.Equal(string.Format("{0:#,##0} kWh/Jahr", 4380.0), DialogAnswerer.Find<Label>(page, "lblVerbrauchJahr").Text);
            host.Close();
        }

        /// <summary>The page loaded for a grid-connected system and then for an off-grid one shows the consumer tree.</summary>
        [Fact]
        public void ConsumerTreeShowsAgainForAnOffGridSystem()
        {
            var page = ShowPage(() => new ucVerbrauch("ucVerbrauch", new StatusCounter(), _session.Features), out Form host);
            var split = DialogAnswerer.Find<SplitContainer>(page, "splitVerbraucher");
            Assert.True(split.Panel1Collapsed);

            ModelClass.Instance.SystemData.ID = "3";
            page.LoadPage(ModelClass.Instance);
            Assert.False(split.Panel1Collapsed);
            host.Close();
        }

        [Fact]
        public void PhotoPlanButtonReportsTheProgramMissing()
        {
            var page = ShowPage(() => new ucPvField("ucPvField", new StatusCounter(), _session.Features), out Form host);
            string asked = null;
            using (new DialogAnswerer(f =>
            {
                asked = DialogAnswerer.MessageText(f);
                if (asked == null) return false;
                f.DialogResult = DialogResult.No;
                f.Close();
                return true;
            }))
            {
                DialogAnswerer.Find<Button>(page, "photoPlanButton").PerformClick();
            }

            Assert.Equal(Properties.Resources.RS_PhotPlanNichtInstalliert, asked);
            Assert.False(PhotoPlan.HasValidResultFile);
            host.Close();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }
    }
}
