using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.CPR_WebService;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVexpress.MainPages;
using QuareTix.PVSOL.Configuration;
using QuareTix.Tests.WebServices;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// The US economy of a planned project (page ucEconomyNA) against the rate-and-finance
    /// stand-in (stubs/servers/cpr_server.py; the appSetting CprServiceUrl points at it). The demo
    /// edition (licence stand-in: not registered) is stopped where the code asks IsRegistered /
    /// IsRegisterd; the test goes on behind those checks with its own calls.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class EconomyNATests : IDisposable
    {
        private const string Zip = "95814";
        private readonly ProgramSession _session;
        private readonly LoopbackServer _server = new LoopbackServer("cpr_server.py");

        public EconomyNATests(ProgramSession session)
        {
            _session = session;
            SetCprServiceUrl(_server.Url + "/nlpenterprise/webservice/webservice.aspx");
        }

        public void Dispose()
        {
            SetCprServiceUrl(null);
            _server.Dispose();
        }

        /// <summary>
        /// What the appSetting CprServiceUrl gives the program: CprProxy keeps it in a static field
        /// when it is first used, which is set here for this test run (null: the code's own address).
        /// </summary>
        private static void SetCprServiceUrl(string url)
        {
            typeof(CprProxy).GetField("Url", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .SetValue(null, url ?? ConfigurationManager.AppSettings["CprServiceUrl"] ?? "http://webservice.example/nlpenterprise/webservice/webservice.aspx");
        }

        [Fact]
        public void UsEconomyStopsInTheDemoEditionAndIsComputedBehindTheChecks()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            model.SystemData.EcononmyID = "88";
            Assert.True(model.SystemData.WithUSEconomy);
            model.ProjectData.AnlagenStandort.ZIPCode.Value = Zip;
            Assert.False(new KsModel(ProgramInfo.DomainPv).IsRegistered);

            // The page in the demo edition: no rates are asked for, the demo notice is shown.
            var messages = new System.Collections.Generic.List<string>();
            var page = new ucEconomyNA("ucEconomyNA", new StatusCounter(), _session.Features);
            using (new DialogAnswerer(form =>
            {
                string text = DialogAnswerer.MessageText(form);
                if (text == null) return false;
                messages.Add(text);
                form.Close();
                return true;
            }))
            {
                page.LoadPage(model);
            }
            Assert.Equal(new[] { QuareTix.Properties.Resources.RS_TarifeDemo }, messages);

            // Behind the check: the utilities and rates of the ZIP code from the rate service.
            var utilities = model.EconomyNAModel.ResidentialUtilitiesNames(Zip);
            Assert.Equal(new[] { "Sacramento Municipal Utility District", "Pacific Gas & Electric Co" }, utilities.Keys);
            page.LoadPage(model);
            var utilityCombo = DialogAnswerer.Find<ComboBox>(page, "cbMaxUtility");
            Assert.Equal(utilities.Keys, utilityCombo.Items.Cast<string>());
            Assert.Equal(utilities[utilityCombo.Items[model.EconomyNAModel.Utility].ToString()], (System.Collections.Generic.List<string>)DialogAnswerer.Find<ComboBox>(page, "cbMaxRate").DataSource);

            // The loan dialog: a refinanced loan asks for the existing loan's rate.
            using (var loan = new FormLoan(model.EconomyNAModel.Loan, model.EconomyNAModel.SystemLive, true))
            {
                loan.Show();
                DialogAnswerer.Find<ComboBox>(loan, "comboBoxLoanType").SelectedIndex = (int)LoanTypeEnum.Refinance;
                Assert.True(DialogAnswerer.Find<Label>(loan, "labelExistingLoanRate").Visible);
                loan.Close();
            }

            // The results in the demo edition: the results page hands the licence check over
            // (KsViewLoader.ShowNotAvailableDlg); it stops the finance request.
            double yield = 3600 * 3.6e6;
            var results = new EconomyNAResultModel { IsRegisterd = new KsViewLoader(ProgramInfo.DomainPv).ShowNotAvailableDlg };
            messages.Clear();
            using (new DialogAnswerer(form =>
            {
                string text = DialogAnswerer.MessageText(form);
                if (text == null) return false;
                messages.Add(text);
                form.Close();
                return true;
            }))
            {
                results.RefreshData(model.EconomyNAModel, Zip, "4.5", "30", "0", yield);
            }
            Assert.Equal(QuareTix.Properties.Resources.rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar, messages.First());
            Assert.Empty(results.CashFlowTable);

            // Behind the check: the finance service's results, shown through the economy wrapper.
            results.IsRegisterd = () => true;
            results.RefreshData(model.EconomyNAModel, Zip, "4.5", "30", "0", yield);
            Assert.Equal(model.EconomyNAModel.SystemLive + 1, results.CashFlowTable.Count);
            var shown = new EconomyWrapper();
            model.EconomyNAModel.FillWrapper(shown);
            results.FillWrapper(shown);
            Assert.Equal(results.CashFlowTable.Select(y => y.CumulativeCashFlow), shown.CashFlowZahlungsfolge);
        }

        /// <summary>
        /// The page's REC dialog (bt_rec_Click) edits the credit's degradation in %/yr and keeps it
        /// as a fraction: 0.5 %/yr is 0.5 / 100 = 0.005.
        /// </summary>
        [Fact]
        public void RecDialogKeepsTheDegradationRate()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var data = ModelClass.Instance.EconomyNAModel;
            using (var rec = new FormRec(data.REC, data.SystemLive))
            {
                rec.Show();
                DialogAnswerer.Find<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(rec, "editorDegradation").Value = 0.5;
                DialogAnswerer.Find<Button>(rec, "okButton").PerformClick();
            }
            Assert.Equal(0.005, data.REC.Degradation, 6);
        }

        /// <summary>
        /// The page's loan dialog (btLoan_Click) edits the project's loan itself: switching between
        /// percentage and amount and then pressing Cancel leaves the loan as it was.
        /// </summary>
        [Fact]
        public void LoanDialogCancelKeepsThePaymentChoice()
        {
            QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
            var loan = ModelClass.Instance.EconomyNAModel.Loan;
            bool before = loan.PaymentAmountNotPercentFinanced;
            using (var form = new FormLoan(loan, ModelClass.Instance.EconomyNAModel.SystemLive, true))
            {
                form.Show();
                DialogAnswerer.Find<RadioButton>(form, before ? "radioButtonLoanAmount" : "radioButtonPercentageLoan").Checked = true;
                DialogAnswerer.Find<Button>(form, "buttonCancel").PerformClick();
            }
            Assert.Equal(before, loan.PaymentAmountNotPercentFinanced);
        }
    }
}
