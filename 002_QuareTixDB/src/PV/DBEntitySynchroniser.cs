/*
 * Merges lists of companies, products and tariffs into the Entity Framework object context held in
 * the context property, matching each incoming entity to a stored one by ID. Entities with no
 * match are inserted. For matched products and tariffs, UpdatedAt values that differ by more than
 * a minute mean the incoming copy replaces the stored row if it is newer; otherwise the
 * UpdateConfirmation callback receives a message and the stored row stays. Before a tariff is
 * inserted, its State, UtilityCompany and Country are swapped for rows already in the context, so
 * related rows are not inserted twice.
 */
using QuareTix.Contracts.Model;
using QuareTix.TelriLor;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

namespace QuareTix.DB.PV
{
    public class DBEntitySynchroniser: IDisposable
    {
        /// <summary>
        /// Raised with null as sender and three message lines when a stored product or tariff is
        /// newer than the incoming one; the ok flag it receives by reference is not read
        /// afterwards.
        /// </summary>
        public ALSAVEX_EventHandlerWithConfirmation UpdateConfirmation { get; set; }
        /// <summary>
        /// Must be assigned before the Add methods are called; the company and product methods
        /// throw if it is null.
        /// </summary>
        public PVDB3Context context { get; set; }

        public bool AddCompaniesToContext(List<QuareTix.Contracts.Model.Company> companies)
        {
            if (context == null)
            {
                throw new Exception(Resource.RS_ContextIstNichtInitialisiertKontaktAdmin);
            }

            var bAddedAny = false;
            // Companies are only inserted, never replaced; a match by ID leaves the stored row
            // untouched whatever it contains.
            foreach (var company in companies)
            {
                Company cAlreadyThere = context.CompanySet.FirstOrDefault(c => c.ID.Equals(company.ID));

                if (cAlreadyThere == null)
                {
                    context.AddToCompanySet(company);
                    // Saving inside the loop means an exception on a later company leaves the
                    // earlier ones already stored.
                    context.SaveChanges();
                    bAddedAny = true;
                }
            }

            return bAddedAny;
        }

        public bool AddProductsToContext(List<QuareTix.Contracts.Model.Product> products)
        {
            if (context == null)
            {
                throw new Exception(Resource.RS_ContextIstNichtInitialisiertKontaktAdmin);
            }

            var bAddedAny = false;
            foreach (Product product in products)
            {
                Product cAlreadyThere = null;
                cAlreadyThere = DBGetProductbyID(product);

                if (cAlreadyThere == null)
                {
                    // Only products inserted here are flagged as user defined; a product that
                    // replaces a stored one below keeps its incoming flag.
                    product.IsUserDefined = true;
                    context.AddToProducts(product);
                    bAddedAny = true;
                }
                else
                {
                    // Duration makes the difference absolute. Stored 10:00:00 and incoming
                    // 10:00:45 give 45 seconds, so nothing happens; incoming 10:02:00 gives 2
                    // minutes and the newer copy replaces the stored one.
                    TimeSpan tdiffTime = (cAlreadyThere.UpdatedAt - product.UpdatedAt).Duration();
                    if (tdiffTime > TimeSpan.FromMinutes(1.0))
                    {
                        //has a different update time, thus treat it like a new article
                        if(product.UpdatedAt > cAlreadyThere.UpdatedAt)
                        {
                            // The stored row is deleted and saved first so that no row with the
                            // same ID remains when the incoming product is added.
                            context.DeleteObject(cAlreadyThere);
                            context.SaveChanges();
                            context.AddToProducts(product);
                            bAddedAny = true;
                        } else
                        {
                            AddProductToContextShowConfirmation(product.Name);
                            // The result is true here even though nothing was changed, so callers
                            // also see true when only a confirmation was raised.
                            bAddedAny = true;
                        }

                    }
                }
            }
            // Inserts and replacements made in the loop are saved together in this one call.
            context.SaveChanges();
            return bAddedAny;
        }

        /// <summary>
        /// Looks up the product in the set of its own runtime type. A product of any type not
        /// listed returns null and is inserted as new.
        /// </summary>
        private Product DBGetProductbyID(Product c)
        {
            Product cAlreadyThere;
            cAlreadyThere = null;
            if (c is Products_PVModule)
            {
                cAlreadyThere = context.Products.OfType<Products_PVModule>().FirstOrDefault(p => p.ID.Equals(c.ID));
            }
            else if (c is Products_PVInvGridConn)
            {
                cAlreadyThere = context.Products.OfType<Products_PVInvGridConn>().FirstOrDefault(p => p.ID.Equals(c.ID));
            }
            else if (c is Products_PVInvBidirectional)
            {
                cAlreadyThere = context.Products.OfType<Products_PVInvBidirectional>().FirstOrDefault(p => p.ID.Equals(c.ID));
            }
            else if (c is Products_PVBattery)
            {
                cAlreadyThere = context.Products.OfType<Products_PVBattery>().FirstOrDefault(p => p.ID.Equals(c.ID));
            }
            else if (c is Products_Generator)
            {
                cAlreadyThere = context.Products.OfType<Products_Generator>().FirstOrDefault(p => p.ID.Equals(c.ID));
            }

            return cAlreadyThere;
        }

