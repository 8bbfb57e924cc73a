/*
 * Drives the product browser for five product kinds through its presenter and its grid, and checks
 * every step against the user database reopened afterwards. Kinds ties each kind to its prototype,
 * a search text with the names it must find, and a numeric field with a value the editor is made
 * to save; the theories index it from 0 to 4. EditingLoader callbacks act as the user inside the
 * editor, and MessageBoxWatcher collects any message texts shown. Stored, StoredValue and
 * EfficiencyPoints each open a fresh UserDatabase, so the assertions see written data rather than
 * cached entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using QuareTix.Contracts.Model;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;
using QuareTix.Tests.MainProgram.Economy;
using QuareTix.ViewModels;
using Xunit;

namespace QuareTix.Tests.MainProgram.Database
{
    /// <summary>The product browser of each product kind and its editors, on the program's database copy.</summary>
    [Collection("008 database screens")]
    public class ProductTests
    {
        /// <summary>
        /// A kind: prototype, search text and hits, a value its editor saves.
        /// </summary>
        private static readonly (Type type, Guid prototype, string search, string[] hits, string field, double value)[] Kinds =
        {
            (typeof(Products_PVModule), ProgramInfo.PrototypePvModule, "SW 250", new[] { "Sunmodule SW 250 poly", "Sunmodule Plus SW 250 mono" }, "SpecifiedOutputPower", 265),
            (typeof(Products_PVInvGridConn), ProgramInfo.PrototypeInv, "Sunny", new[] { "Sunny Boy 3000TL-21", "Sunny Tripower 10000TL" }, "AC_PowerRating", 4321),
            (typeof(Products_PVBattery), ProgramInfo.PrototypeBat, "Secura", new[] { "Secura Block SOLAR 12 V 100", "Secura PVS Solar 6 PVS 420" }, "Weight", 33),
            (typeof(Products_PVInvBidirectional), ProgramInfo.PrototypeBatInv, "Island", new[] { "Sunny Island 4.4M" }, "AC_RatedPower_25C", 4600),
            (typeof(Products_Generator), ProgramInfo.PrototypeGenerator, "Panda", new[] { "Panda 8000i PMS" }, "AC_RatedPower", 7100),
        };

        /// <summary>
        /// The session parameter is accepted and not stored; nothing below reads it.
        /// </summary>
        public ProductTests(ProgramSession session)
        {
        }

        private static List<Product> Stored(Type type)
        {
            using (var db = UserDatabase.Reopened())
            {
                // ToList loads all products first, and the type test then runs in memory. It uses
                // exact type equality, so derived types are not counted as the kind.
                return db.Products.ToList().Where(p => p.GetType() == type).ToList();
            }
        }

        private static double StoredValue(Guid id, string field)
        {
            using (var db = UserDatabase.Reopened())
            {
                Product product = db.Products.Single(p => p.ID == id);
                // Reads the named property by reflection and converts it to double, so int,
                // decimal or nullable fields compare alike. A null value becomes 0, and an unknown
                // field name throws when GetValue is called.
                return Convert.ToDouble(product.GetType().GetProperty(field).GetValue(product));
            }
        }

        private static List<InvBiDirectEfficiencyPoints> EfficiencyPoints(Guid id)
        {
            using (var db = UserDatabase.Reopened())
            {
                // Sorting by EtaX lets the points be compared index by index with the prototype's,
                // and makes element 0 the lowest-load point.
                return db.InvBiDirectEfficiencyPoints.Where(p => p.ProductID == id).OrderBy(p => p.EtaX).ToList();
            }
        }

        /// <summary>Sets a view model's property from a double, whatever its numeric type.</summary>
        private static void Set(object viewModel, string field, double value)
        {
            var property = viewModel.GetType().GetProperty(field);
            // Convert.ChangeType cannot target Nullable<T>, so the underlying type is used
            // instead: 33 for an int? property is set as int 33.
            property.SetValue(viewModel, Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void Each_kind_is_listed_filtered_and_picked(int kind)
        {
            // The InlineData values 0 to 4 cover the five Kinds entries, so a new kind needs
            // another InlineData line.
            var k = Kinds[kind];
            // No loader is passed here, so nothing in this test opens an editor.
            using (var browser = new ProductBrowser(k.type, null, false, k.prototype))
            {
                // Opened on the prototype: the products of its company, the prototype picked.
                Assert.Equal(k.prototype, browser.Presenter.SelectedProductID);
                Assert.Contains(browser.Selected.Name, browser.Names);

                // "All companies" lists every product of the kind.
                browser.Presenter.SelectedCompanyID = Guid.Empty;
                // Guid.Empty is the "all companies" choice. Sorting both sides makes the
                // comparison ignore grid order, while duplicate names still count.
                Assert.Equal(Stored(k.type).Select(p => p.Name).OrderBy(n => n), browser.Names.OrderBy(n => n));

                // The search box filters by name.
                browser.Presenter.FilterProduct(k.search);
                // The expected hits are fixed names from the program's database copy.
                Assert.Equal(k.hits.OrderBy(n => n), browser.Names.OrderBy(n => n));

                // The row picked in the grid is the product handed back on OK.
                var grid = DialogAnswerer.Find<UltraGrid>(browser.View, "m_ugProducts");
                // Activating a row in the grid has to move the presenter's selection. Comparing
                // with Names.Last() assumes Names follows the grid's row order.
                grid.ActiveRow = grid.Rows[grid.Rows.Count - 1];
                Assert.Equal(browser.Names.Last(), browser.Selected.Name);
                Assert.True(browser.Presenter.CanOk);
            }
        }

        /// <summary>A star in the search box stands for any text, at both ends or in the middle.</summary>
        [Fact]
        public void A_star_in_the_search_stands_for_any_text()
        {
            using (var browser = new ProductBrowser(typeof(Products_PVModule), null, false, ProgramInfo.PrototypePvModule))
            {
                browser.Presenter.FilterProduct("*SW 250*");
                // The leading and trailing stars let "SW 250" sit anywhere in the name, so both
                // modules match.
                Assert.Equal(new[] { "Sunmodule Plus SW 250 mono", "Sunmodule SW 250 poly" }, browser.Names.OrderBy(n => n));
                browser.Presenter.FilterProduct("Sunmodule*mono");
                // The middle star spans "Plus SW 250 ". The poly module has no "mono" after
                // "Sunmodule", so it drops out.
                Assert.Equal(new[] { "Sunmodule Plus SW 250 mono" }, browser.Names);
            }
        }

        /// <summary>New, edit, delete as a registered user; the change is there in a context opened afresh.</summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void Each_kind_is_created_changed_and_deleted(int kind)
        {
            var k = Kinds[kind];
            string name = k.field == null ? null : "Test " + k.type.Name;
            // The callback acts as the user in the editor: it receives the basic data and the
            // kind's view model, gives the product a "Test " name and sets the kind's field to its
            // value. The editor is then expected to close with OK after exactly one call.
            var loader = new EditingLoader((basic, product) =>
            {
                if (k.field == null) return;
                basic.Name = name;
                Set(product, k.field, k.value);
            });
            using (var browser = new ProductBrowser(k.type, loader, true, k.prototype))
            using (var messages = new MessageBoxWatcher())
            {
                // Counting first makes the "one more" check independent of how many products the
                // copy already holds.
                int before = Stored(k.type).Count;

                // NewProduct opens the editor through the loader, and the new product becomes the
                // selection whose ID is read next. No message box may appear.
                browser.Presenter.NewProduct();
                Guid created = browser.Presenter.SelectedProductID;
                Assert.Empty(messages.Texts);
                Assert.Equal(1, loader.Calls);
                Assert.Equal(DialogResult.OK, loader.Result);
                Assert.Equal(before + 1, Stored(k.type).Count);
                Product stored = Stored(k.type).Single(p => p.ID == created);
                // A product created through the browser must be marked user-defined.
                Assert.True(stored.IsUserDefined);
                name = name ?? stored.Name;
                Assert.Equal(name, stored.Name);
                Assert.Contains(name, browser.Names);
                if (k.field != null)
                {
                    // Compared to three decimal places, after the value has been stored and read
                    // back as a double.
                    Assert.Equal(k.value, StoredValue(created, k.field), 3);

                    var changer = new EditingLoader((basic, product) =>
                    {
                        basic.Name = name + " 2";
                        Set(product, k.field, k.value + 1);
                    });
                    // A second browser, opened on the new product, reads it as it was saved and
                    // not from the first browser's state.
                    using (var changing = new ProductBrowser(k.type, changer, true, created))
                    {
                        // The user picks the product's row and presses "edit".
                        var grid = DialogAnswerer.Find<UltraGrid>(changing.View, "m_ugProducts");
                        // The row index comes from Names, which again assumes Names follows the
                        // grid's row order.
                        grid.ActiveRow = grid.Rows[changing.Names.IndexOf(name)];
                        Assert.Equal(created, changing.Presenter.SelectedProductID);
                        // Opens the editor for the selected row through the changer, which appends
                        // " 2" to the name and raises the value by 1.
                        changing.Presenter.ShowSelectedProduct();
                        Assert.Empty(messages.Texts);
                        Assert.Contains(name + " 2", changing.Names);
                    }
                    // The name is updated only after the second browser is closed, so the checks
                    // below and the delete look for the renamed product.
                    name += " 2";
                    Assert.Equal(name, Stored(k.type).Single(p => p.ID == created).Name);
                    Assert.Equal(k.value + 1, StoredValue(created, k.field), 3);
                }

                browser.Presenter.SelectedProductID = created;
                Assert.True(browser.Presenter.CanDeleteProduct);
                // Deleting by ID through the first browser must remove the product from the
                // database and from that browser's list.
                browser.Presenter.DeleteProduct();
                Assert.DoesNotContain(Stored(k.type), p => p.ID == created);
                Assert.DoesNotContain(name, browser.Names);
            }
        }

        /// <summary>The battery inverter's efficiency grid shows percent; OK stores the points as fractions.</summary>
        [Fact]
        public void A_battery_inverters_efficiency_point_is_stored_as_a_fraction()
        {
            // The grid value is entered in percent, so 95.5 goes into the first point's Value2.
            var loader = new EditingLoader((basic, product) => ((DBBatterieInvViewModel)product).EfficiencyPoints[0].Value2 = 95.5);
            using (var browser = new ProductBrowser(typeof(Products_PVInvBidirectional), loader, true, ProgramInfo.PrototypeBatInv))
            {
                browser.Presenter.NewProduct();
                Guid created = browser.Presenter.SelectedProductID;

                // The copy has the prototype's points, the lowest-load one now at 95.5 % = 0.955.
                var prototype = EfficiencyPoints(QuareTix.Common.DBQuareTixDefaults.BatInv);
                var stored = EfficiencyPoints(created);
                // Both sides are rounded to nine places so that tiny differences after the load
                // points are copied and stored do not fail the comparison.
                Assert.Equal(prototype.Select(p => Math.Round(p.EtaX.Value, 9)), stored.Select(p => Math.Round(p.EtaX.Value, 9)));
                Assert.Equal(0.955, stored[0].EtaY.Value, 9);

                browser.Presenter.SelectedProductID = created;
                // The created inverter is deleted so that later tests counting stored battery
                // inverters start from the same number.
                browser.Presenter.DeleteProduct();
            }
        }

        /// <summary>A value typed in the field's display unit goes back to the stored unit: 68 °F is 20 °C.</summary>
        [Fact]
        public void A_field_value_entered_in_fahrenheit_is_stored_in_celsius()
        {
            var units = QuareTix.Common.UnitExtension.Instance;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Switching to the invariant culture makes "20" and "68" format and parse with a point
            // as decimal separator, whatever the machine's culture is.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            var field = new ProductFieldInfo { UnitGroupID = new Guid("852cc208-e64a-4b0a-9320-7713aca868ac") };
            // Setting the unit for the current unit system chooses the unit the field is displayed
            // in; ValueGui converts stored to displayed, ValueBasic converts back.
            field.UnitDictionary[units.CurrentSystem] = new Guid("6f6da637-219d-4ddb-ad5f-143db51c5662");
            try
            {
                Assert.Equal("68", field.ValueGui("20"));
                Assert.Equal(20.0, double.Parse(field.ValueBasic("68")), 4);
            }
            finally
            {
                // Restored in finally, so a failed assertion does not leave the thread's culture
                // changed for later tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>The demo edition refuses new products; constraints.xml takes the PV modules' new button away.</summary>
        [Fact]
        public void The_demo_edition_refuses_new_products()
        {
            // The loader would rename a product to "never"; the test expects it never to be
            // called.
            var loader = new EditingLoader((basic, product) => basic.Name = "never");
            using (var modules = new ProductBrowser(typeof(Products_PVModule), loader, false, ProgramInfo.PrototypePvModule))
            {
                Assert.False(modules.Presenter.CanNewProduct);
                // The first item of the toolbar is taken to be the "new" button, which must be
                // disabled for PV modules.
                Assert.False(DialogAnswerer.Find<ToolStrip>(modules.View, "m_tsProducts").Items.Cast<ToolStripItem>().First().Enabled);
            }
            using (var generators = new ProductBrowser(typeof(Products_Generator), loader, false, ProgramInfo.PrototypeGenerator))
            using (var messages = new MessageBoxWatcher())
            {
                int before = Stored(typeof(Products_Generator)).Count;
                // For generators the button stays enabled, so the refusal has to come from
                // NewProduct itself.
                Assert.True(generators.Presenter.CanNewProduct);

                generators.Presenter.NewProduct();

                // Exactly one message, the demo notice, is expected; the editor is never opened
                // and the store is left unchanged.
                Assert.Equal(new[] { QuareTix.Properties.Resources.rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar }, messages.Texts);
                Assert.Equal(0, loader.Calls);
                Assert.Equal(before, Stored(typeof(Products_Generator)).Count);
            }
        }

        /// <summary>An STC point off the I-V curve (fill factor above 1) is refused with the editor's message.</summary>
        [Fact]
        public void A_module_with_an_impossible_stc_point_is_reported_and_not_stored()
        {
            var loader = new EditingLoader((basic, product) =>
            {
                var module = (DbPvModuleViewModel)product;
                basic.Name = "Test impossible module";
                // An MPP voltage of twice the open-circuit voltage puts the STC point off the
                // curve, giving a fill factor above 1.
                module.MPP_Voltage = module.OpenCircuitVoltage * 2;
            });
            using (var browser = new ProductBrowser(typeof(Products_PVModule), loader, true, ProgramInfo.PrototypePvModule))
            using (var messages = new MessageBoxWatcher())
            {
                int before = Stored(typeof(Products_PVModule)).Count;

                browser.Presenter.NewProduct();

                // The message is built from the editor's min/max template with the fill factor and
                // the bounds 0 and 1. The editor then ends with Cancel, and nothing is stored or
                // listed.
                Assert.Equal(new[] { string.Format(Errorstrings.UeberprufenMinMax, Errorstrings.FuellFaktor, 0, 1) }, messages.Texts);
                Assert.Equal(DialogResult.Cancel, loader.Result);
                Assert.Equal(before, Stored(typeof(Products_PVModule)).Count);
                Assert.DoesNotContain("Test impossible module", browser.Names);
            }
        }
    }
}
