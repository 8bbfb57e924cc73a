using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using QuareTix.Common;
using QuareTix.PVexpress;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// Settings ▸ options: FormSettings writes the user data, the update choice and (through
    /// ucRegionalSettings) the unit system and country of new projects into the user ini; the next
    /// start reads them back from there (IniObj.Load).
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class SettingsTests
    {
        private readonly ProgramSession _session;

        public SettingsTests(ProgramSession session)
        {
            _session = session;
        }

        [Fact]
        public void ChangedSettingsAreReadBackAtTheNextStart()
        {
            Assert.True(_session.Features.UnitsSelection);
            string unitSystem;
            using (var settings = new FormSettings(SettingsGroup.UserData, _session.Features, _session.Features))
            {
                settings.Show();
                Application.DoEvents();
                DialogAnswerer.Find<UltraTextEditor>(settings, "tbCompany").Text = "Solarteur Muster";
                DialogAnswerer.Find<UltraTextEditor>(settings, "tbEmail").Text = "info@solarteur.example";
                var autoUpdate = DialogAnswerer.Find<CheckBox>(settings, "cbAutoUpdate");
                autoUpdate.Checked = !autoUpdate.Checked;
                var regional = DialogAnswerer.Find<ucRegionalSettings>(settings, "_ucRegionalSettings");
                var units = DialogAnswerer.Find<ComboBox>(regional, "cmb_Units");
                units.SelectedIndex = units.Items.Count - 1;
                unitSystem = ((UnitSystem)units.SelectedItem).ID.ToString();
                bool updateChoice = autoUpdate.Checked;

                DialogAnswerer.Find<Button>(settings, "btnOk").PerformClick();

                // The next start: the user ini is read again.
                IniObj.Instance.Load();
                Assert.Equal("Solarteur Muster", IniObj.Instance.UserData.Unternehmen);
                Assert.Equal("info@solarteur.example", IniObj.Instance.UserData.EMail);
                Assert.Equal(updateChoice, IniObj.Instance.Update.IsOnceADay);
                Assert.Equal(unitSystem, IniObj.Instance.UserUnitSystem);
            }
        }

        /// <summary>
        /// The unit system chosen is written to the user ini, so the next start (a new settings
        /// object, the program starting on its first unit system) takes it again.
        /// </summary>
        [Fact]
        public void ChosenUnitSystemIsReadBackAtTheNextStart()
        {
            var units = UnitExtension.Instance;
            Guid before = units.UnitSystemID, us = units.Systems.First(s => s.System == UnitEnum.US).ID;
            try
            {
                IniObj.Instance.UserUnitSystem = us.ToString();
                IniObj.Instance.Save();
                units.UnitSystemID = units.Systems[0].ID;

                Activator.CreateInstance(typeof(IniObj), true);
                Assert.Equal(us, units.UnitSystemID);
            }
            finally
            {
                IniObj.Instance.UserUnitSystem = before.ToString();
                IniObj.Instance.Save();
            }
        }

        /// <summary>
        /// The projects folder chosen in the options is read by the next start's settings object
        /// (a new IniObj reads the defaults and the user ini); the start takes it as the projects
        /// folder (ConfigController.SetConfigValues). The folder the tests run with is put back.
        /// </summary>
        [Fact]
        public void ProjectsFolderIsReadBackAtTheNextStart()
        {
            string before = IniObj.Instance.Projekte, beforeDir = ConfigInfo.UserProjectsDir;
            string folder = Path.Combine(Path.GetTempPath(), "008-projects");
            try
            {
                using (var settings = new FormSettings(SettingsGroup.UserData, _session.Features, _session.Features))
                {
                    settings.Show();
                    Application.DoEvents();
                    DialogAnswerer.Find<UltraTextEditor>(settings, "tbDefaultProjDir").Text = folder;
                    DialogAnswerer.Find<Button>(settings, "btnOk").PerformClick();
                }

                var nextStart = (IniObj)Activator.CreateInstance(typeof(IniObj), true);
                Assert.Equal(folder, nextStart.Projekte);
            }
            finally
            {
                IniObj.Instance.Projekte = before;
                ConfigInfo.UserProjectsDir = beforeDir;
                IniObj.Instance.Save();
            }
        }

        /// <summary>
        /// On the first start there is no user ini yet: the settings object takes the user data and
        /// the language from the defaults file.
        /// </summary>
        [Fact]
        public void FirstStartTakesTheDefaultsFile()
        {
            string defaults = ConfigInfo.IniDefaultPath, user = ConfigInfo.IniPath;
            string folder = Path.Combine(Path.GetTempPath(), "008-defaults-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                ConfigInfo.IniDefaultPath = Path.Combine(folder, "Dokumente");
                ConfigInfo.IniPath = Path.Combine(folder, "no user ini");
                File.WriteAllText(ConfigInfo.IniDefaultPath, "<RootIni IsProjectStatus=\"True\"><UserData Unternehmen=\"Solarteur Muster\" />" +
                    "<SelectedLanguage SelectedLanguage=\"en\" /></RootIni>");

                var firstStart = (IniObj)Activator.CreateInstance(typeof(IniObj), true);
                Assert.Equal("Solarteur Muster", firstStart.UserData.Unternehmen);
                Assert.Equal("en", firstStart.Sprache);
            }
            finally
            {
                ConfigInfo.IniDefaultPath = defaults;
                ConfigInfo.IniPath = user;
                Directory.Delete(folder, true);
            }
        }
    }
}
