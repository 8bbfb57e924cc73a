using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QuareTix.Contracts;
using QuareTix.DB.PV;
using QuareTix.PVexpress;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL.Configuration;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// The program's start as Program.Main does it up to the main window: program values and
    /// paths, features, the documents check (which copies the default ini), the IoC container and
    /// the database context (over a private copy of the user database). Once per test run; a test
    /// that needs a project loads the new-project template (Load.LoadNewProjectTemplate, the first step
    /// of ModelClass.NewProject; its last step stops on a hidden string).
    /// </summary>
    public sealed class ProgramSession
    {
        private static readonly object Lock = new object();
        private static bool _started;

        public ProgramSession()
        {
            lock (Lock)
            {
                if (!_started) Start();
                // Each collection starts the IoC container again: the 001 and 002 tests start their own.
                var ioc = new QuareTix.Infrastructure.IoCFactoryConfiguration { SdfFilePath = ConfigInfo.DbUserPath, ExeName = "PVSOL" };
                QuareTix.Infrastructure.IoCFactory.Initzialize(ioc);
                QuareTix.DB.PV3.EntitiesAdapter.Instance().Context = QuareTix.Infrastructure.IoCFactory.Resolve<QuareTix.Contracts.Model.PVDB3Context>();
            }
        }

        private static void Start()
        {
            var cntrl = new ConfigController();
            cntrl.SetProgramValues();
            cntrl.SetConfigValues();
            PVDBViewLoader.FeaturesManager = FeatureSettings.ReadFeatures(ConfigInfo.GetConfigXml(ConfigInfo.FeaturesXml));
            Assert.True(cntrl.CheckAllDocumentsExists());
            // A private copy of the user database, so the tests' imports stay in this run.
            var dbDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "008-tests-" + Guid.NewGuid());
            System.IO.Directory.CreateDirectory(dbDir);
            ConfigInfo.DbUserPath = System.IO.Path.Combine(dbDir, "WBPro.sdf");
            System.IO.File.Copy(ConfigInfo.DbConfigPath, ConfigInfo.DbUserPath, true);
            _started = true;
        }

        public FeatureSettings Features => (FeatureSettings)PVDBViewLoader.FeaturesManager;
    }

    /// <summary>The status panel a page reports to (it only counts the reports).</summary>
    public sealed class StatusCounter : QuareTix.TelriLor.IUpdateStatus
    {
        public int Updates { get; private set; }

        public void UpdateStatus()
        {
            Updates++;
        }
    }

    [CollectionDefinition("008 economy, report, settings")]
    public class WinFormsCollection : ICollectionFixture<ProgramSession>
    {
    }

    /// <summary>
    /// Answers the modal dialogs a job opens, as a user would: every 200 ms the handler is offered
    /// the open forms; a form it returns true for counts as answered.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 200 };

        public DialogAnswerer(Func<Form, bool> answer)
        {
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && answer(form)) Answered.Add(form.GetType().Name);
                }
            };
            _timer.Start();
        }

        public System.Collections.Generic.List<string> Answered { get; } = new System.Collections.Generic.List<string>();

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }

        /// <summary>The text of a message box (Mono's MessageBoxForm keeps it in a field), else null.</summary>
        public static string MessageText(Form form)
        {
            return form.GetType().Name == "MessageBoxForm"
                ? (string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form)
                : null;
        }

        /// <summary>The form's control held in the field of that name.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(parent);
        }
    }
}
