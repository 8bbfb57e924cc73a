using System;
using System.Collections.Generic;
using System.IO;
using QuareTix.Common;
using NHibernate.Criterion;
using Rhino.Commons;
using log4net;


namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// Imports weather file headers as Location rows, keeps the database in step with the files on
    /// disk, and deletes locations. Failures are reported through DomainEvents rather than thrown.
    /// </summary>
    public class WbvLocationModel
    {
        static ILog _log = LogManager.GetLogger(typeof (WbvLocationModel));
        private IRepository<Location> rep;

        /// <summary>
        /// Holds the text of the last import outcome. The single-file import raises it as a Notice,
        /// so the copying overload sets it before delegating.
        /// </summary>
        public string LastMessage { get; private set; }
        /// <summary>
        /// Set only when a destination file name could be built, so after a failed import it may
        /// still name an earlier country.
        /// </summary>
        public string LastImportedCountry { get; private set; }

        /// <summary>
        /// takes a repository to save Location in the database.
        /// </summary>
        /// <param name="_rep">repository to save wbvLocations</param>
        public WbvLocationModel(IRepository<Location> _rep) { rep = _rep; }

        /// <summary>
        /// creates a repository to save locations in the database
        /// </summary>
        public WbvLocationModel() { rep = new NHRepository<Location>(); }

        /// <summary>
        /// update location in database
        /// </summary>
        /// <param name="location">location to update</param>
        public void UpdateLocation(Location location)
        {
            // Each call opens its own unit of work and flushes before it is disposed, so the
            // change is written before the method returns.
            using (UnitOfWork.Start())
            {
                rep.Update(location);
                UnitOfWork.CurrentSession.Flush();
            }
        }

        /// <summary>
        /// Save a collection of locations to database
        /// </summary>
        /// <param name="locations">collection of locations</param>
        public void SaveLocationsToDatabase(IList<Location> locations)
        {
            // After the loop this is the last location in the list, and null for an empty list. A
            // LocationIsSelected with a null Location is still raised in that case.
            Location last = null;
            using (UnitOfWork.Start())
            {
                foreach (Location loc in locations)
                {
                    rep.Save(loc);
                    last = loc;
                }
                UnitOfWork.CurrentSession.Flush();
            }
            // The event is raised after the unit of work is disposed, so handlers see rows that
            // have already been flushed.
            LocationIsSelected msg = new LocationIsSelected();
            msg.Location = last;
            DomainEvents.Raise(msg);
        }

        /// <summary>
        /// Import a single wbv File
        /// Saves metadata in Database
        /// </summary>
        /// <param name="wbvfile">abolute path to wbvfile</param>
        public bool ImportWbv(string wbvfile)
        {
            if ( string.IsNullOrEmpty(wbvfile) )
            {
                _log.Error("wbvfile is empty");
                var occured = new ErrorOccured();
                occured.Message = Properties.Resources.WbvImportModel_ImportWbv_Kein_gültiger_Pfad;
                DomainEvents.Raise(occured);
                return false;
            }
            if (File.Exists(wbvfile) == false)
            {
                _log.Error("wbvfile does not exist");
                var occured = new ErrorOccured();
                occured.Message = Properties.Resources.WbvImportModel_ImportWbv_File_existiert_nicht;
                DomainEvents.Raise(occured);
                return false;
            }
            try
            {
                WbvHeaderReader reader = new WbvHeaderReader();
                WbvHeader header = reader.GetHeader(wbvfile);
                Location metaData = WbvLocationMapper.WbvToLocation(header);
                // The stored file name is the path exactly as passed in. Cleanup later checks that
                // path with File.Exists.
                metaData.FileName = wbvfile;
                SaveLocationsToDatabase(new List<Location>() { metaData});
                // LastMessage is not set on this path, so the notice carries whatever an earlier
                // call left there. That is the success text when the copying overload called this.
                var notice = new Notice {Message = LastMessage};
                DomainEvents.Raise(notice);
                return true;
            } catch (Exception ex)
            {
                _log.Error("importWbv failed", ex);
                LastMessage = ex.Message;
                var notice = new Notice { Message = LastMessage };
                DomainEvents.Raise(notice);
                return false;
            }

        }

        /// <summary>
        /// COPIES the file from the <param name="wbv"></param> path to <param name="destinationPath"></param>
        /// and then imports it to the database.
        /// </summary>
        /// <param name="wbv">path to original wbv</param>
        /// <param name="destinationPath">destination path</param>
        /// <returns>true if successful</returns>
        public bool ImportWbv(string wbv, string destinationPath)
        {
            // Reads the source header and creates the country folder as a side effect. It returns
            // null when the header has no country.
            var destinationFileName = GetDestinationFileName(wbv, destinationPath);
            
            if (string.IsNullOrEmpty(destinationFileName))
            {
                var occured = new ErrorOccured { Message = "Import failed"};
                DomainEvents.Raise(occured);
                _log.Error("ImportWbv failed");
                LastMessage = QuareTix.MeteoSynModul.Properties.Resources.WbvLocationModel_ImportWbv_import_failed;
                return false;
            }
            
            if (File.Exists(destinationFileName))
            {
                var occured = new ErrorOccured{Message = QuareTix.MeteoSynModul.Properties.Resources.WbvLocationModel_ImportWbv_Import_failed___File_allready_exists};
                DomainEvents.Raise(occured);
                _log.Error("Import failed - File allready exists");
                LastMessage = Properties.Resources.WbvLocationModel_ImportWbv_Import_failed___File_allready_exists;
                return false;
            }

            bool result;
            try
            {
                // The copy comes first so that the stored FileName points at the copy under the
                // country folder, not at the original.
                File.Copy(wbv, destinationFileName, true);
                LastMessage = Properties.Resources.WbvLocationModel_ImportWbv_import_successful;
                result = ImportWbv(destinationFileName);
            }
            catch (Exception ex)
            {
                _log.Error("ImportWbv failed", ex);
                LastMessage = QuareTix.MeteoSynModul.Properties.Resources.WbvLocationModel_ImportWbv_import_failed;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds destinationPath\COUNTRY\file name, with the country upper-cased. For example,
        /// country "deu" and file "x.wbv" give destinationPath\DEU\x.wbv.
        /// </summary>
        public string GetDestinationFileName(string sourceFileName, string destinationPath)
        {
            WbvHeaderReader reader = new WbvHeaderReader();
            reader.GetHeader(sourceFileName);
            var loc = WbvLocationMapper.WbvToLocation(reader);

            if (loc.Country == null)
                return null;

            var destPath = Path.Combine(destinationPath, loc.Country.ToUpper());

            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }

            var fileName = Path.GetFileName(sourceFileName);
            LastImportedCountry = loc.Country;
            return Path.Combine(destPath, fileName);
        }

        /// <summary>
        /// Cleans up the locations in the database and
        /// inserts metadata for all wbv-Files in <param name="meteoFolder"></param>
        /// </summary>
        /// <param name="meteoFolder">the search path for meteofiles</param>
        public IEnumerable<string> ReCreateDatabase(string meteoFolder)
        {
            var meteoDir = new DirectoryInfo(meteoFolder);
            var result = meteoDir.GetFiles("*.wbv", System.IO.SearchOption.AllDirectories);
            // Callers can use this first value as the progress total before any file is processed.
            yield return result.Length.ToString(); // the number of wbv files to process

            using (var session = UnitOfWork.Start())
            {
                // ensure file names we already have are correct
                List<Location> knownLocations = UnitOfWork.CurrentSession.CreateCriteria(typeof (Location))
                    .Add(Restrictions.IsNotNull("WmoId")).List<Location>() as List<Location>;
                // Rows that have a WmoId are kept. Only their link to a missing file is cleared.
                foreach (Location loc in knownLocations)
                {
                    // remove reference to non existent wbv files
                    if (!string.IsNullOrEmpty(loc.FileName) & File.Exists(loc.FileName) == false)
                    {
                        loc.FileName = "";
                        loc.DSource = "";
                        // 1899 is written to both years of a location that no longer has a file.
                        loc.GStart = 1899;
                        loc.GEnd = 1899;
                        rep.Update(loc);
                    }
                }

                // delete all entries without weather data
                List<Location> delete = UnitOfWork.CurrentSession.CreateCriteria(typeof (Location))
                    .Add(Restrictions.IsNull("WmoId")).List<Location>() as List<Location>;
                // Rows without a WmoId are removed here and recreated from the files by the loop
                // below.
                foreach (Location l in delete)
                {
                    rep.Delete(l);
                }

                // add weather data
                string lastResult = "";
                foreach (FileInfo fi in result)
                {
                    lastResult = fi.FullName;
                    try
                    {
                        // A failure for one file is logged and raised as an error, and the loop
                        // moves on to the next file.
                        WbvHeaderReader reader = new WbvHeaderReader(fi.FullName);
                        Location newMetaData = WbvLocationMapper.WbvToLocation(reader);
                        lastResult = fi.FullName;
                        newMetaData.FileName = fi.FullName;
                        // a location might have a empty wmo/wban, 
                        // but might also have a valid wmo/wban
                        // searching for existing locations with the same values
                        // might result in no results or duplicate objects
                        // so we just add a new location if we have no empty wmo/wban field
                        if (newMetaData.Name != null 
                            && string.IsNullOrEmpty(newMetaData.WmoId) 
                            && (newMetaData.DSource != "WMO" && newMetaData.DSource != "Meteonorm 6.1"))
                        {
                            lastResult = newMetaData.Name;
                            rep.Save(newMetaData);
                        }
                        else
                        {
                            // try to find a location in the database with same country and name
                            var crit =
                                DetachedCriteria.For(typeof (Location));
                            crit.Add(Restrictions.Eq("Country", newMetaData.Country));
                            crit.Add(Restrictions.Eq("Name", newMetaData.Name));
                            Location existingLocation = rep.FindOne(crit);

                            // overwrite the file name of the existing location (which already has the important weather data)
                            existingLocation.FileName = newMetaData.FileName;
                            rep.Update(existingLocation);
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("recreate database failed", ex);
                        var occured = new ErrorOccured();
                        occured.Message = lastResult;
                        DomainEvents.Raise(occured);
                    }
                    // The value yielded is the file path, or the location name for a newly added
                    // row.
                    yield return lastResult;
                }

                UnitOfWork.CurrentSession.Flush();
            }
        }

        /// <summary>
        /// Deletes the file first. The database row is removed only for MeteoSyn-sourced locations,
        /// so other locations keep their row after their file is gone.
        /// </summary>
        public void DeleteLocation(Location loc)
        {
            try
            {
                if (File.Exists(loc.FileName))
                {
                    File.Delete(loc.FileName);
                }

                // A null DSource throws here. The catch only logs it, so the caller is never told
                // that the delete failed.
                if (loc.DSource.Contains("MeteoSyn"))
                {
                    using (var session = UnitOfWork.Start())
                    {
                        var existingLocation = rep.Get(loc.ID);
                        if (existingLocation != null)
                        {
                            rep.Delete(existingLocation);
                            UnitOfWork.CurrentSession.Flush();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Delete failed", ex);
            }
        }
    }
}
