/*
 * Tests of the MeteoSyn module, resolved through its MeteoIoC container, with a shared
 * MeteoSynFixture that supplies a work folder for the files they write. They cover the station
 * list filter and view, the postal code search, the wbv, Meteonorm dat and DWD spreadsheet
 * importers, the interpolation of monthly values into an hourly year, irradiation units, and the
 * handover of the chosen location through an ini file. Each importer writes a weather file and
 * stores a Location, which the test then finds by name through a unit of work. The dialog tests
 * drive private handlers by reflection on a thread of their own.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using NHibernate.Criterion;
using QuareTix.Common;
using QuareTix.MeteoSynModul;
using Rhino.Commons;
using Xunit;

namespace QuareTix.Tests.MeteoSynModul
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another; that matters here because they
    /// share the stored locations, the weather folder and the MeteoSyn2.ini entries.
    /// </summary>
    [Collection("MeteoSyn")]
    public class MeteoSynTests
    {
        /// <summary>
        /// Expected messages are read from the module's own resources, so they follow the current
        /// UI culture instead of being fixed text.
        /// </summary>
        private static readonly ResourceManager Texts = new ResourceManager("QuareTix.MeteoSynModul.Properties.Resources", typeof(MeteoIoC).Assembly);
        private readonly MeteoSynFixture _fixture;

        public MeteoSynTests(MeteoSynFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Runs the query inside a unit of work that is disposed right after it. Each import test
        /// stores its location under a name used by no other test, so the name alone picks it out.
        /// </summary>
        private static Location Stored(string name)
        {
            using (UnitOfWork.Start())
            {
                return MeteoIoC.Resolve<IRepository<Location>>().FindOne(DetachedCriteria.For(typeof(Location)).Add(Restrictions.Eq("Name", name)));
            }
        }

        /// <summary>
        /// Single makes the test fail at once if no importer of that type, or more than one, is
        /// registered.
        /// </summary>
        private static T Importer<T>() where T : IImportManager
        {
            return MeteoIoC.ResolveAll<IImportManager>().OfType<T>().Single();
        }

        [Fact]
        public void ListFiltersTheStationsOfTheCountryByNameOrPostalCode()
        {
            var list = MeteoIoC.Resolve<ListPresenter>();

            // The filter text matches the name ("mü") or the postal code ("806"); the same station
            // comes back either way.
            Assert.Equal(new[] { "München" }, list.FilterCities("mü", null).Select(l => l.Name));
            Assert.Equal(new[] { "München" }, list.FilterCities("806", null).Select(l => l.Name));
            // An empty text with a state gives every station of that state, in the order asserted
            // here.
            Assert.Equal(new[] { "München", "Nürnberg" }, list.FilterCities("", "Bayern").Select(l => l.Name));
            Assert.Empty(list.FilterCities("Wien", null));
        }

        [Fact]
        public void AFilterThatMatchesNoStationShowsAnEmptyList()
        {
            var list = MeteoIoC.Resolve<ListPresenter>();
            // Only checks that handing the view an empty result throws nothing.
            var view = MeteoIoC.Resolve<ListView>();

            // What the filter's timer does once "xyz" is typed.
            Assert.Null(Record.Exception(() => view.SetCities(list.FilterCities("xyz", null))));
        }

        [Fact]
        public void ACountryWithoutStatesDropsTheStateChosenBefore()
        {
            using (var form = new System.Windows.Forms.Form())
            {
                var view = new ListView();
                form.Controls.Add(view);
                // Find with searchAll set looks through nested controls; Single fails if the name
                // is missing or not unique.
                var states = (System.Windows.Forms.ComboBox) view.Controls.Find("StatesList", true).Single();
                view.SetStates(new List<string> { "", "Bayern" });
                states.SelectedItem = "Bayern";

                // An empty state list must also clear the earlier selection, not just the items.
                view.SetStates(new List<string>());

                // The filter passes this as the state.
                Assert.Null(states.SelectedItem);
            }
        }

        [Fact]
        public void PostalCodeSearchFindsThePlaceAtTheGeoService()
        {
            // Asks the geo service itself; the coordinates are compared to four decimal places.
            var place = new PostalCodeSearch().SearchLocationFor("DE", "80331");

            Assert.Equal("München", place.Name);
            Assert.Equal("DE", place.Country);
            Assert.Equal("Bayern", place.State);
            Assert.Equal(48.1372, place.Lat, 4);
            Assert.Equal(11.5755, place.Lon, 4);
        }

        [Fact]
        public void AnUnknownPostalCodeIsReportedAsNotFound()
        {
            var notices = new List<string>();
            // Collects the message of every Notice event, so the not-found text raised by
            // ShowSearchResults can be checked.
            DomainEvents.Register<Notice>(n => notices.Add(n.Message));
            var found = new PostalCodeSearch().SearchLocationFor("DE", "99999");

            // Passes the null search result on as the map would, which is what raises the notice.
            MeteoIoC.Resolve<MapPresenter>().ShowSearchResults(found);

            Assert.Null(found);
            Assert.Contains(Texts.GetString("RS_ZipNotFound"), notices);
        }

        [Fact]
        public void WbvImportCopiesTheFileIntoTheWeatherFolderAndStoresTheLocation()
        {
            var file = Path.Combine(_fixture.WorkDir, "Wbvstadt.wbv");
            // Longitude -9.5 in the header is stored as 9.5, so the importer flips the wbv file's
            // longitude sign.
            var header = new WbvHeader { Version = 3, Name = "Wbvstadt", Country = "DEU", Lat = 50.5, Lon = -9.5, TZone = -1, NMin = 1, NMax = 8760,
                                         ZeitraumVon = new DateTime(2001, 1, 1), ZeitraumBis = new DateTime(2010, 12, 31) };
            new WBVFileWriter().Write(file, header, new WbvContent());
            var importer = Importer<WbvImportManager>();
            importer.FileToConvert = file;

            // The importer's Message becomes the failure text if the conversion fails.
            Assert.True(importer.Convert(), importer.Message);
            var stored = Stored("Wbvstadt");
            Assert.Equal(9.5, stored.Lon);
            Assert.True(File.Exists(stored.FileName));
            // The copy must sit under the user weather path derived from the ini key, not in the
            // work folder.
            Assert.StartsWith(ConfigurationHelper.GetMeteoUserPath(new ConfigObj().IniKey), stored.FileName);

            // The same file again is refused: it is already in the weather folder.
            Assert.False(importer.Convert());
            Assert.Equal(QuareTix.MeteoSynModul.Infrastructure.Messages.FileExistiertSchon, importer.Message);
        }

        [Fact]
        public void AWbvFileWhoseDestinationFileExistsIsRefused()
        {
            var file = Path.Combine(_fixture.WorkDir, "Doppelstadt.wbv");
            new WBVFileWriter().Write(file, new WbvHeader { Version = 3, Name = "Doppelstadt", Country = "DEU", Lat = 51, Lon = -7, NMin = 1, NMax = 8760 }, new WbvContent());
            var model = MeteoIoC.Resolve<WbvLocationModel>();
            var destination = ConfigurationHelper.GetMeteoUserPath(new ConfigObj().IniKey);
            // The first import succeeds and creates the destination file that the second one runs
            // into.
            Assert.True(model.ImportWbv(file, destination));

            // Now destination\DEU\Doppelstadt.wbv exists.
            Assert.False(model.ImportWbv(file, destination));
            // Unlike the import manager, the model reports the refusal through LastMessage.
            Assert.Equal(Texts.GetString("WbvLocationModel_ImportWbv_Import_failed___File_allready_exists"), model.LastMessage);
        }

        [Fact]
        public void MeteonormDatImportCompletesTheLocationAndWritesItsWeatherFile()
        {
            var file = Path.Combine(_fixture.WorkDir, "Linz.dat");
            // The file carries no country or state; the location coordinates are read as degrees
            // and minutes: 48.18 gives 48 + 18/60 = 48.3, and -14.17 gives 14 + 17/60 ≈ 14.283
            // with the sign flipped.
            var lines = new List<string> { "\"Datstadt\"", "48.18,-14.17,266,-1,-30", "", "Ta\tGh\tFF\tRH" };
            for (int i = 0; i < 8760; i++)
                lines.Add(string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t3.5\t70", i % 24 - 2, i % 24 > 6 && i % 24 < 18 ? 300 : 0));
            File.WriteAllLines(file, lines, Encoding.UTF8);
            var importer = Importer<MeteonormImportManager>();
            importer.FileToConvert = file;

            // Country and state are filled in by the importer, since the file names neither.
            Assert.True(importer.Convert());
            var stored = Stored("Datstadt");
            Assert.Equal("AUT", stored.Country);
            Assert.Equal("Oberösterreich", stored.State);
            Assert.Equal(48.3, stored.Lat, 2);
            Assert.Equal(14.283, stored.Lon, 2);
            var content = new WbvFileReader().GetFileContent(stored.FileName);
            Assert.Equal(8760, content.Content.TimeSteps.Length);
            // 300 W/m² for 11 hours on 365 days gives the yearly sum 300 × 11 × 365 = 1,204,500.
            Assert.Equal(300 * 11 * 365, content.Header.Gm, 0);
        }

        [Fact]
        public void DwdImportTurnsMonthlyIrradiationIntoAStoredWeatherFile()
        {
            // Header cells, then the station line with name, postal code and coordinates, then the
            // period; "PLZ 1067" is stored as "01067" and "1981 - 2010" becomes GStart and GEnd.
            var cells = new List<string> { "Deutscher Wetterdienst", "Globalstrahlung", "Monatssummen", "Station",
                                           "Dwdstadt: PLZ 1067 (51,05 N, 13,74 E)", "", "", "", "1981 - 2010" };
            var months = new[] { "Januar", "Februar", "März", "April", "Mai", "Juni", "Juli", "August", "September", "Oktober", "November", "Dezember" };
            // Daily irradiation per month, paired with its month name in the rows added below.
            var whPerDay = new[] { 600, 1200, 2400, 3800, 4800, 5200, 5100, 4400, 3000, 1700, 800, 500 };
            for (int m = 0; m < 12; m++)
            {
                cells.Add(months[m]);
                cells.Add(whPerDay[m].ToString(CultureInfo.InvariantCulture));
            }
            var xml = new StringBuilder("<Workbook><Worksheet><Table>");
            foreach (var cell in cells)
                xml.Append("<Row><Cell><Data Type=\"String\">").Append(cell).Append("</Data></Cell></Row>");
            var file = Path.Combine(_fixture.WorkDir, "dresden.xlm");
            File.WriteAllText(file, xml.Append("</Table></Worksheet></Workbook>").ToString());
            var importer = Importer<DwdImportManager>();
            importer.FileToConvert = file;

            Assert.True(importer.Convert());
            var stored = Stored("Dwdstadt");
            Assert.Equal("01067", stored.PCode);
            Assert.Equal(1981, stored.GStart);
            Assert.Equal(2010, stored.GEnd);
            Assert.True(File.Exists(stored.FileName));
        }

        [Fact]
        public void InterpolationGivesAYearOfHoursWhoseMonthlyMeansAreTheGivenOnes()
        {
            var monthly = new LocationWithMonthlyValues();
            monthly.location = new Location { Name = "Monatsstadt", Country = "DEU", Lat = 52.4, Lon = 13.1, Alt = 40, TZone = 1 };
            for (int m = 0; m < 12; m++)
            {
                // Daily sums; the check below divides them by 24 to get the mean hourly value.
                monthly.G[m] = 500 + 400 * m;                 // Wh/m² a day
                monthly.T[m] = -2 + 1.5 * m;
                monthly.F[m] = 2 + 0.25 * m;
                monthly.H[m] = 85 - 2 * m;
            }

            // The cast reaches the CreateWbv overload that takes monthly values.
            var file = ((WbvCreator) MeteoIoC.Resolve<IWbvCreator>()).CreateWbv(monthly);

            var hours = new WbvFileReader().GetFileContent(file).Content.TimeSteps;
            Assert.Equal(8760, hours.Length);
            int first = 0;
            for (int m = 0; m < 12; m++)
            {
                // Months are cut by the days of 2010, a year without 29 February, so the twelve
                // slices add up to exactly 8760 hours.
                var month = hours.Skip(first).Take(DateTime.DaysInMonth(2010, m + 1) * 24).ToList();
                first += month.Count;
                Assert.Equal(monthly.G[m] / 24, month.Average(h => h.G), 1);
                Assert.Equal(monthly.T[m], month.Average(h => h.T), 2);
                Assert.Equal(monthly.F[m], month.Average(h => h.F), 2);
                Assert.Equal(monthly.H[m], month.Average(h => h.H), 2);
            }
            // Spreading the monthly means over the hours must never give negative irradiance.
            Assert.True(hours.All(h => h.G >= 0));
        }

        [Fact]
        public void IrradiationInWattPerSquareMetreIsTheMeanOfTheDay()
        {
            var converter = new IrradiationConverter();

            // 200 W/m² for 24 h = 4800 Wh/m² a day, and back.
            Assert.Equal(4800, converter.Convert(200, IrradiationUnit.W_m2, IrradiationUnit.Whd_m2), 6);
            Assert.Equal(200, converter.Convert(4800, IrradiationUnit.Whd_m2, IrradiationUnit.W_m2), 6);
        }

        [Fact]
        public void AWeatherFileIsCreatedForAPointWithoutMonthlyValues()
        {
            var point = new Location { Name = "Punkt", Country = "DEU", Lat = 51.0, Lon = 10.0, Alt = 300, TZone = -999 };

            // With no monthly values given, the creator has to make up the whole year for the
            // point on its own.
            var file = MeteoIoC.Resolve<IWbvCreator>().CreateWbv(point);

            var content = new WbvFileReader().GetFileContent(file);
            Assert.Equal(8760, content.Content.TimeSteps.Length);
            Assert.Equal(-1, content.Header.TZone);          // the meridian's zone, stored with the file's sign
            // Wide ranges only, because the synthesized values are not fixed by the test.
            Assert.InRange(content.Header.Gm, 800000, 1400000);
            Assert.InRange(content.Header.Tm, 0, 15);
        }

        [Fact]
        public void TheChosenLocationIsHandedOverInTheCallersSectionOfMeteoSyn2Ini()
        {
            var api = MeteoIoC.Resolve<IMeteoSynApi>();
            var chosen = new Location { Name = "Wahl", Country = "AUT", FileName = Path.Combine(_fixture.WorkDir, "wahl.wbv") };

            api.WriteSelectedLocation(chosen);
            api.SetLastSelectionOk();

            // Read as the main program's MeteoSynWrapper reads it.
            var ini = new IniFileHelper(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MeteoSyn2.ini"));
            // SetLastSelectionOk sets the option to "1"; the path goes into WBVDatei in the same
            // section.
            Assert.Equal("1", ini.ReadValue("MeteoSyn.exe", "WBVDateiOption"));
            Assert.Equal(chosen.FileName, ini.ReadValue("MeteoSyn.exe", "WBVDatei"));
            Assert.Equal(chosen.FileName, api.GetSelectedLocation());
            Assert.Equal("AUT", api.GetSelectedCountry());

            // Clearing the selection resets only the option, back to "0".
            api.SetLastSelectionFalse();
            Assert.Equal("0", ini.ReadValue("MeteoSyn.exe", "WBVDateiOption"));
        }

        [Fact]
        public void AWmoStationWhoseFileCannotBeMadeIsNotHandedOver()
        {
            var api = MeteoIoC.Resolve<IMeteoSynApi>();
            var cities = MeteoIoC.Resolve<ICitiesModel>();
            var before = cities.SelectedLocationHolder;
            // The option is reset first, so the final check shows that nothing set it to "1" for
            // this station.
            api.SetLastSelectionFalse();
            // A station without a country: CreateWbv cannot place its file.
            var station = new Location { Name = "Landlos", WmoId = "99999", Lat = 50, Lon = 10, TZone = 1, FileName = "" };
            cities.SelectedLocationHolder = station;

            // What OK's background worker runs for the station and then hands to WmoCreated, on a
            // thread of its own so the form's event handlers go with it.
            Exception failure = null;
            // Exceptions are caught into failure, since one thrown on this thread would not reach
            // the test's assertions.
            var ui = new Thread(() =>
            {
                try
                {
                    using (var form = new global::QuareTix.MeteoSynModul.MeteoSynModul())
                    {
                        var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                        var type = form.GetType();
                        // The private field is set so that the handlers use the test's API
                        // instance.
                        type.GetField("_meteoSynApi", flags).SetValue(form, api);
                        var worker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true };
                        // Invoke wraps the method's own exception; its InnerException is handed on
                        // as the worker's error, as a real BackgroundWorker would report it.
                        var error = Record.Exception(() => type.GetMethod("CreateWbvForWmo", flags).Invoke(form, new object[] { worker, station }));
                        type.GetMethod("WmoCreated", flags).Invoke(form, new object[] { worker, new System.ComponentModel.RunWorkerCompletedEventArgs(null, error?.InnerException, false) });
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            ui.Start();
            ui.Join();
            // The earlier selection is put back before the assertions, so a failing assertion
            // doesn't leave it changed.
            cities.SelectedLocationHolder = before;

            Assert.Null(failure);
            Assert.False(File.Exists(station.FileName));
            // This check reads the file at the path from GetAlsavexConfigPath, not the
            // CommonApplicationData path used above.
            Assert.Equal("0", new IniFileHelper(ConfigurationHelper.GetAlsavexConfigPath()).ReadValue("MeteoSyn.exe", "WBVDateiOption"));
        }

        [Fact]
        public void CancelClosesTheDialogWhenInitializationFailedBeforeTheApiWasResolved()
        {
            // A failed InitializeCompleted still enables Cancel, with no API resolved yet.
            Exception failure = null;
            bool closed = false;
            var ui = new Thread(() =>
            {
                try
                {
                    using (var form = new global::QuareTix.MeteoSynModul.MeteoSynModul())
                    {
                        // Calls the Cancel handler directly on a form that was never shown and has
                        // no API.
                        form.GetType().GetMethod("CancelClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                        // Read before the using block disposes the form, so true means the handler
                        // itself closed it.
                        closed = form.IsDisposed;
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            ui.Start();
            ui.Join();

            Assert.Null(failure);
            Assert.True(closed);
        }
    }
}
