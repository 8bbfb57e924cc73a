/*
 * Drives two of the program's dialogs on the new-project template and checks what they write back
 * to the model. The customer dialog test points the GeoNames client's static endpoint at a local
 * loopback server and records any message box through a DialogAnswerer. It puts the configured
 * endpoint back at the end. The grid dialog tests set the phase and voltage combo boxes, press OK
 * or "load default", and check the cable model or the offered voltages. Each test starts by
 * loading the template.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.Source.Deklarationen;
using QuareTix.Tests.MainProgram.Economy;
using QuareTix.Tests.WebServices;
using QuareTix.WebServices.GeoNames;
using Xunit;

namespace QuareTix.Tests.Program.Pages
{
    /// <summary>
    /// The project page's customer dialog (FormCustomerDetails as ucProject opens it) and the
    /// system page's grid dialog (FormACNetz), each on the new-project template.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class ProjectAndGridTests
    {
        public ProjectAndGridTests(ProgramSession session)
        {
        }

        [Fact]
        public void PostalCodeGivesCityAndStateFromTheGeoNamesServer()
        {
            using (var geoNames = new LoopbackServer("geonames_server.py"))
            {
                // The program's app.config points GeoNamesServiceUrl at the stand-in; the test's
                // configuration has no such setting, so the client's address read from it is set here.
                FieldInfo endPoint = typeof(GeoNamesClient).GetField("EndPoint", BindingFlags.Static | BindingFlags.NonPublic);
                // The endpoint is static, so the configured value is kept here and set back after
                // the test. Otherwise later tests would still use this server, which is disposed
                // at the end of the using block.
                object configured = endPoint.GetValue(null);
                endPoint.SetValue(null, new EndpointAddress(geoNames.Url));
                Load.LoadNewProjectTemplate();
                ProjectdataModel project = ModelClass.Instance.ProjectData;
                var form = new FormCustomerDetails(project.CustomerDetails, new AnschriftPresenter(project.KundenAdresse), project.AnlagenStandort);
                form.Show();
                Control zip = DialogAnswerer.Find<Control>(form, "txtZIPCode");
                Control city = DialogAnswerer.Find<Control>(form, "txtCity");
                Button search = DialogAnswerer.Find<Button>(form, "btnSuchePLZ");
                var messages = new System.Collections.Generic.List<string>();
                // Windows without message text return false and are left alone. Message boxes are
                // recorded and closed, so the empty-code search can be checked without a modal box
                // blocking the click.
                using (new DialogAnswerer(f =>
                {
                    string text = DialogAnswerer.MessageText(f);
                    if (text == null) return false;
                    messages.Add(text);
                    f.Close();
                    return true;
                }))
                {
                    zip.Text = "10115";
                    search.PerformClick();
                    Assert.Empty(messages);
                    Assert.Equal("Berlin", city.Text);
                    Assert.Equal("Berlin", DialogAnswerer.Find<Control>(form, "txtState").Text);

                    // An empty postal code finds nothing: the dialog says so and keeps the city.
                    zip.Text = "";
                    search.PerformClick();
                    // Exactly one message is expected: the successful search added none, as
                    // asserted above.
                    Assert.Equal(new[] { Properties.Resources.RS_KeinErgebnisBeiPLZSuche }, messages);
                    Assert.Equal("Berlin", city.Text);
                    // The code is set back so that OK writes 10115 to the address rather than an
                    // empty code.
                    zip.Text = "10115";
                }

                DialogAnswerer.Find<Button>(form, "btnOk").PerformClick();
                Assert.Equal("10115", project.KundenAdresse.ZIPCode.Value);
                Assert.Equal("Berlin", project.KundenAdresse.City.Value);
                form.Close();
                endPoint.SetValue(null, configured);
            }
        }

        [Fact]
        public void GridDialogWritesPhasesAndVoltageToTheProject()
        {
            Load.LoadNewProjectTemplate();
            CableModel cable = ModelClass.Instance.KabelData;
            var form = new FormACNetz();
            form.Show();
            ComboBox phases = DialogAnswerer.Find<ComboBox>(form, "comboBoxPhases");
            ComboBox voltage = DialogAnswerer.Find<ComboBox>(form, "comboBoxVoltage");
            // The phase combo holds phase counts from one upward, so a count of n sits at index n
            // − 1. Index 1 therefore means 2 phases, as checked after OK.
            Assert.Equal(cable.AnzahlPhasen.Value - 1, phases.SelectedIndex);

            // Split phase offers 120 V only.
            phases.SelectedIndex = 1;
            // Changing the phase selection rebuilds the voltage list, and for two phases only one
            // entry remains.
            Assert.Equal(new[] { "120 V" }, voltage.Items.Cast<string>());
            DialogAnswerer.Find<Button>(form, "buttonOk").PerformClick();

            Assert.Equal(2, cable.AnzahlPhasen.Value);
            Assert.Equal(120.0, cable.NetzSpannung.Value);
            form.Close();
        }

        /// <summary>
        /// A project voltage other than 120 or 230 V is the grid dialog's third option; loading
        /// the default then leaves two options and shows the default's voltage.
        /// </summary>
        [Fact]
        public void GridDialogLoadsTheDefaultAfterAnOwnVoltage()
        {
            Load.LoadNewProjectTemplate();
            double defaultVoltage = ModelClass.Instance.KabelData.NetzSpannung.Value;
            ModelClass.Instance.KabelData.NetzSpannung.Value = 400;
            var form = new FormACNetz();
            form.Show();
            ComboBox voltage = DialogAnswerer.Find<ComboBox>(form, "comboBoxVoltage");
            // 400 V is neither 120 nor 230 V, so the dialog adds it as a third entry and selects
            // it.
            Assert.Equal("400 V", voltage.SelectedItem);

            DialogAnswerer.Find<Button>(form, "buttonLoadDefault").PerformClick();

            Assert.Equal(2, voltage.Items.Count);
            // The expected text uses the default double's string form, so a default of 230 gives
            // "230 V".
            Assert.Equal(defaultVoltage + " V", voltage.SelectedItem);
            form.Close();
        }
    }
}