        public bool AddTariffsToContext(List<Tariff> tariffs)
        {
            var bAddedAny = false;
            foreach (var tariff in tariffs)
            {
                //does it exist inside the DB already?
                Tariff cAlreadyThere = null;
                // The related entities are loaded along with the tariff so that the whole graph is
                // tracked before a possible delete.
                cAlreadyThere = context.Tariffs
                    .Include(x => x.State) //assure that all referenced entities are up in the context
                    .Include(x => x.UtilityCompany)
                    .Include(x => x.Country)
                    .Include("UNREADABLE_INCLUDE_PATH")
                    .FirstOrDefault(c => c.ID.Equals(tariff.ID));

                if (cAlreadyThere == null)
                {
                    DBAddTariff(tariff);
                    bAddedAny = true;
                }
                else
                {
                    //check if there is any time difference
                    TimeSpan tdiffTime = (cAlreadyThere.UpdatedAt - tariff.UpdatedAt).Duration();
                    if (tdiffTime > TimeSpan.FromMinutes(1.0))
                    {
                        //has a different update time, thus treat it like a new article
                        if(tariff.UpdatedAt > cAlreadyThere.UpdatedAt)
                        {
                            //its newer than the stored version, so just replace
                            context.DeleteObject(cAlreadyThere);
                            context.SaveChanges();
                            DBAddTariff(tariff);
                            bAddedAny = true;
                        } else
                        {
                            AddTariffToContextShowConfirmation(tariff.Name);
                            bAddedAny = true;
                        }
                    }
                }
            }
            return bAddedAny;
        }

        /// <summary>
        /// Expects c.State and c.UtilityCompany to be non-null, since their IDs are read directly.
        /// Each tariff is saved on its own.
        /// </summary>
        private void DBAddTariff(Tariff c)
        {
            var state = context.States.FirstOrDefault(t => t.ID.Equals(c.State.ID));
            if (state == null)
            {
                // An unknown state is detached from the tariff and added by itself, taking its
                // country from rows already in the context.
                state = c.State;
                c.State = null;
                //assure there is a country available
                state.Country = context.CountrySet.FirstOrDefault(t => t.ID.Equals(state.CountryID));
                context.States.AddObject(state);
            }

            //assure there is the utilitycompany available
            var utilityCompany = context.UtilityCompanies.FirstOrDefault(t => t.ID.Equals(c.UtilityCompany.ID));
            if (utilityCompany == null)
            {
                utilityCompany = c.UtilityCompany;
                c.UtilityCompany = null;
                //assure the utilitycompany has a country, too
                utilityCompany.Country = null;
                // If no country with that ID is stored, the utility company is added with no
                // country.
                utilityCompany.Country = context.CountrySet.FirstOrDefault(t => t.ID.Equals(utilityCompany.CountryID));
                context.UtilityCompanies.AddObject(utilityCompany);
            }

            //NOTE: below statement is neccesarry since c.Country still has no definition
            c.Country = null;
            c.State = null;
            c.UtilityCompany = null;
            //assure there is a country available
            c.Country = context.CountrySet.FirstOrDefault(t => t.ID.Equals(c.CountryID));

            // The tariff now points at the tracked state and utility company, either the stored
            // ones or the ones just added.
            c.UtilityCompany = utilityCompany;
            c.State = state;
            
            context.Tariffs.AddObject(c);

            context.SaveChanges();

        }

        /// <summary>
        /// Does nothing, so the context is not disposed through this object.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Sends the message lines, with the product name placed in the first one, only if a
        /// handler is set.
        /// </summary>
        private void AddProductToContextShowConfirmation(string productName)
        {
            if (UpdateConfirmation != null)
            {
                var mArgs = new List<string>();
                mArgs.Add(string.Format(Resource.RS_ProduktAktuellerInDB, productName));
                mArgs.Add(Resource.RS_UmWerteAusDBZuVerwenden);
                mArgs.Add(Resource.RS_ProjektwerteBleibenErhalten);
                bool ok = true;
                UpdateConfirmation(null, new ALSAVEX_EventArgs(mArgs), ref ok);
            }
        }

        /// <summary>
        /// Same as the product confirmation, but with the tariff message text.
        /// </summary>
        private void AddTariffToContextShowConfirmation(string tariffName)
        {
            if (UpdateConfirmation != null)
            {
                var mArgs = new List<string>();
                mArgs.Add(string.Format(Resource.RS_TarifAktuellerInDB, tariffName));
                mArgs.Add(Resource.RS_UmWerteAusDBZuVerwenden);
                mArgs.Add(Resource.RS_ProjektwerteBleibenErhalten);
                bool ok = true;
                UpdateConfirmation(null, new ALSAVEX_EventArgs(mArgs), ref ok);
            }
        }
    }
}
