/*
 * Tests the database import and export screens end to end. The import test copies the configured
 * database into a fresh temp folder and adds a module product to that copy through its own
 * context. It then creates the internal import presenter by reflection, wires its collaborators
 * and view, imports the copy, and finds the product in the product browser. The export test
 * exports twice, into an empty folder and then over a stale file, and compares the result byte for
 * byte with the user database.
 */
using System;
using System.IO;
using System.Linq;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.Tests.MainProgram.Economy;
using Xunit;

namespace QuareTix.Tests.MainProgram.Database
{
    /// <summary>Import and export as PVDBViewLoader joins them; the tests hand over the file/folder a user picks.</summary>
    [Collection("008 database screens")]
    public class ImportExportTests
    {
        public ImportExportTests(ProgramSession session)
        {
        }

        [Fact]
        public void Another_database_file_is_imported_and_its_products_listed()
        {
            // A GUID in the name gives each run its own folder, so files from earlier runs cannot
            // interfere.
            string folder = Path.Combine(Path.GetTempPath(), "h14-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string other = Path.Combine(folder, "WBPro.sdf");
            File.Copy(ConfigInfo.DbConfigPath, other);
            Guid imported;
            using (var db = new PVDB3Context(QuareTix.DB.PV3.EntitiesAdapter.GetConnectionStringSdf(other)))
            {
                // The module is written only to the copy, so finding it later in the browser shows
                // that it arrived through the import; its ID is kept so the browser can preselect
                // it.
                var module = db.NewProductFromTemplate<Products_PVModule>();
                module.Name = "LX-255P imported";
                module.IsUserDefined = false;
                module.UpdatedAt = DateTime.Now;
                db.SaveChanges();
                imported = module.ID;
            }

            var checker = new DbVersionChecker { Version = ProgramInfo.DbVersion };
            // ImportPresenter is internal to the program.
            var presenter = (IDBImportPresenter)Activator.CreateInstance(typeof(PVDBViewLoader).Assembly.GetType("DbImport.ImportPresenter"));
            var progress = new FormUpdateProgress(new System.Collections.Generic.List<string> { "a", "b", "c", "d" }, 4, System.Drawing.Color.White, System.Drawing.Color.White);
            var view = new DBImportView(presenter);
            // These setters are not on IDBImportPresenter, so they are called by reflection.
            // InitializeDialog runs last, after DefaultDir is set, so that the dialog's initial
            // directory is the temp folder.
            presenter.GetType().GetMethod("SetFeaturesManager").Invoke(presenter, new object[] { PVDBViewLoader.FeaturesManager });
            presenter.GetType().GetMethod("SetVersionChecker").Invoke(presenter, new object[] { checker });
            presenter.GetType().GetMethod("SetConstraintManager").Invoke(presenter, new object[] { new ConstraintSerializer().Load(ConfigInfo.GetConfigXml(ConfigInfo.ConstraintsPath)) });
            presenter.GetType().GetMethod("SetUpdateProgress").Invoke(presenter, new object[] { progress });
            presenter.GetType().GetMethod("SetView").Invoke(presenter, new object[] { view });
            presenter.DefaultDir = folder;
            presenter.GetType().GetMethod("InitializeDialog").Invoke(presenter, null);
            Assert.Equal(folder, view.InitialDirectory);

            // The watcher records the text of each message box shown while it is alive. Expecting
            // exactly the success text makes any extra warning or error fail the test.
            using (var messages = new MessageBoxWatcher())
            {
                presenter.FileName = other;
                presenter.ImportFile();
                Assert.Equal(new[] { QuareTix.Properties.Resources.RS_DatenbankErfolgreichImportiert }, messages.Texts);
            }
            progress.Close();

            // The browser is opened on module products with the imported ID preselected; its
            // selection and name list must both contain the new product.
            using (var browser = new ProductBrowser(typeof(Products_PVModule), null, false, imported))
            {
                Assert.Equal("LX-255P imported", browser.Selected.Name);
                Assert.Contains("LX-255P imported", browser.Names);
            }
            // This cleanup runs only when every assertion has passed.
            Directory.Delete(folder, true);
        }

        /// <summary>The export copies the database; a file already there is replaced after the user agreed.</summary>
        [Fact]
        public void The_database_is_exported_and_an_existing_file_replaced_on_request()
        {
            string folder = Path.Combine(Path.GetTempPath(), "h14-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var presenter = new DBExportPresenter();
            presenter.IDBExportView = new ExportViews.DbExportView(presenter);
            presenter.Directory = folder;
            string target = Path.Combine(folder, ConfigInfo.DbFile);

            using (var messages = new MessageBoxWatcher())
            {
                // Into the empty folder: exactly one message, and it names the target path.
                presenter.ExportFile();
                Assert.Single(messages.Texts);
                Assert.Contains(target, messages.Texts[0]);
            }
            Assert.Equal(File.ReadAllBytes(ConfigInfo.DbUserPath), File.ReadAllBytes(target));

            // The placeholder makes the target exist and differ from the database, so the byte
            // comparison below shows that the second export replaced it.
            File.WriteAllText(target, "old");
            using (var messages = new MessageBoxWatcher())
            {
                // With an existing file there are two messages, the first being the "file already
                // exists" one.
                presenter.ExportFile();
                Assert.Equal(2, messages.Texts.Count);
                Assert.Contains(QuareTix.Properties.Resources.RS_DieDateiExistiertBereits, messages.Texts[0]);
            }
            Assert.Equal(File.ReadAllBytes(ConfigInfo.DbUserPath), File.ReadAllBytes(target));
            Directory.Delete(folder, true);
        }
    }
}
