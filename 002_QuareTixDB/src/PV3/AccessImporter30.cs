/*
 * Imports solar product data from Access files through OLE DB into the shared PVDB3Context object
 * context. ImportFromAccess reads companies, then grid-connected inverters, then PV modules, each
 * filtered by the user-record flag, and turns every row into a new or updated entity. It saves
 * after each table, so the manufacturer lookups of the later tables find the companies in the
 * database. ImportEnhancedData reads a second file, links listed modules and inverters to the CEC
 * certificate, sets the parallel-operation value of inverters and deletes inverters named "NEW"
 * that are not in the Muenchen list. Both entry points store the given handler, which
 * OnUpdateEvent calls for each imported company, inverter and module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;

using QuareTix.Common;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV;
using QuareTix.TelriLor;
using System.Diagnostics;
using System.Data.Objects;

namespace QuareTix.DB.PV3
{
    /// <summary>
    /// Keeps one object context, one source path and the last progress handler between calls;
    /// changes reach the database only through the SaveChanges calls inside the two import methods.
    /// </summary>
    public class AccessImporter30
    {
        /// <summary>
        /// Read only by ImportFromAccess and ToString; ImportEnhancedData takes its own file path
        /// instead.
        /// </summary>
        private readonly string _mdbFile;
        /// <summary>
        /// All entities created, changed or deleted by this class are tracked here until one of the
        /// import methods calls SaveChanges.
        /// </summary>
        private readonly PVDB3Context _entities;

        /// <summary>
        /// Inverter IDs that the last step of ImportEnhancedData never deletes, even when their
        /// name contains "NEW".
        /// </summary>
        private List<Guid> MuenchenGuids;

        /// <summary>
        /// Replaced on every call of either import method; when null, OnUpdateEvent raises nothing.
        /// </summary>
        private ALSAVEX_UpdateEventHandler ALSAVEX_UpdateEvent { get; set; }

        /// <summary>
        /// Parses 18 GUID string constants into MuenchenGuids; a constant that is not a valid GUID
        /// string throws a FormatException here, before any import runs.
        /// </summary>
        public AccessImporter30(PVDB3Context pvEntities, string mdbFile)
        {
            MuenchenGuids = new List<Guid>();
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_1086_Muenchen_14_88299));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_200_Muenchen_10_88290));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_200_Muenchen_10_88293));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_200_UIT_muenchen_202_88294));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_2000_Muenchen_10_88310));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_20000II_Muenchen_120_88314));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_230_Muenchen_2_88301));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_23012_Muenchen_14_88303));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_2700_Muenchen_27_88307));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_3333_Muenchen_42_88509));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_3502_muenchen_35_88315));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_38_Muenchen_8_88509));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_3870_Muenchen_38_88487));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_5000_Muenchen_48_88309));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_5475_Muenchen_55_88312));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_59_Muenchen_5_88304));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_600_Muenchen_5_88291));
            MuenchenGuids.Add(new Guid(PVSOL_DB_20Structure._DB_8000_Muenchen_72_88306));


            _entities = pvEntities;
            _mdbFile = mdbFile;
        }

        /// <summary>
        /// Runs four steps in a fixed order on the given file: certificate links for modules,
        /// certificate links for inverters, parallel operation from the Zertifizierungen table,
        /// then deletion of "NEW" inverters, with one SaveChanges at the end.
        /// </summary>
        public void ImportEnhancedData(string usMdbFile, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler)
        {
            this.ALSAVEX_UpdateEvent = alsavex_UpdateEventHandler;
            string connectionString = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", usMdbFile);
            // The connection is never opened here; OleDbDataAdapter.Fill opens a closed connection
            // and closes it again after reading.
            var oleBridge = new OleDbConnection(connectionString);
            string command = "select *  from certificates";

            var oda = new OleDbDataAdapter(command, oleBridge);
            oda.SelectCommand.CommandText = command;
            var oleDs = new DataSet();
            // Fill puts the result rows into oleDs.Tables[0], which the loop below reads.
            oda.Fill(oleDs);
            // Looked up once and shared by both certificate loops; FirstOrDefault yields null when
            // no certificate with that ID exists.
            var cecCertificate = _entities.CertificateSet.FirstOrDefault(c => c.ID.Equals(DBProductTypeInfo.CECCertificateID));
            {
                foreach (DataRow row in oleDs.Tables[0].Rows)
                {
                    // The row's GUID column is read as text; text that is not a GUID throws a
                    // FormatException and ends the whole method before anything is saved.
                    var guid = new Guid(row[PVSOL_DB_20Structure._DB_GUID].ToString());



                    var m =
                        _entities.Products.OfType<Products_PVModule>().FirstOrDefault(pvm => pvm.ID.Equals(guid));
                    // Loads the module's certificate links from the database, so the check below
                    // also sees links saved by earlier runs and does not add a second one.
                    m.ProductCertificates.Load();
                    // Compares entity references; within one object context an entity with a given
                    // key is one instance, so this finds a link to the CEC certificate.
                    var pc = m.ProductCertificates.FirstOrDefault(
                        pcc => pcc.Certificates.Equals(cecCertificate));
                    // A link is created only when none exists, so running the import twice adds no
                    // duplicate links.
                    if (pc == null)
                    {
                        pc = new ProductCertificate();
                        pc.ID = Guid.NewGuid();
                        pc.Certificates = cecCertificate;
                        pc.Products = m;
                        pc.UpdatedAt = DateTime.Now;
                        // The new link stays pending in the context until SaveChanges at the end
                        // of this method.
                        _entities.ProductCertificateSet.AddObject(pc);
                    }
                }
            }
            {
                // Same linking as for modules, but the IDs come from the Z_User_Inverter table and
                // are looked up as grid-connected inverters.
                command = "select *  from Z_User_Inverter";
                oda = new OleDbDataAdapter(command, oleBridge);
                oda.SelectCommand.CommandText = command;
                oleDs = new DataSet();
                oda.Fill(oleDs);
                foreach (DataRow row in oleDs.Tables[0].Rows)
                {
                    var guid = new Guid(row[PVSOL_DB_20Structure._DB_GUID].ToString());

                    var inverter =
                        _entities.Products.OfType<Products_PVInvGridConn>().FirstOrDefault(pvm => pvm.ID.Equals(guid));
                    {
                        // Loaded for the same reason as with modules: without it the check would
                        // miss links already in the database.
                        inverter.ProductCertificates.Load();
                        var pc = inverter.ProductCertificates.FirstOrDefault(
                            pcc => pcc.Certificates.Equals(cecCertificate));
                        if (pc == null)
                        {
                            pc = new ProductCertificate();
                            pc.ID = Guid.NewGuid();
                            pc.Certificates = cecCertificate;
                            pc.Products = inverter;
                            pc.UpdatedAt = DateTime.Now;
                            _entities.ProductCertificateSet.AddObject(pc);
                        }
                    }
                }
            }
            // Max Anzahl Pnephase
            {
                // Each row names an inverter by GUID; its "Max Anzahl Phasen" column becomes the
                // inverter's ParalellOperating value.
                command = "select * from Zertifizierungen";
                oda = new OleDbDataAdapter(command, oleBridge);
                oda.SelectCommand.CommandText = command;
                oleDs = new DataSet();
                oda.Fill(oleDs);
                foreach (DataRow row in oleDs.Tables[0].Rows)
                {
                    var guid = new Guid(row[PVSOL_DB_20Structure._DB_GUID].ToString());
                    var inverter =
                        _entities.Products.OfType<Products_PVInvGridConn>().FirstOrDefault(pvm => pvm.ID.Equals(guid));

                    // Rows without a matching inverter change nothing; only their _DB_Typ text
                    // goes to the debug output.
                    if (inverter == null)
                    {
                        Debug.WriteLine(row[PVSOL_DB_20Structure._DB_Typ].ToString());
                    }
                    else
                    {
                        // A NULL cell maps to 0; any other value goes through Convert.ToInt32, so
                        // a stored 3 becomes 3.
                        if (row["Max Anzahl Phasen"] == DBNull.Value)
                        {

                            inverter.ParalellOperating = 0;
                        }
                        else
                        {
                            inverter.ParalellOperating = Convert.ToInt32(row["Max Anzahl Phasen"]);
                        }
                    }
                }
            }
            // remove new added Z_Product_PV_InvGridConn
            {
                // Runs against the database: inverters whose name contains "NEW" and whose ID is
                // not in MuenchenGuids are marked for deletion.
                var entityList = _entities.Products.OfType<Products_PVInvGridConn>().Where(p => p.Name.Contains("NEW") && !MuenchenGuids.Contains(p.ID)).Select(p => p);
                foreach (var item in entityList)
                {
                    _entities.DeleteObject(item);
                }
                // One save commits the certificate links, the ParalellOperating values and the
                // deletions together.
                _entities.SaveChanges();
            }       
        }

        /// <summary>
        /// Imports three tables in a fixed order, each filtered by includeUserDs, so one call takes
        /// either the user-defined rows or the other rows, never both.
        /// </summary>
        public void ImportFromAccess(bool includeUserDs, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler)
        {
            this.ALSAVEX_UpdateEvent = alsavex_UpdateEventHandler;
            string connectionString = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", _mdbFile);
            var oleBridge = new OleDbConnection(connectionString);
            var ds = new DataSet();
            DateTime newestSourceDate = _entities.GetNewestCompanyDate();
            // The boolean is formatted as the text True or False, so the filter reads, for
            // example, where (_DB_isUserDatensatz=True).
            var command = String.Format("select  _DB_GUID, _DB_unternehmen, _DB_Aenderungsdatum, _DB_isUserDatensatz, _DB_webaddress  from unternehmen where (_DB_isUserDatensatz={0})", includeUserDs);
            var oda = new OleDbDataAdapter(command, oleBridge);
            oda.SelectCommand.CommandText = command;
            oda.Fill(ds);
            // Companies are saved before the inverters are read, because the inverter and module
            // loops look manufacturers up in the database and would not find companies that are
            // only pending.
            UpdateCompanyTable(ds.Tables[0]);
            _entities.SaveChanges();

            // Clear removes the rows but keeps the table and its columns, so the next Fill writes
            // into the same Tables[0] and adds the inverter columns beside the company columns,
            // which stay empty.
            ds.Clear();
            command = String.Format("select * from  Z_Pr" +
                                             "oduct_PV_InvGridConn where (_DB_isUserDatensatz={0})", includeUserDs);

            newestSourceDate = _entities.GetNewestProductType<Products_PVInvGridConn>();
            oda = new OleDbDataAdapter(command, oleBridge);
            oda.SelectCommand.CommandText = command;
            oda.Fill(ds);
            // Inverters are saved before the modules are read, so an error in the module rows
            // leaves the companies and inverters stored.
            UpdatePV_InvGridConn(ds.Tables[0]);
            try
            {
                _entities.SaveChanges();
            }
            catch (Exception)
            {                
                throw;
            }
            ds.Clear();

            command = String.Format("select * from  Z_Product_PV_Module where (_DB_isUserDatensatz={0})", includeUserDs);
            newestSourceDate = _entities.GetNewestProductType<Products_PVModule>();
            oda = new OleDbDataAdapter(command, oleBridge);
            oda.SelectCommand.CommandText = command;
            ds.Clear();
            oda.Fill(ds);
            try
            {
                // A row that fails in UpdatePV_Module throws here, so the modules are not saved.
                UpdatePV_Module(ds.Tables[0]);           
            }
            catch (Exception)
            {                
                throw;
            }
                    

            // Reached only when every module row was converted; otherwise the exception leaves
            // this method first and the pending modules stay unsaved.
            _entities.SaveChanges();
        }

        public override String ToString()
        {
            // The third value is the stored handler delegate, which formats as its type name, or
            // as nothing when the handler is null.
            return String.Format("ImportFromAccess, Quelle: {0}, Ziel: {1}, Event, Quelle: {2} ", _mdbFile, _entities, ALSAVEX_UpdateEvent);
        }


        /// <summary>
        /// Creates or updates one company per row, keyed by the row's GUID, and adds only the new
        /// ones to the context; the caller saves.
        /// </summary>
        private void UpdateCompanyTable(DataTable dt)
        {

            // ReSharper disable RedundantDelegateCreation
            var importedNames = new Dictionary<Guid, string>();

            // ReSharper restore RedundantDelegateCreation

            var productInfoList = new List<string>();

            foreach (DataRow row in dt.Rows)
            {

                // Rows whose GUID text parses to the empty GUID are skipped.
                var guid = new Guid(row[PVSOL_DB_20Structure._DB_GUID].ToString());
                if (guid.Equals(Guid.Empty))
                {
                    continue;
                }



                // FirstOrDefault yields Guid.Empty when the key is absent; since empty GUIDs were
                // skipped above, a non-empty result means the GUID was already handled in this
                // table. With two rows of the same GUID, the first wins and the second is skipped.
                Guid existGuid = importedNames.Where(kv => kv.Key.Equals(guid)).Select(kv => kv.Key).FirstOrDefault();

                if (!existGuid.Equals(Guid.Empty))
                {
                    continue;
                }

                // Queries the database. A company added earlier in this same loop is caught by the
                // importedNames check, not by this query.
                var found =
                    _entities.CompanySet.Where(p => p.ID.Equals(guid)).Select(p => p).ToList();

                bool recordExist = false;

                if (found.Count() == 0)
                {
                    recordExist = false;
                }
                else
                {
                    recordExist = true;
                }

                Company company;
                if (recordExist == false)
                {
                    // NewCompany only builds the entity; it is added to the context at the end of
                    // the loop, after all fields are set.
                    company = _entities.NewCompany(guid);
                }
                else
                {
                    company = found.First();
                }

                company.Name = row[PVSOL_DB_20Structure._DB_unternehmen].ToString();
                // Registering the GUID here makes later rows with the same GUID skip at the check
                // above.
                importedNames.Add(guid, company.Name);

                // Both dates come from the same column through its text; a NULL cell gives empty
                // text, which Convert.ToDateTime rejects with a FormatException.
                company.CreatedAt = Convert.ToDateTime(row[PVSOL_DB_20Structure._DB_Aenderungsdatum].ToString());
                company.UpdatedAt = Convert.ToDateTime(row[PVSOL_DB_20Structure._DB_Aenderungsdatum].ToString());
                company.UpdatedBy = String.Empty;
                // A boolean cell formats as True or False, which Convert.ToBoolean reads back; a
                // NULL cell gives empty text and throws.
                company.IsUserDefined = Convert.ToBoolean(row[PVSOL_DB_20Structure._DB_isUserDatensatz].ToString());
                company.Webseite = Convert.ToString(row[PVSOL_DB_20Structure._DB_webaddress]);
                company.ShortName = String.Empty;
                company.Description = String.Empty;

                // Every imported company gets version 1, whatever the source row holds.
                company.Version = 1;

                // Companies are reported with no product name and with empty company and product
                // type IDs; only the product ID carries the company's ID.
                OnUpdateEvent(productInfoList,
                              ProductTypeInfo._CompananyType,
                              company.Name,
                              "",
                              Guid.Empty,
                              Guid.Empty, company.ID);

                // An existing company is already tracked by the context, so only a new one is
                // added.
                if (!recordExist)
                {
                    _entities.CompanySet.AddObject(company);
                }
            }
        }

        /// <summary>
        /// Creates or updates one grid-connected inverter per row, replacing its efficiency points
        /// and MPP trackers with values from the row; new inverters are added to the context, the
        /// caller saves.
        /// </summary>
        private void UpdatePV_InvGridConn(DataTable dt)
        {
            // ReSharper disable RedundantDelegateCreation

            var importedNames = new Dictionary<Guid, string>();

            // ReSharper restore RedundantDelegateCreation

            var productInfoList = new List<string>();


            foreach (DataRow row in dt.Rows)
            {

                var guid = new Guid(row[PVSOL_DB_20Structure._DB_GUID].ToString());

                if (guid.Equals(Guid.Empty))
                {
                    continue;
                }

                Guid existGuid = importedNames.Where(kv => kv.Key.Equals(guid)).Select(kv => kv.Key).FirstOrDefault();

                if (!existGuid.Equals(Guid.Empty))
                {
                    continue;
                }


                var found =
                    _entities.Products.OfType<Products_PVInvGridConn>().Include("Products").Include("InvEfficiencyPointSet").Where(p => p.ID.Equals(guid)).Select(p => p).ToList();

                bool recordExist;

                if (found.Count() == 0)
                {
                    recordExist = false;
                }
                else
                {
                    recordExist = true;
                }

                Products_PVInvGridConn invcGridConn;
                if (recordExist == false)
                {
                    // NewPV_InvGridConn only builds the entity; it is added to the context at the
                    // end of the loop, after all fields and children are set.
                    invcGridConn = _entities.NewPV_InvGridConn(guid);
                }
                else
                {
                    invcGridConn = found.First();
                }

                invcGridConn.Name = row[PVSOL_DB_20Structure._DB_Typ].ToString();
                importedNames.Add(guid, invcGridConn.Name);



                // The manufacturer is looked up in the database by this GUID, which is why
                // ImportFromAccess saves the companies first.
                Guid herstellerGuid = new Guid(row[PVSOL_DB_20Structure._DB_herstellerGuid].ToString());


                Company company = _entities.CompanySet.Where(

                    p => p.ID.Equals(herstellerGuid)).Select(p => p).FirstOrDefault();
                if (company != null)
                {
                    invcGridConn.Company = company;
                }
                else
                {
                    invcGridConn.Discontinued = false;
                }

                // The event reads Company and ProductType of the inverter, so it is raised after
                // the manufacturer is assigned and before the numeric fields are read.
                OnUpdateEvent(productInfoList, ProductTypeInfo._InverterType, invcGridConn.Company.Name, invcGridConn.Name,
                              invcGridConn.Company.ID, invcGridConn.ProductType.ID, invcGridConn.ID);

                // The source flag is inverted: a row with _DB_lieferbar true gives Discontinued
                // false.
                invcGridConn.Discontinued = !Convert.ToBoolean(row[PVSOL_DB_20Structure._DB_lieferbar]);
                invcGridConn.IsUserDefined = Convert.ToBoolean(row[PVSOL_DB_20Structure._DB_isUserDatensatz]);
                // These fields get fixed values on every import; ImportEnhancedData later
                // overwrites ParalellOperating from the Zertifizierungen table.
                invcGridConn.EtaCEC = -1;
                invcGridConn.EtaEU = -1;
                invcGridConn.ParalellOperating = 0;
                invcGridConn.MinWireCrossSectionDC = -1;
                invcGridConn.MaxWireCrossSectionDC = -1;
                invcGridConn.DC_IsolationSwitch = false;
                invcGridConn.IP_ProtectionClass = String.Empty;

                invcGridConn.MinWireCrossSectionAC = -1;
                invcGridConn.MaxWireCrossSectionAC = -1;
                invcGridConn.AC_PowerRating = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Nennleistung_AC]);
                invcGridConn.DC_PowerRating = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Nennleistung_DC]);
                // A NULL or empty cell formats as empty text and maps to 0; other text is parsed
                // with the current culture, so 4.6 becomes 4.6.
                invcGridConn.MaxAC_Power = String.Empty == row[PVSOL_DB_20Structure._DB_MaxLeistung_AC].ToString()
                                           ? 0
                                           : Convert.ToDouble(row[PVSOL_DB_20Structure._DB_MaxLeistung_AC].ToString());
                invcGridConn.FeedInFrom = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Einspeisung_ab_kw]);
                invcGridConn.StandbyConsumption = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Standby_Verbrauch]);
                invcGridConn.NightConsumption = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Nacht_Verbrauch]);

                invcGridConn.MatchingEtaMPP20 = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Eta_MPP_20]);
                invcGridConn.MatchingEtaMPP100 = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Eta_MPP_100]);

                invcGridConn.MaxInputVoltageDC = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_MaxSpannung_DC]);
                invcGridConn.MaxCurrentDC = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_MaxStrom_DC]);

                invcGridConn.NominalVoltageDC = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Nennspannung_DC]);
                // Six curve points are built with EtaX values 5, 10, 20, 30, 50 and 100, each
                // matching the suffix of its source column. Each call first deletes the inverter's
                // existing points and then adds six new points with fresh IDs.
                foreach (var oldEp in _entities.InvEfficiencyPointSet.Where(p => p.Products_PVInvGridConns.ID.Equals(guid)).ToList())
                {
                    // Deletes points found in the database for this inverter's ID, so a new
                    // inverter has none to delete.
                    _entities.DeleteObject(oldEp);
                }
                InvEfficiencyPoint ep = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                ep.Products_PVInvGridConns = invcGridConn;
                ep.EtaX = 5.0;
                ep.EtaY = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_5]);
                _entities.InvEfficiencyPointSet.AddObject(ep);

                ep = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                ep.Products_PVInvGridConns = invcGridConn;
                ep.EtaX = 10.0;
                ep.EtaY = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_10]);
                _entities.InvEfficiencyPointSet.AddObject(ep);

                ep = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                ep.Products_PVInvGridConns = invcGridConn;
                ep.EtaX = 20.0;
                ep.EtaY = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_20]);
                _entities.InvEfficiencyPointSet.AddObject(ep);

                ep = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                ep.Products_PVInvGridConns = invcGridConn;
                ep.EtaX = 30.0;
                ep.EtaY = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_30]);
                _entities.InvEfficiencyPointSet.AddObject(ep);


                ep = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                ep.Products_PVInvGridConns = invcGridConn;
                ep.EtaX = 50.0;
                ep.EtaY = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_50]);
                _entities.InvEfficiencyPointSet.AddObject(ep);

                ep = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                ep.Products_PVInvGridConns = invcGridConn;
                ep.EtaX = 100.0;
                ep.EtaY = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_100]);
                _entities.InvEfficiencyPointSet.AddObject(ep);

                // Every phase count is read from the row; a NULL cell throws here as well.
                invcGridConn.NumberOfPhases = Convert.ToInt32(row[PVSOL_DB_20Structure._DB_Anzahl_Einspeisephasen]);

                int trafolos = Convert.ToInt32(row[PVSOL_DB_20Structure._DB_Trafolos]);

                // Only a _DB_Trafolos value of exactly 1 means no transformer: 1 gives false,
                // while 0 or 2 give true.
                invcGridConn.WithTransformer = (trafolos == 1) ? false : true;
                invcGridConn.ChangeOfEtaDependentOnVoltage =
                    Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Aenderung_des_WR_eta_Eingangsspannung]);

                invcGridConn.DC_InputCount = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Anzahl_DC_Eingaenge]);
                // The tracker count decides how many InvMPP rows are built; 0 or a negative count
                // builds none.
                int mppTracker = Convert.ToInt32(row[PVSOL_DB_20Structure._DB_Anzahl_MPP_Tracker]);
                // Only an existing inverter has trackers in the database; loading them lets the
                // loop below delete them. A new inverter starts with an empty collection.
                if (recordExist)
                {
                    invcGridConn.InvMPP.Load();
                }
                // ToList copies the collection first, because deleting an entity changes the
                // collection during the loop.
                foreach (var oldMPP in invcGridConn.InvMPP.ToList())
                {
                    _entities.DeleteObject(oldMPP);
                }
                // Every tracker gets the same per-tracker values from the row and its index as
                // position; a count of 3 gives positions 0, 1 and 2.
                for (int i = 0; i < mppTracker; i++)
                {
                    var invMPP = InvMPP.CreateInvMPP(Guid.NewGuid());
                    invcGridConn.InvMPP.Add(invMPP);
                    invMPP.MaxCurrentPerMPP_Tracker =
                        Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Multistring_maximaler_Strom_eingang]);
                    invMPP.MaxPowerPerMPP_Tracker =
                        Convert.ToDouble(row[PVSOL_DB_20Structure._DB_Multistring_maximale_Leistung_pro_Eingang]);
                    invMPP.U_MPP_Min = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_U_MPP_Min]);
                    invMPP.U_MPP_Max = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_U_MPP_Max]);
                    invMPP.Postion = i;
                    _entities.AddToInvMPPs(invMPP);
                }

                invcGridConn.MaxDC_Power = Convert.ToDouble(row[PVSOL_DB_20Structure._DB_max_DC_Eingangsleistung]);

                // Product

                invcGridConn.Version = Convert.ToInt32(row[PVSOL_DB_20Structure._DS_Version]);
                // The value is read through its text, so a NULL cell throws a FormatException.
                invcGridConn.IsCorrupted = Convert.ToBoolean(row[PVSOL_DB_20Structure._DB_IstBeschaedigt].ToString());




                invcGridConn.CreatedAt =
                    Convert.ToDateTime(row[PVSOL_DB_20Structure._DB_Aenderungsdatum].ToString());
                invcGridConn.UpdatedAt =
                    Convert.ToDateTime(row[PVSOL_DB_20Structure._DB_Aenderungsdatum].ToString());
                // A NULL cell formats as empty text, so CreatedBy and UpdatedBy both end up empty
                // in that case.
                invcGridConn.CreatedBy = row[PVSOL_DB_20Structure._DB_Bearbeiter].ToString();
                if (!(row[PVSOL_DB_20Structure._DB_Bearbeiter] == DBNull.Value))
                {
                    invcGridConn.UpdatedBy = row[PVSOL_DB_20Structure._DB_Bearbeiter].ToString();
                }
                else
                {
                    invcGridConn.UpdatedBy = String.Empty;
                }
                invcGridConn.Description = String.Empty;
                invcGridConn.ShortName = String.Empty;
                // Set again with the same inverted value as above, after all other fields.
                invcGridConn.Discontinued = !Convert.ToBoolean(row[PVSOL_DB_20Structure._DB_lieferbar]);


                // An existing inverter is already tracked, so only a new one is added.
                if (!recordExist)
                {
                    _entities.Products.AddObject(invcGridConn);
                }
            }
        }

        /// <summary>
        /// Creates or updates one PV module per source row. An exception in a row is passed on to
        /// the caller, as in the other import loops, and ends the import of the modules.
        /// </summary>
        private void UpdatePV_Module(DataTable dt)
        {
            //ReSharper disable RedundantDelegateCreation
            var importedNames = new Dictionary<Guid, string>();

            //ReSharper restore RedundantDelegateCreation

            
            var productInfoList = new List<string>();
            string productName = String.Empty;
            Guid companyGuid = Guid.Empty;
            foreach (DataRow module in dt.Rows)
            {
                try
                {
                    var guid = new Guid(module[PVSOL_DB_20Structure._DB_GUID].ToString());
                    if (guid.Equals(Guid.Empty))
                    {
                        continue;
                    }

                    Guid existGuid = importedNames.Where(kv => kv.Key.Equals(guid)).Select(kv => kv.Key).FirstOrDefault();

                    if (!existGuid.Equals(Guid.Empty))
                    {
                        continue;
                    }

                    // The query is not run here; Count and First below each send their own query
                    // to the database.
                    var found =
                        _entities.Products.OfType
                            <Products_PVModule>().Where(p => p.ID.Equals(guid)).Select(p => p);


                    bool recordExist = false;

                    if (found.Count() == 0)
                    {
                        recordExist = false;
                    }
                    else
                    {
                        recordExist = true;
                    }



                    Products_PVModule pv_module = null;
                    if (recordExist == false)
                    {
                        // NewPvModule only builds the entity. It is never added to the context in
                        // this loop, so a new module is saved only if NewPvModule itself adds it.
                        pv_module = _entities.NewPvModule(guid);
                    }
                    else
                    {
                        pv_module = found.First();
                    }



                    pv_module.Name = module[PVSOL_DB_20Structure._DB_Typ].ToString();
                    productName = pv_module.Name;
                    // Parsing the manufacturer GUID throws a FormatException when the cell does
                    // not hold a GUID.
                    companyGuid = new Guid(module[PVSOL_DB_20Structure._DB_herstellerGuid].ToString());
                    Guid herstellerGuid = companyGuid;

                    Company company = _entities.CompanySet.Where(

                      p => p.ID.Equals(herstellerGuid)).Select(p => p).FirstOrDefault();
                    // If the manufacturer is missing, company is null, and the progress report
                    // below throws.
                    if (company != null)
                    {
                        pv_module.Company = company;
                    }


                    int cellTypeId = 0;
                    // The cell type number is only read when the cell is not NULL.
                    if (!(module[PVSOL_DB_20Structure._DB_Zelltypnr] == DBNull.Value))
                    {
                        cellTypeId = Convert.ToInt32(module[PVSOL_DB_20Structure._DB_Zelltypnr]);
                    }
                    else
                    {
                        cellTypeId = 0;
                    }
                    // A NULL cell type number maps to 0. First throws when no PV_CellType with the
                    // mapped ID exists.
                    Guid cTId = PVCellTypNames.GetGuidForCellType(cellTypeId);
                    pv_module.PV_CellType = _entities.PV_CellTypeSet.Where(e => e.ID.Equals(cTId)).Select(m => m).First();

                    // The GUID is registered only after name, company and cell type are set, so a
                    // row that throws earlier is never registered.
                    importedNames.Add(guid, pv_module.Name);

                    OnUpdateEvent(productInfoList, ProductTypeInfo._PVModuleType, company.Name, pv_module.Name,
                                  pv_module.Company.ID, pv_module.ProductType.ID, pv_module.ID);

                    // A NULL flag counts as not user-defined.
                    if (!(module[PVSOL_DB_20Structure._DB_isUserDatensatz] == DBNull.Value))
                    {
                        pv_module.IsUserDefined =
                            Convert.ToBoolean(module[PVSOL_DB_20Structure._DB_isUserDatensatz]);
                    }
                    else
                    {
                        pv_module.IsUserDefined = false;
                    }


                    // A NULL date falls back to the current time; UpdatedAt always copies
                    // CreatedAt.
                    if (!(module[PVSOL_DB_20Structure._DB_Aenderungsdatum] == DBNull.Value))
                    {
                        pv_module.CreatedAt = Convert.ToDateTime(module[PVSOL_DB_20Structure._DB_Aenderungsdatum]);
                    }
                    else
                    {
                        pv_module.CreatedAt = System.DateTime.Now;
                    }

                    pv_module.UpdatedAt = pv_module.CreatedAt;

                    // With a NULL cell the output power is left unchanged, so an existing module
                    // keeps its stored value.
                    if (!(module[PVSOL_DB_20Structure._DB_Nennleistung] == DBNull.Value))
                    {
                        pv_module.SpecifiedOutputPower =
                            (Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Nennleistung]));
                    }


                    // The efficiency column is a percentage; PercentToFraction turns 15.2 into
                    // 0.152.
                    pv_module.ModuleEfficiency =
                        PercentToFraction(
                            Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Modulwirkungsgrad]));


                    pv_module.Height = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Hoehe]);
                    pv_module.Width = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Breite]);
                    // Depth and frame width are optional and become -1 when NULL; other size
                    // columns throw on NULL.
                    if (!(module[PVSOL_DB_20Structure._DB_Tiefe] == DBNull.Value))
                    {
                        pv_module.DepthOfPanel = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Tiefe]);
                    }
                    else
                    {
                        pv_module.DepthOfPanel = -1;
                    }

                    if (!(module[PVSOL_DB_20Structure._DB_Rahmenbreite] == DBNull.Value))
                    {
                        pv_module.WidthOfFrame = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Rahmenbreite]);
                    }
                    else
                    {
                        pv_module.WidthOfFrame = -1;
                    }

                    pv_module.ShortCircuitCurrent = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Kurzschlussstrom]);
                    pv_module.OpenCircuitVoltage = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Leerlaufspannung]);
                    pv_module.VoltageCoefficient =
                        Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Spannungskoeffizient]);
                    pv_module.CurrentCoefficient =
                        Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Stromkoeffizient]);
                    pv_module.MPP_Voltage = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Spannung_im_MPP]);
                    pv_module.MPP_Current = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Strom_im_MPP]);
                    pv_module.MaxSysVoltage = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_max_Systemspannung]);
                    pv_module.AlphaAbsorption =
                        PercentToFraction(
                            Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Alpha]));
                    // Divided by 100 directly, the same scale as PercentToFraction, so -0.45
                    // becomes -0.0045.
                    pv_module.OutputpowerCoefficient =
                        Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Leistungskoeffizient]) / 100.0;
                    pv_module.EpsilonEmisson =
                        PercentToFraction(
                            Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Epsilon]));
                    pv_module.Weight = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Gewicht]);
                    pv_module.ModCap = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_ModKap]);
                    pv_module.IAM =
                        PercentToFraction(
                            Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Winkelk]));
                    pv_module.Uoc2 = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Uoc2]);
                    pv_module.Isc2 = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Isc2]);
                    pv_module.Umpp2 = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Umpp2]);
                    pv_module.Impp2 = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Impp2]);
                    pv_module.G2 = Convert.ToDouble(module[PVSOL_DB_20Structure._DB_G2]);
                    pv_module.Version = Convert.ToInt32(module[PVSOL_DB_20Structure._DS_Version]);
                    // Unlike the inverter's Discontinued, this flag is copied without inverting
                    // it.
                    pv_module.IsAvailable = Convert.ToBoolean(module[PVSOL_DB_20Structure._DB_lieferbar]);
                    pv_module.StandardPartLoadOperation =
                        Convert.ToBoolean(module[PVSOL_DB_20Structure._DB_MitStandardteillastverhalten]);
                    pv_module.IsCorrupted = Convert.ToBoolean(module[PVSOL_DB_20Structure._DB_IstBeschaedigt]);
                    pv_module.CreatedBy = module[PVSOL_DB_20Structure._DB_Bearbeiter].ToString();
                    // Repeats the date rule from above with the same result: the source date when
                    // present, otherwise the value already set.
                    pv_module.CreatedAt = module[PVSOL_DB_20Structure._DB_Aenderungsdatum] == DBNull.Value
                        ? pv_module.CreatedAt
                        : Convert.ToDateTime(
                            module[PVSOL_DB_20Structure._DB_Aenderungsdatum]);
                    pv_module.UpdatedAt = pv_module.CreatedAt;

                    pv_module.NegTolerance =
                        PercentToFraction(
                            Convert.ToDouble(module[PVSOL_DB_20Structure._DB_negProz]));
                    pv_module.PosTolerance =
                        PercentToFraction(
                            Convert.ToDouble(module[PVSOL_DB_20Structure._DB_posProz]));
                    // Boolean columns are read with Convert.ToBoolean on the cell value, which
                    // throws an InvalidCastException for NULL.
                    pv_module.OnlyTransformerInverter = Convert.ToBoolean(module[PVSOL_DB_20Structure._DB_nurTrafoWR]);
                    pv_module.IncreaseU0 =
                        PercentToFraction(
                            Convert.ToDouble(module[PVSOL_DB_20Structure._DB_Erhoehung_U0]));
                    pv_module.CellCount = Convert.ToInt32(module[PVSOL_DB_20Structure._DB_AnzahlZellen]);
                    pv_module.DiodeCount = Convert.ToInt32(module[PVSOL_DB_20Structure._DB_AnzahlDioden]);
                    pv_module.StandardCellConnection =
                        Convert.ToBoolean(module[PVSOL_DB_20Structure._DB_IstStandardZellverschaltung]);
                    // A NULL editor gives an empty UpdatedBy, the same result CreatedBy gets from
                    // the NULL cell's text.
                    if (!(module[PVSOL_DB_20Structure._DB_Bearbeiter] == DBNull.Value))
                    {
                        pv_module.UpdatedBy = module[PVSOL_DB_20Structure._DB_Bearbeiter].ToString();
                    }
                    else
                    {
                        pv_module.UpdatedBy = String.Empty;
                    }



                    // These fields get fixed values on every import, overwriting what an existing
                    // module held.
                    pv_module.Description = String.Empty;
                    pv_module.ShortName = String.Empty;
                    pv_module.Framed = false;
                    pv_module.HorizontalMounting = false;


                }
                catch (Exception)
                {
                    throw;
                }

            }
        }


        /// <summary>
        /// Each import method passes one list that is cleared and refilled for every event, so a
        /// handler that keeps Messages sees its contents replaced at the next event.
        /// </summary>
        private void OnUpdateEvent(List<String> list, String productType, String companyName, String productName, Guid companyID, Guid productTypeID, Guid productID)
        {
            // Without a handler the list is left as it was and no event is raised.
            if (ALSAVEX_UpdateEvent != null)
            {
                list.Clear();
                list.Add(productType);
                list.Add(companyName);
                list.Add(productName);
                // Messages always holds three entries in this order: product type, company name,
                // product name.
                ALSAVEX_UpdateEvent(this, new ALSAVEX_UpdateEventArgs()
                {
                    CompanyID = companyID,
                    ProductID = productID,
                    ProductTypeID = productTypeID,
                    Messages = list
                });

            }
        }

        /// <summary>
        /// Divides a percentage by 100, so 25 gives 0.25; a null input stays null.
        /// </summary>
        private Double? PercentToFraction(Double? proz)
        {
            return (proz / 100);
        }
    }
}
