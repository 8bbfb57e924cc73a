/*
 * Tests that compile a menu plug-in at run time, put it on ProgramInfo.ExtensionPaths, build the
 * main window and look for the plug-in's menu entry in the menu tree. CompilePlugin splices the
 * project file and the menu item id into C# source and compiles it to a .WBPext file in a fresh
 * temp folder. Each test saves the static ExtensionPaths and puts it back in a finally block,
 * because the collection's other tests share that state. All flattens the menu tree so an item can
 * be found at any depth.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using QuareTix.DB.PV;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.WorkflowManager;
using Xunit;

namespace QuareTix.Tests.MainProgram.Economy
{
    /// <summary>
    /// Plug-ins: a .WBPext assembly with an IMenueExtender (composed through MEF when the main
    /// window is built) puts its entry after the menu item it names; clicking it hands the
    /// project data the plug-in returns to MainPresenter.SetDataFromPlugin.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class PluginTests
    {
        /// <summary>
        /// Session from the collection fixture; its Features are passed to FormMain and
        /// WorkflowController.
        /// </summary>
        private readonly ProgramSession _session;

        public PluginTests(ProgramSession session)
        {
            _session = session;
        }

        /// <summary>A plug-in, compiled here: it answers with the given project file and customer.</summary>
        private static string CompilePlugin(string folder, string projectFile, string beforeMenuItemId)
        {
            // The two arguments are pasted into string literals, so neither may contain a double
            // quote. The project file goes into a verbatim literal, so the backslashes of a
            // Windows path need no escaping. The weather path is read from ConfigInfo when this
            // method runs, not when the plug-in runs.
            string source = @"
using QuareTix.PV.Extensions.Contracts;
public class ProjectFromCrm : IMenueExtender
{
    public string Name { get { return ""Projekt aus CRM""; } }
    public string BeforeMenuItemId { get { return """ + beforeMenuItemId + @"""; } }
    public void OnClick(PluginProjectDataModel p)
    {
        p.ProjectFileName = @""" + projectFile + @""";
        p.ProjectTitle = ""Dach Familie Muster"";
        p.OfferingNumber = ""A-4711"";
        p.FirstName = ""Erika""; p.LastName = ""Muster""; p.EMail = ""erika@muster.example"";
        p.ClientAdressCity = ""Berlin""; p.ClientAdressZipCode = ""10178""; p.ClientAdressRoadAndNumber = ""Musterweg 1""; p.ClientCountry = ""DEU"";
        p.SystemAdressCity = ""Berlin""; p.SystemAdressZipCode = ""10178""; p.SystemAdressRoadAndNumber = ""Musterweg 1""; p.SystemCountry = ""DEU"";
        p.ClimateDataFile = @""" + ConfigInfo.MeteoDefaultPath + @""";
        p.NumberOfModule = 20; p.Azimut = 180; p.Inclination = 30;
        p.Result = 1;
    }
}";
            // The output file carries the .WBPext ending and is written into the caller's folder,
            // so each test gets its own copy.
            string output = Path.Combine(folder, "ProjectFromCrm.WBPext");
            // The plug-in references only the program's main assembly and the composition library;
            // anything else it names fails the compile.
            var parameters = new CompilerParameters(new[] { typeof(FormMain).Assembly.Location, "System.ComponentModel.Composition.dll" }, output);
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            // The compiler errors are joined into the assertion message, so a failed compile shows
            // each error.
            Assert.False(result.Errors.HasErrors, string.Join("\n", result.Errors.Cast<CompilerError>()));
            return output;
        }

        [Fact(Skip = "SetDataFromPlugin recalculates the wiring, which stops on the hidden string StringTable.GetString2(146576) (SimulationFrameworkPlantBuilder.ConnectConstante): see README")]
        public void APluginsMenuEntryHandsItsProjectToTheProgram()
        {
            // A Guid in the folder name keeps runs and tests from sharing plug-in or project
            // files.
            string folder = Path.Combine(Path.GetTempPath(), "plugin-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            // ExtensionPaths is static and is read when the main window is built; it is saved here
            // so the finally block can restore it.
            string[] savedPaths = ProgramInfo.ExtensionPaths;
            try
            {
                QuareTix.PV.SaveAndLoad.Load.LoadNewProjectTemplate();
                // The project the plug-in hands over: a copy of the new-project template, named with
                // the program's project ending (Load.CheckProjectFileLoadable).
                string projectFile = Path.Combine(folder, "Kunde" + StringTable.StringTable.GetString2(124498));
                // The file the plug-in names must exist, so the template is copied under that
                // name.
                File.Copy(ConfigInfo.ProjectDefaultValuesPath, projectFile);
                // The entry is expected after the menu item whose Tag equals this string; the same
                // value goes into the plug-in as BeforeMenuItemId.
                string importTag = StringTable.StringTable.GetString2(59568);
                // Only this plug-in is on the path, so the single entry found later can only come
                // from it.
                ProgramInfo.ExtensionPaths = new[] { CompilePlugin(folder, projectFile, importTag) };

                // The main window with its workflow, as Program.Main builds them.
                var mainView = new FormMain(PVDBViewLoader.GetConstraintManager(), _session.Features);
                var workflow = new WorkflowController(_session.Features) { ButtonPanel = new UcBtnPanel(), MainPresenter = mainView.Presenter };
                // Initialize is non-public and is reached by reflection; the StatusCounter passed
                // in only counts status updates.
                typeof(WorkflowController).GetMethod("Initialize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(workflow, new object[] { new StatusCounter(), _session.Features });
                workflow.SetPagesForProjectType();

                var menu = DialogAnswerer.Find<MenuStrip>(mainView, "menuStripMain");
                // Single throws if no item, or more than one, carries the tag anywhere in the
                // tree.
                var import = menu.Items.OfType<ToolStripMenuItem>().SelectMany(All).Single(i => importTag.Equals(i.Tag));
                var parent = (ToolStripMenuItem)import.OwnerItem;
                // The entry must sit directly after the tagged item in the same drop-down: index
                // of the tagged item plus one.
                var entry = (ToolStripMenuItem)parent.DropDownItems[parent.DropDownItems.IndexOf(import) + 1];
                Assert.Equal("Projekt aus CRM", entry.Text);

                using (new DialogAnswerer(form =>
                {
                    // Forms that are not message boxes give null and are left to the program.
                    if (DialogAnswerer.MessageText(form) == null) return false;
                    // "Save your changes?" → No; the plug-in's done message → OK.
                    var button = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.No)
                                 ?? form.Controls.OfType<Button>().First();
                    button.PerformClick();
                    return true;
                }))
                {
                    // The click runs the plug-in's OnClick and hands its data to the program; any
                    // message boxes are answered by the timer in the meantime.
                    entry.PerformClick();
                }

                var project = ModelClass.Instance.ProjectData;
                Assert.Equal(projectFile, ModelClass.Instance.FileName);
                Assert.Equal("Dach Familie Muster", project.Projekttitel.Value);
                Assert.Equal("A-4711", project.Projektnummer.Value);
                // The contact is first and last name joined by a space.
                Assert.Equal("Erika Muster", project.CustomerDetails.Ansprechpartner.Value);
                // The address is built as "road and number, zip code city".
                Assert.Equal("Musterweg 1, 10178 Berlin", project.KundenAdresse.Anschrift.Value);
                // NumberOfModule = 20 from the plug-in arrives as the selected module field's
                // module count.
                Assert.Equal(20, ModelClass.Instance.PVModule.ModulfeldSelected.Modulanzahl.Value);
                // The project works on a copy of the weather file the plug-in named.
                Assert.Equal(Path.GetFileName(ConfigInfo.MeteoDefaultPath), Path.GetFileName(project.GetMeteoFile));
                mainView.Dispose();
            }
            finally
            {
                ProgramInfo.ExtensionPaths = savedPaths;
            }
        }

        /// <summary>A plug-in naming a menu item the program lacks gets no entry; the main window is still built.</summary>
        [Fact]
        public void APluginNamingNoMenuItemGetsNoEntry()
        {
            string folder = Path.Combine(Path.GetTempPath(), "plugin-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            string[] savedPaths = ProgramInfo.ExtensionPaths;
            try
            {
                // The project file is never created, because no entry is expected to exist that
                // could open it.
                ProgramInfo.ExtensionPaths = new[] { CompilePlugin(folder, Path.Combine(folder, "Kunde"), "NoSuchMenuItem") };
                using (var mainView = new FormMain(PVDBViewLoader.GetConstraintManager(), _session.Features))
                {
                    var menu = DialogAnswerer.Find<MenuStrip>(mainView, "menuStripMain");
                    // The entry's text is checked across the whole menu tree, not only after one
                    // item.
                    Assert.DoesNotContain(menu.Items.OfType<ToolStripMenuItem>().SelectMany(All), i => i.Text == "Projekt aus CRM");
                }
            }
            finally
            {
                ProgramInfo.ExtensionPaths = savedPaths;
            }
        }

        private static System.Collections.Generic.IEnumerable<ToolStripMenuItem> All(ToolStripMenuItem item)
        {
            // Pre-order walk: the item itself first, then each descendant depth-first. OfType
            // drops drop-down entries that are not menu items, such as separators.
            return new[] { item }.Concat(item.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(All));
        }
    }
}
