using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using combit.ListLabel16;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.Report;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// The project report: the report settings (FormReportSettings) choose the sections,
    /// ReportWriter writes the project's rows, PrintModule hands them to the report engine's
    /// stand-in (stubs/ListLabel) and FormProjectReport previews what it rendered.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class ReportTests
    {
        public ReportTests(ProgramSession session)
        {
        }

        [Fact]
        public void ThePreviewShowsTheProjectsDataInTheChosenSections()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            model.ProjectData.Projekttitel.Value = "Einfamilienhaus Muster";
            var module = model.PVModule.ModulfeldSelected.Modul;

            // The results page configures the report for the project (ResultsPresenter); then the
            // report settings: the title page switched off, as a user unticks it.
            model.Result.ReportConfig.ConfigureReport();
            using (var settings = new FormReportSettings())
            {
                settings.Show();
                var tree = DialogAnswerer.Find<TreeView>(settings, "treeViewReports");
                var titlePage = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == QuareTix.Properties.Resources.RS_TitelblattAnzeigen);
                titlePage.Checked = false;
                DialogAnswerer.Find<Button>(settings, "OkButton").PerformClick();
            }
            Assert.False(model.Result.ReportConfig.Titelblatt);

            var results = new DataTable();
            results.Columns.Add("Name");
            results.Columns.Add("Wert");
            results.Rows.Add("Jährlicher Ertrag", "4321 kWh");
            var writer = new ReportWriter(IntPtr.Zero)
            {
                SimulationsErgebnisse = results,
                SimulationsBilder = new Dictionary<string, string>()
            };
            string previewFile = null;
            int pages = 0;
            using (new DialogAnswerer(form =>
            {
                if (!(form is FormProjectReport)) return false;
                var preview = DialogAnswerer.Find<ListLabelPreviewControl>(form, "llpv_Preview");
                previewFile = preview.FileName;
                pages = preview.PageCount;
                form.Close();
                return true;
            }))
            {
                writer.StartReport(false);
            }

            Assert.True(model.Result.ReportConfig.ReportAvailable);
            Assert.Equal(Path.Combine(ConfigInfo.UserDir, "run.pdf"), previewFile);
            Assert.True(pages > 1);
            string text = File.ReadAllText(previewFile);
            Assert.Contains("Einfamilienhaus Muster", text);
            Assert.Contains(module.Name, text);
            Assert.Contains(module.Company.Name, text);
            Assert.Contains("Jährlicher Ertrag\t4321 kWh", text);
            // The template is told that the title page is off.
            Assert.Contains("<TXT$Titelblatt$>\t0", text);
        }
    }
}
