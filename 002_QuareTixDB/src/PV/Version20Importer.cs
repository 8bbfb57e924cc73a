/*
 * Imports products from an older data model into the PVDB3Context product tables, and maps old
 * inverter IDs to IDs that exist in the current catalog. One context, passed to the constructor,
 * serves all methods. Both import methods return at once if a product with the same ID already
 * exists. Otherwise they find or create the referenced company, copy the old fields, fill the
 * new-only fields with fixed values, and finish with their own SaveChanges.
 * ChangeInvIDForParallelMode only reads the context and never saves.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

using QuareTix.Contracts.Model;
using QuareTix.Common;

namespace QuareTix.DB.PV {
    public class Version20Importer {

        /// <summary>
        /// Shared by every method; the importer never disposes it, so its lifetime belongs to the
        /// caller.
        /// </summary>
        private readonly PVDB3Context context;

        /// <summary>
        /// Maps an old inverter ID to a current one. It returns the same ID if that inverter still
        /// exists, otherwise the first non-user-defined inverter whose name matches more and more
        /// loosely, and DBQuareTixDefaults.InvGridCon if nothing matches. When the ID is not found,
        /// invDict must contain it or the lookup throws KeyNotFoundException.
        /// </summary>
        public Guid ChangeInvIDForParallelMode(Guid id, Dictionary<Guid, string> invDict) {
            // 1. Suche nach Wechselrichter mit gleicher ID, falls nicht vorhanden einfach diese nehmen
            var productFound = context.Products.OfType<Products_PVInvGridConn>().FirstOrDefault (i => i.ID.Equals (id));
            // An inverter that still exists under the old ID is kept no matter whether it is
            // user-defined; the name search below runs only when the ID is gone.
            if (productFound == null) {
                // 2. Falls nicht vorhanden, alte Bezeichnung ermitteln
                string name = invDict[id];

                // 3. Suche nach selbem Namen und isUserDefined = false
                productFound = context.Products.OfType<Products_PVInvGridConn>().FirstOrDefault (i => i.Name.Equals (name) && i.IsUserDefined.Value == false);
                if (productFound != null) {
                    return productFound.ID;
                }

                // 4. Suche nach beginnendem Namen und isUserDefined = false
                name = invDict[id].Split(new string[] {" mit "}, StringSplitOptions.RemoveEmptyEntries)[0];
                // Each step cuts the full old name at its first separator and keeps the part
                // before it, e.g. "AB 4000 mit Display" gives "AB 4000". If the separator is
                // absent the whole name is kept, and StartsWith then also matches longer current
                // names. A name that is empty or made only of separators leaves no entries, so
                // indexing [0] throws.
                productFound = context.Products.OfType<Products_PVInvGridConn>().FirstOrDefault (i => i.Name.StartsWith (name) && i.IsUserDefined.Value == false);
                if (productFound != null) {
                    return productFound.ID;
                }

                // 5. Suche nach beginnendem Namen und isUserDefined = false
                name = invDict[id].Split(new string[] {" Serie "}, StringSplitOptions.RemoveEmptyEntries)[0];
                // Each step splits the original name from invDict again, not the result of the
                // previous step. No ordering is applied, so with several matches the result is
                // whichever row the query returns first.
                productFound = context.Products.OfType<Products_PVInvGridConn>().FirstOrDefault (i => i.Name.StartsWith (name) && i.IsUserDefined.Value == false);
                if (productFound != null) {
                    return productFound.ID;
                }

                // 6. Suche nach beginnendem Namen und isUserDefined = false
                name = invDict[id].Split(new string[] {" ("}, StringSplitOptions.RemoveEmptyEntries)[0];
                // Example: "AB 4000 (3-phasig)" gives "AB 4000".
                productFound = context.Products.OfType<Products_PVInvGridConn>().FirstOrDefault (i => i.Name.StartsWith (name) && i.IsUserDefined.Value == false);
                if (productFound != null) {
                    return productFound.ID;
                }

                // 7. Suche nach beginnendem Namen und isUserDefined = false
                name = invDict[id].Split(new string[] {" /"}, StringSplitOptions.RemoveEmptyEntries)[0];
                productFound = context.Products.OfType<Products_PVInvGridConn>().FirstOrDefault (i => i.Name.StartsWith (name) && i.IsUserDefined.Value == false);
                if (productFound != null) {
                    return productFound.ID;
                }

                // 8. Suche nach beginnendem Namen und isUserDefined = false
                name = invDict[id].Split(new string[] {" "}, StringSplitOptions.RemoveEmptyEntries)[0];
                // Loosest step: only the first word is kept, e.g. "AB 4000" gives "AB", so any
                // non-user-defined inverter whose name starts with "AB" matches.
                productFound = context.Products.OfType<Products_PVInvGridConn>().FirstOrDefault (i => i.Name.StartsWith (name) && i.IsUserDefined.Value == false);
                if (productFound != null) {
                    return productFound.ID;
                }
            }
            else {
                // Same ID found in step 1.
                return productFound.ID;
            }
            // 9. Use default
            return DBQuareTixDefaults.InvGridCon;
        }

        public Version20Importer (PVDB3Context context) {
            this.context = context;
        }

        /// <summary>
        /// Copies one old module into a new Products_PVModule with the same ID.
        /// </summary>
        public void ImportPVModule20(PV_Module mod20) {
            // Catalog modules are skipped; only user-defined ones are carried over. Reading .Value
            // throws if the old flag is null.
            if (!mod20.IsUserDefined.Value) {
                return;
            }

            // Skipping existing IDs makes repeated calls for the same module add nothing.
            if (context.HasProduct<Products_PVModule> (mod20.ID)) {
                return;
            }

            var module = context.NewPvModule (mod20.ID);
            module.IsUserDefined = true;
            module.Name = mod20.Name;

            // The company keeps the old company ID, so later imports from the same company find
            // this row instead of creating another.
            var companyFound = context.CompanySet.FirstOrDefault (c => c.ID.Equals (mod20.Company.ID));
            if (companyFound == null) {
                companyFound = context.NewCompany (mod20.Company.ID);
                companyFound.Name = mod20.Company.Name;
                companyFound.IsUserDefined = true;
                // SaveChanges runs here, before the module is filled in and added.
                context.SaveChanges ();
            }
            module.Company    = companyFound;

            // The old cell type ID is mapped to a Guid via PVCellTypNames, and only the entity key
            // is set on the reference, so the cell type is not loaded. A PV_CellTypSet row with
            // that Guid has to exist when the module is saved.
            Guid cellTypeGuid = PVCellTypNames.GetGuidForCellType (mod20.PV_CellTyp.ID);
            var entityKey = new System.Data.EntityKey("PVDB3Context.PV_CellTypSet", "ID", cellTypeGuid);
            module.PV_CellTypeReference.EntityKey = entityKey;

            module.Version             = mod20.Version;
            module.IsCorrupted         = mod20.IstBeschaedigt;
            module.CreatedAt           = mod20.CreatedAt;
            module.UpdatedAt           = mod20.UpdatedAt;
            module.CreatedBy           = mod20.CreatedBy;
            module.UpdatedBy           = mod20.UpdatedBy;

            // Fields the old model lacks are left empty, and every imported module is marked
            // discontinued.
            module.Description = "";
            module.ShortName = "";
            module.Discontinued = true;

            // Once attached, the module's later property changes are still tracked and go into the
            // final SaveChanges.
            context.Products.AddObject(module);

            // The old fields are copied value for value with no conversion.
            module.SpecifiedOutputPower   = mod20.Nennleistung;
            module.ModuleEfficiency       = mod20.Modulwirkungsgrad;
            module.Height                 = mod20.Hoehe;
            module.Width                  = mod20.Breite;
            module.DepthOfPanel           = mod20.Tiefe;
            module.WidthOfFrame           = mod20.Rahmenbreite;
            module.ShortCircuitCurrent    = mod20.Kurzschlussstrom;
            module.OpenCircuitVoltage     = mod20.Leerlaufspannung;
            module.VoltageCoefficient     = mod20.Spannungskoeffizient;
            module.CurrentCoefficient     = mod20.Stromkoeffizient;
            module.MPP_Voltage            = mod20.Spannung_im_MPP;
            module.MPP_Current            = mod20.Strom_im_MPP;
            module.MaxSysVoltage          = mod20.Max_Systemspannung;
            module.AlphaAbsorption        = mod20.Alpha;
            module.OutputpowerCoefficient = mod20.Leistungskoeffizient;
            module.EpsilonEmisson         = mod20.Epsilon;
            module.Weight                 = mod20.Gewicht;
            module.ModCap                 = mod20.ModKap;
            module.IAM                    = mod20.Winkelk;
            module.Uoc2                   = mod20.Uoc2;
            module.Isc2                   = mod20.Isc2;
            module.Umpp2                  = mod20.Umpp2;
            module.Impp2                  = mod20.Impp2;
            module.G2                     = mod20.G2;
            module.Version                = mod20.Version;
            module.StandardPartLoadOperation = mod20.MitStandardteillastverhalten;
            module.NegTolerance              = mod20.NegProz;
            module.PosTolerance              = mod20.PosProz;
            module.OnlyTransformerInverter   = mod20.NurTrafoWR;
            module.IncreaseU0                = mod20.Erhoehung_U0;
            module.CellCount                 = mod20.AnzahlZellen;
            module.DiodeCount                = mod20.AnzahlDioden;
            module.StandardCellConnection    = mod20.IstStandardZellverschaltung;

            // Set to false regardless of the old record.
            module.Framed = false;
            module.HorizontalMounting = false;

            context.AddToProducts(module);

            // Commits the module and any other pending changes of the context together.
            context.SaveChanges ();
        }

        /// <summary>
        /// Unlike modules, inverters are imported whether or not they are user-defined.
        /// </summary>
        public void ImportInv20(PV_InvGridConn inv20) {
            if (context.HasProduct<Products_PVInvGridConn> (inv20.ID)) {
                return;
            }

            var inv = context.NewPV_InvGridConn (inv20.ID);

            inv.IsUserDefined = true;
            inv.Name = inv20.Name;
            // This overwrites the true set two lines above, so the stored flag is the old
            // record's.
            inv.IsUserDefined = inv20.IsUserDefined;

            var companyFound = context.CompanySet.FirstOrDefault (c => c.ID.Equals (inv20.Company.ID));
            if (companyFound == null) {
                companyFound = context.NewCompany (inv20.Company.ID);
                companyFound.Name = inv20.Company.Name;
                companyFound.IsUserDefined = true;
                context.SaveChanges ();
            }
            inv.Company    = companyFound;

            // Fields without a source in the old record get -1, 0, false or an empty string.
            inv.EtaCEC = -1;
            inv.EtaEU = -1;
            inv.ParalellOperating = 0;
            inv.MinWireCrossSectionDC = -1;
            inv.MaxWireCrossSectionDC = -1;
            inv.DC_IsolationSwitch = false;
            inv.IP_ProtectionClass = "";
            inv.MinWireCrossSectionAC = -1;
            inv.MaxWireCrossSectionAC = -1;
            inv.AC_PowerRating = inv20.Nennleistung_AC;
            inv.DC_PowerRating = inv20.Nennleistung_DC;
            inv.MaxAC_Power = inv20.MaxLeistung_AC;
            inv.FeedInFrom = inv20.Einspeisung_ab_kw;
            inv.StandbyConsumption = inv20.Standby_Verbrauch;
            inv.NightConsumption = inv20.Nacht_Verbrauch;
            inv.MatchingEtaMPP20 = inv20.Eta_MPP_20;
            inv.MatchingEtaMPP100 = inv20.Eta_MPP_100;
            inv.MaxInputVoltageDC = inv20.MaxSpannung_DC;
            inv.MaxCurrentDC = inv20.MaxStrom_DC;
            inv.NominalVoltageDC = inv20.Nennspannung_DC;

            // Erstelle Punkte für PV Inverter Efficiency
            {
                // The efficiency curve becomes six points at EtaX 5, 10, 20, 30, 50 and 100, whose
                // EtaY come from C5 to C100. Each point gets a fresh Guid and is linked to the new
                // inverter before being added to InvEfficiencyPointSet.
                var point5 = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                point5.Products_PVInvGridConns = inv;
                point5.EtaX = 5;
                point5.EtaY = inv20.C5;
                context.InvEfficiencyPointSet.AddObject(point5);

                var point10 = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                point10.Products_PVInvGridConns = inv;
                point10.EtaX = 10;
                point10.EtaY = inv20.C10;
                context.InvEfficiencyPointSet.AddObject(point10);

                var point20 = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                point20.Products_PVInvGridConns = inv;
                point20.EtaX = 20;
                point20.EtaY = inv20.C20;
                context.InvEfficiencyPointSet.AddObject(point20);

                var point30 = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                point30.Products_PVInvGridConns = inv;
                point30.EtaX = 30;
                point30.EtaY = inv20.C30;
                context.InvEfficiencyPointSet.AddObject(point30);

                var point50 = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                point50.Products_PVInvGridConns = inv;
                point50.EtaX = 50;
                point50.EtaY = inv20.C50;
                context.InvEfficiencyPointSet.AddObject(point50);

                var point100 = InvEfficiencyPoint.CreateInvEfficiencyPoint(Guid.NewGuid());
                point100.Products_PVInvGridConns = inv;
                point100.EtaX = 100;
                point100.EtaY = inv20.C100;
                context.InvEfficiencyPointSet.AddObject(point100);
            }

            inv.NumberOfPhases = inv20.Anzahl_Einspeisephasen;
            // Inverts the old transformerless flag and keeps null as null: Trafolos true gives
            // WithTransformer false, false gives true.
            inv.WithTransformer = inv20.Trafolos == null ? new bool?() : !inv20.Trafolos;
            inv.ChangeOfEtaDependentOnVoltage = inv20.Aenderung_des_WR_eta_Eingangsspannung;
            inv.DC_InputCount = inv20.Anzahl_DC_Eingaenge;

            // Erstelle die MPP_Tracker
            int countMppTracker = Convert.ToInt32(inv20.Anzahl_MPP_Tracker);
            // Creates one tracker per counted MPP tracker, all with the same current, power and
            // voltage limits; Postion numbers them from 0, so a count of 3 gives positions 0, 1
            // and 2. A count of zero or less creates none.
            for (int i = 0; i < countMppTracker; i++) {
                var invMPPTracker = InvMPP.CreateInvMPP(Guid.NewGuid());
                // Linked to the inverter's InvMPP collection first, then added to the context's
                // InvMPP set.
                inv.InvMPP.Add(invMPPTracker);
                invMPPTracker.MaxCurrentPerMPP_Tracker = inv20.Multistring_maximaler_Strom_eingang;
                invMPPTracker.MaxPowerPerMPP_Tracker = inv20.Multistring_maximale_Leistung_pro_Eingang;
                invMPPTracker.U_MPP_Min = inv20.U_MPP_Min;
                invMPPTracker.U_MPP_Max = inv20.U_MPP_Max;
                invMPPTracker.Postion = i;
                context.AddToInvMPPs(invMPPTracker);
            }
            inv.MaxDC_Power = inv20.Max_DC_Eingangsleistung;

            inv.Version = inv20.Version;
            inv.IsCorrupted = inv20.IstBeschaedigt;
            inv.CreatedAt = inv20.CreatedAt;
            inv.UpdatedAt = inv20.UpdatedAt;
            inv.CreatedBy = inv20.CreatedBy;
            inv.UpdatedBy = inv20.UpdatedBy;

            // As with modules, the texts stay empty and the inverter is marked discontinued.
            inv.Description = "";
            inv.ShortName = "";
            inv.Discontinued = true;

            context.AddToProducts(inv);

            // Commits the inverter together with its efficiency points and MPP trackers.
            context.SaveChanges ();
        }
    }
}
