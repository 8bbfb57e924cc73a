/*
 * Serves tariff records to a list-and-edit screen and writes edits back: Tariff entities are read
 * through repositories, filtered in memory and turned into view models with AutoMapper, then the
 * fields whose names differ are copied by hand. IsDemandTarif picks the tariff kind for every
 * call, together with the view model type, the column set and the save path. TranslatedCountries
 * must be filled before any view model list is enumerated, because the builders look up each
 * country name there by ID. The builders are lazy iterators, so the mapping and the loading of
 * related data happen only when the caller enumerates the result. Saving maps a view model onto a
 * found or new entity, rewrites its concepts and range values, stamps the update and commits;
 * deleting loads the dependents first and then commits.
 */
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using AutoMapper;
using QuareTix.Contracts;
using QuareTix.Contracts.DBInterfaces;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.Services;
using QuareTix.DB.PV;
using QuareTix.DB.PV.Tarifs;
using QuareTix.Interfaces.Repositories;
using QuareTix.PVSOL.Properties;
using QuareTix.ViewModels;
using QuareTix.Infrastructure;
using QuareTix.Common;
using QuareTix.TelriLor;

namespace QuareTix.PVSOL.Services
{
    /// <summary>
    /// Handles both demand and production tariffs with one instance; IsDemandTarif is read at the
    /// moment each query or builder runs, so changing it affects later calls only.
    /// </summary>
    public class TariffService : ITariffService, IDbItemSelctionService
    {
        #region Variables

        /// <summary>
        /// Unit of work used to create new demand or production tariffs and to delete tariffs; the
        /// tariff repository commits its changes.
        /// </summary>
        protected IMainModuleContext context;

        /// <summary>
        /// Backing field for CountryRepo; when it is null, the property resolves a repository from
        /// IoCFactory on first access and keeps it.
        /// </summary>
        protected IRepository<Country> countryRepo = null;

        /// <summary>
        /// Left null by the short constructor, so favorites work goes through FavoritesRepo, which
        /// resolves and caches an instance on first use.
        /// </summary>
        protected IFavorites favoritesRepo = null;

        /// <summary>
        /// Left null by the short constructor; StateRepo resolves it on demand.
        /// </summary>
        protected IRepository<State> stateRepo = null;

        /// <summary>
        /// Read directly by most queries, deletion and saving, not through the TariffRepo property.
        /// </summary>
        protected IRepositoryEx<Tariff> tariffRepo = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the tariff and country repositories on the given context; the state and favorites
        /// repositories come later from IoCFactory through their properties.
        /// </summary>
        public TariffService(IMainModuleContext context)
        {
            this.context = context;
            this.tariffRepo = new TarifRepository(context);
            this.countryRepo = new QuareTix.DB.PV3.GenericRepository<Country>(context);
        }

        /// <summary>
        /// Maps country IDs to display names; both view model builders index it directly, so a
        /// missing country ID throws KeyNotFoundException and an unset dictionary throws
        /// NullReferenceException.
        /// </summary>
        public Dictionary<System.Guid, string> TranslatedCountries { get; set; }

        /// <summary>
        /// Takes every repository from the caller; any argument passed as null is resolved through
        /// IoCFactory when its property is first read.
        /// </summary>
        public TariffService(
            IMainModuleContext context,
            IRepositoryEx<Tariff> tariffRepo,
            IRepository<Country> countryRepo,
            IRepository<State> stateRepo,
            IFavorites favoritesRepo)
        {
            this.context = context;
            this.tariffRepo = tariffRepo;
            this.countryRepo = countryRepo;
            this.stateRepo = stateRepo;
            this.favoritesRepo = favoritesRepo;
        }

        #endregion

        #region Properties

        /// <summary>
        /// True selects demand tariffs and DbDemandTarifEditViewModel, false selects production
        /// tariffs and ProductionTariffViewModel; no value is set here, so a new instance starts
        /// with false.
        /// </summary>
        public bool IsDemandTarif { get; set; }

        protected IRepository<Country> CountryRepo
        {
            get { return countryRepo ?? (countryRepo = IoCFactory.Resolve<IRepository<Country>>()); }
        }

        protected IFavorites FavoritesRepo
        {
            get { return favoritesRepo ?? (favoritesRepo = IoCFactory.Resolve<IFavorites>()); }
        }

        protected IRepository<State> StateRepo
        {
            get { return stateRepo ?? (stateRepo = IoCFactory.Resolve<IRepository<State>>()); }
        }

        protected IRepositoryEx<Tariff> TariffRepo
        {
            get { return tariffRepo ?? (tariffRepo = IoCFactory.Resolve<IRepositoryEx<Tariff>>()); }
        }
        #endregion

        #region ITariffService Members

        /// <summary>
        /// Uses the repository filter and then the builder that matches the kind, so items are
        /// mapped only when the caller enumerates the result.
        /// </summary>
        public IEnumerable<IDbItem> GetAll()
        {
            var list = tariffRepo.GetFilteredElements(t => t.IsDemandTariff == IsDemandTarif);
            if (IsDemandTarif)
            {
                return GetDemandTariffViewModelList(list);
            }

            return GetProductionTariffViewModelList(list);
        }

        /// <summary>
        /// Gets the countrie list.
        /// </summary>
        public Dictionary<System.Guid, string> GetCountryList()
        {
            // A null result from the repository is passed on as null rather than as an empty
            // dictionary.
            var countries = CountryRepo.GetAll();
            if (countries == null)
            {
                return null;
            }

            var countryList = new Dictionary<System.Guid, string>();
            // Entries are added in name order; two countries with the same ID would make Add throw
            // ArgumentException.
            foreach (var item in countries.OrderBy(a => a.Name))
            {
                countryList.Add(item.ID, item.Name);
            }

            return countryList;
        }

        /// <summary>
        /// Each tariff is mapped with AutoMapper first; the loop then fills the fields whose names
        /// or shapes differ between entity and view model.
        /// </summary>
        public IEnumerable<IDbItem> GetDemandTariffViewModelList(IEnumerable<Tariff> list)
        {
            foreach (var item in list)
            {
                // Mapper is a global static configuration that other methods here also reset to
                // their own single map, so it is rebuilt before every Map call; this matters
                // because another call can run between two items of this lazy sequence.
                Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Tariff, DbDemandTarifEditViewModel>());
                var t = Mapper.Map<Tariff, DbDemandTarifEditViewModel>(item);
                #region Properties have to set here because of the different id and name combination.

                // Utility company and state are read without a null check, so each demand tariff
                // needs both set.
                t.UtilityCompanyId = item.UtilityCompany.ID;
                t.UtilityCompanyName = item.UtilityCompany.Name;

                // Country is an Entity Framework reference that may not be loaded yet; reading
                // Country before Load could give null.
                if (!item.CountryReference.IsLoaded)
                {
                    item.CountryReference.Load();
                }

                // The display name comes from TranslatedCountries, not from the entity's own Name.
                t.CountryName = TranslatedCountries[item.Country.ID];
                t.CountryIso = item.Country.IsoCode;

                t.StateName = item.State.Name;
                // IsUserDefined is nullable and .Value throws when it has no value; records the
                // user did not create are shown read-only.
                t.IsReadOnly = !item.IsUserDefined.Value;

                t.City_1 = item.City;
                // The stored integer is cast straight to the enum, so it must match one of the
                // enum's values.
                t.TypeOfCostumer = (TypeOfCostumer)item.TypeOfCustomer;

                if (!item.TariffConcepts.IsLoaded)
                {
                    item.TariffConcepts.Load();
                }

                // Each demand concept holds one value: base, demand or energy tariff, together
                // with its unit.
                var conceptValues = item.TariffConcepts.Select(c => c);
                foreach (var concept in conceptValues)
                {
                    if (!concept.TariffRangeValues.IsLoaded)
                    {
                        concept.TariffRangeValues.Load();
                    }

                    // Only the first range value is used; a concept without range values leaves
                    // rangeValue null, and the next line throws.
                    var rangeValue = concept.TariffRangeValues.FirstOrDefault();

                    // Concept codes not in DemandTariffConcept hit the default case and are
                    // skipped, which leaves the view model's defaults for that value.
                    switch ((DemandTariffConcept)concept.Concept)
                    {
                        case DemandTariffConcept.BaseTariff:
                            t.BaseTariff = rangeValue.Value.Value;
                            t.BaseTariffUnit = GetLocalizedTariffUnit(concept.TariffUnit);
                            break;
                        case DemandTariffConcept.DemandTariff:
                            t.DemandTariff = rangeValue.Value.Value;
                            t.DemandTariffUnit = GetLocalizedTariffUnit(concept.TariffUnit);
                            break;
                        case DemandTariffConcept.EnergyTariff:
                            t.EnergyTariff = rangeValue.Value.Value;
                            t.EnergyTariffUnit = GetLocalizedTariffUnit(concept.TariffUnit);
                            break;
                        default:
                            break;
                    }
                }
                #endregion

                yield return t;
            }

            yield break;
        }

        /// <summary>
        /// Builds the column descriptors for production tariffs; FieldName comes from a property
        /// expression so it tracks the view model, and each fixed GUID gives the column a stable
        /// Id.
        /// </summary>
        private List<ProductFieldInfo> CreateProductionFieldInfoForUI()
        {
            var vm = new ProductionTariffViewModel();
            var fieldInfoList = new List<ProductFieldInfo>();

            fieldInfoList.Add(new ProductFieldInfo
            {
                FieldName = vm.FieldName(p => p.Name),
                FieldDescription = Resource.RS_Name,
                CanUserViewField = true,
                ShowAsDefault = true,
                FieldType = typeof(string),
                Id = new System.Guid("8d6e055e-7ddd-11e2-bcfd-0800200c9a67")
            });

            fieldInfoList.Add(new ProductFieldInfo
            {
                FieldName = vm.FieldName(p => p.InstallationType),
                FieldDescription = Resource.RS_Installationsart,
                CanUserViewField = true,
                ShowAsDefault = true,
                FieldType = typeof(string),
                Id = new System.Guid("033ad3d0-7dde-11e2-bcfd-0800200c9a66")
            });

            // The ID column is carried for lookups but hidden from the user and never shown by
            // default.
            fieldInfoList.Add(new ProductFieldInfo()
            {
                FieldName = vm.FieldName(p => p.ID),
                FieldDescription = "Unsichtbar",
                CanUserViewField = false,
                ShowAsDefault = false,
                FieldType = typeof(System.Guid),
                Id = new System.Guid("619ad3d1-7dde-11e2-bcfd-0800200c9a66")
            });

            fieldInfoList.Add(new ProductFieldInfo()
            {
                FieldName = vm.FieldName(p => p.ValidFrom),
                FieldDescription = Resource.RS_Gueltig_ab,
                CanUserViewField = true,
                ShowAsDefault = true,
                FieldType = typeof(System.DateTime),
                Id = new System.Guid("686ad3d1-7dde-11e2-bcfd-0800200c9a66")
            });

            fieldInfoList.Add(new ProductFieldInfo()
            {
                FieldName = vm.FieldName(p => p.CountryName),
                FieldDescription = Resource.RS_Land,
                CanUserViewField = true,
                ShowAsDefault = false,
                FieldType = typeof(string),
                Id = new System.Guid("6b6ad3d1-7dde-11e2-bcfd-0800200c9a66")
            });

            // This column and the next do not set CanUserViewField, so they keep whatever default
            // ProductFieldInfo gives.
            fieldInfoList.Add(new ProductFieldInfo()
            {
                FieldName = vm.FieldName(p => p.IsUserDefined),
                FieldDescription = Resource.RS_Eigener_Datensatz,
                ShowAsDefault = false,
                FieldType = typeof(bool),
                Id = new System.Guid("7f06d3ee-87f8-11e2-9124-001c25026408")
            });

            // FieldDefault is placeholder text that shows the expected date format and marks the
            // field as optional.
            fieldInfoList.Add(new ProductFieldInfo()
            {
                FieldName = vm.FieldName(p => p.UpdatedAt),
                FieldDescription = Resource.RS_Letzte_Aktualisierung,
                FieldDefault = "TT.MM.JJJJ" + " (" + Resource.RS_Optional + ")",
                ShowAsDefault = false,
                FieldType = typeof(System.DateTime),
                Id = new System.Guid("77e59d21-8c01-11e2-9124-001c25026408")
            });
            return fieldInfoList;
        }

        /// <summary>
        /// Production counterpart of the demand builder; each of its three tariff sections can hold
        /// many range values instead of one value.
        /// </summary>
        public IEnumerable<IDbItem> GetProductionTariffViewModelList(IEnumerable<Tariff> list)
        {
            foreach (var item in list)
            {
                // Rebuilds the global map before every item for the same reason as in the demand
                // builder.
                Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Tariff, ProductionTariffViewModel>());
                var t = Mapper.Map<Tariff, ProductionTariffViewModel>(item);

                #region Properties have to set here because of the different id and name combination.

                // A production tariff may have no state; then StateName keeps its mapped value and
                // StateID becomes Guid.Empty, the same key GetStateList uses for its country-wide
                // entry.
                if (item.State != null)
                {
                    t.StateName = item.State.Name;
                }

                t.StateID = item.State != null ? item.State.ID : System.Guid.Empty;
                t.City = item.City;

                if (!item.CountryReference.IsLoaded)
                {
                    item.CountryReference.Load();
                }

                t.CountryId = item.Country.ID;
                t.CountryIso = item.Country.IsoCode;
                t.CountryName = TranslatedCountries[item.Country.ID];
                t.IsReadOnly = !item.IsUserDefined.Value;

                // The section lists are emptied so they hold only the values rebuilt below from
                // the concepts, whatever the mapping or the view model's constructor put there.
                t.FeedInTariff.RangeValues.Clear();
                t.ConsumptionTariff.RangeValues.Clear();
                t.GenerationTariff.RangeValues.Clear();

                // Select is deferred, so this sequence is only read by the foreach below, after
                // the collection has been loaded.
                var conceptValues = item.TariffConcepts.Select(c => c);

                if (!item.TariffConcepts.IsLoaded)
                {
                    item.TariffConcepts.Load();
                }

                foreach (var concept in conceptValues)
                {
                    if (!concept.TariffRangeValues.IsLoaded)
                    {
                        concept.TariffRangeValues.Load();
                    }

                    // Key, Range and Value of each range are nullable and read with .Value, so
                    // every stored range needs all three set.
                    var rangeValues = concept.TariffRangeValues.Select(r => r);
                    // Each concept code fills one section: feed-in, consumption or generation;
                    // unknown codes are ignored.
                    switch ((ProductionTariffConcept)concept.Concept)
                    {
                        case ProductionTariffConcept.FeedIn:
                            // A unit key missing from GetTarifUnits gives a null TariffUnit here.
                            t.FeedInTariff.TariffUnit = GetLocalizedTariffUnit(concept.TariffUnit);
                            foreach (var range in rangeValues)
                            {
                                t.FeedInTariff.RangeValues.Add(new ProductionTariffRangeValues()
                                {
                                    Id = range.ID,
                                    Key = range.Key.Value,
                                    Range = range.Range.Value,
                                    Value = range.Value.Value
                                });
                            }

                            break;
                        case ProductionTariffConcept.Consumption:
                            t.ConsumptionTariff.TariffUnit = GetLocalizedTariffUnit(concept.TariffUnit);

                            foreach (var range in rangeValues)
                            {
                                t.ConsumptionTariff.RangeValues.Add(new ProductionTariffRangeValues()
                                {
                                    Id = range.ID,
                                    Key = range.Key.Value,
                                    Range = range.Range.Value,
                                    Value = range.Value.Value
                                });
                            }

                            break;
                        case ProductionTariffConcept.Generation:
                            t.GenerationTariff.TariffUnit = GetLocalizedTariffUnit(concept.TariffUnit);
                            foreach (var range in rangeValues)
                            {
                                t.GenerationTariff.RangeValues.Add(new ProductionTariffRangeValues()
                                {
                                    Id = range.ID,
                                    Key = range.Key.Value,
                                    Range = range.Range.Value,
                                    Value = range.Value.Value
                                });
                            }

                            break;
                        default:
                            break;
                    }
                }

                #endregion

                yield return t;
            }

            yield break;
        }

        /// <summary>
        /// Gets a state list which contains the states of the given country only.
        /// </summary>
        /// <param name="countryId">The country id.</param>
        public Dictionary<System.Guid, string> GetStateList(System.Guid countryId)
        {
            // ToDictionary throws ArgumentException if two states share an ID.
            var list = StateRepo.GetFilteredElements(state => state.CountryID.Equals(countryId))
                .ToDictionary(dic => dic.ID, dic => dic.Name);

            // Adds a Guid.Empty entry labelled with the nation-wide text in angle brackets; it
            // stands for "no state", matching the StateID a production tariff without a state
            // gets, and Add throws if a real state has the empty ID.
            list.Add(System.Guid.Empty, '<' + Resource.RS_Landesweit + '>');

            return list;
        }

        public void AddItemToFavorites(System.Guid listableItemId, System.Guid itemId)
        {
            // Records the tariff under its country in the favorites store.
            FavoritesRepo.AddTarif(listableItemId, itemId);
        }

        public virtual void AddListableItemToFavorites(System.Guid countryId)
        {
            // Passes false for all three flags, so every available tariff of the current kind in
            // this country is taken, whether or not it is user-defined or already a favorite;
            // Guid.Empty as the country would select every country.
            var tariffs = GetAll(countryId, false, false, false).ToList();
            // With no matching tariffs, the country is still recorded, paired with an empty tariff
            // ID.
            if (tariffs.Count == 0)
            {
                FavoritesRepo.AddTarif(countryId, System.Guid.Empty);
            }
            foreach (var t in tariffs)
            {
                FavoritesRepo.AddTarif(countryId, t.ID);
            }
        }

        /// <summary>
        /// Returns a new K holding the source's values, built by an AutoMapper map from K to itself
        /// that is rebuilt on every call.
        /// </summary>
        public K CopyViewModel<K>(K source) where K : IDbItem
        {
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<K, K>());
            return Mapper.Map<K, K>(source);
        }

        public void DeleteObject(System.Guid id)
        {
            // The ID must exist: FirstOrDefault gives null for an unknown ID, and the next line
            // then throws NullReferenceException.
            var tariff =
                tariffRepo.GetFilteredElements(t => t.ID == id)
                    .FirstOrDefault();
            // Concepts and their range values are loaded so the context tracks them when the
            // tariff itself is deleted.
            tariff.TariffConcepts.Load();
            foreach (var tc in tariff.TariffConcepts)
            {
                tc.TariffRangeValues.Load();
            }

            context.DeleteObject(tariff);

            // The deletion is written at once; no separate save is needed.
            tariffRepo.StoreContext.Commit();
        }

        /// <summary>
        /// Gives tariffs of the current kind that pass every active filter; Guid.Empty as the
        /// country ID means any country, and the result is sorted by name before mapping.
        /// </summary>
        public IEnumerable<IDbItem> GetAll(System.Guid listbleItemId, bool onlyFavorites, bool onlyUserDataSets, bool withNotAvailableProducts)
        {
            // The predicate is a statement lambda, which cannot become an expression tree, so all
            // tariffs are read and filtered in memory with LINQ to Objects.
            var list = tariffRepo.GetAll<Tariff>().Where(t =>
                {
                    var onNoCondition = true;
                    if (t.IsDemandTariff != IsDemandTarif)
                    {
                        return false;
                    }

                    // The country test is computed first and then overridden when the ID is empty;
                    // example: listbleItemId = Guid.Empty with onlyFavorites = true gives every
                    // favorite tariff of the current kind.
                    onNoCondition = t.CountryID.Equals(listbleItemId);

                    if (listbleItemId.Equals(System.Guid.Empty))
                    {
                        onNoCondition = true;
                    }

                    if (onlyUserDataSets)
                    {
                        // IsUserDefined and IsAvailable are nullable; .Value throws on a tariff
                        // that has no value there once the flag is checked.
                        onNoCondition = onNoCondition && t.IsUserDefined.Value;
                    }

                    if (onlyFavorites)
                    {
                        // The favorites store is asked once for each tariff that is still a
                        // candidate, which is an extra lookup per row.
                        onNoCondition = onNoCondition && FavoritesRepo.IsTarifInFavorites(t.ID);
                    }

                    if (!withNotAvailableProducts)
                    {
                        onNoCondition = onNoCondition && t.IsAvailable.Value;
                    }

                    return onNoCondition;
                }).Select(t => t);
            list = list.OrderBy(t => t.Name);

            if (IsDemandTarif)
            {
                return GetDemandTariffViewModelList(list);
            }

            return GetProductionTariffViewModelList(list);
        }

        public IEnumerable<IDbItem> GetAll(string searchCriteria)
        {
            // idx is the last '*' and sz is the text with every '*' removed; the case checks below
            // use the original string.
            int idx = searchCriteria.LastIndexOf('*');
            var sz = searchCriteria.Replace("*", string.Empty);
            var list = tariffRepo.GetAll<Tariff>().Where(p =>
            {
                if (p.IsDemandTariff != IsDemandTarif)
                {
                    return false;
                }
                if (searchCriteria.Contains('*'))
                {
                    // Leading star means a suffix match: "*sol" has idx 0 and keeps names ending
                    // in "sol", ignoring case.
                    if (idx == 0)
                    {
                        return p.Name.EndsWith(sz, System.StringComparison.CurrentCultureIgnoreCase);
                    }
                    else if (idx == searchCriteria.Length - 1)
                    {
                        return p.Name.StartsWith(sz, System.StringComparison.CurrentCultureIgnoreCase);
                    }
                    else
                    {
                        // A star in the middle, as in "s*l", is searched for literally, star
                        // included, as a case-insensitive substring.
                        return !(p.Name.IndexOf(searchCriteria.ToLower(), System.StringComparison.CurrentCultureIgnoreCase) == -1);
                    }
                }
                else
                {
                    // Without a star the whole text is a substring search; an empty string matches
                    // every name of the current kind, and a null string throws on LastIndexOf.
                    return !(p.Name.IndexOf(searchCriteria.ToLower(), System.StringComparison.CurrentCultureIgnoreCase) == -1);
                }
            }).Select(p => p);

            if (IsDemandTarif)
            {
                return GetDemandTariffViewModelList(list);
            }

            return GetProductionTariffViewModelList(list);
        }

        /// <summary>
        /// Gets the field infos.
        /// </summary>
        public List<ProductFieldInfo> GetFieldInfos()
        {
            // Demand columns are built here; production columns come from
            // CreateProductionFieldInfoForUI.
            if (IsDemandTarif)
            {
                var vm = new DbDemandTarifEditViewModel();
                var fieldInfoList = new List<ProductFieldInfo>();

                fieldInfoList.Add(new ProductFieldInfo
                {
                    FieldName = vm.FieldName(p => p.Name),
                    FieldDescription = Resource.RS_Name,
                    CanUserViewField = true,
                    ShowAsDefault = true,
                    FieldType = typeof(string),
                    Id = new System.Guid("06f84def-79fd-11e2-bcfd-0800200c9a67")
                });

                fieldInfoList.Add(new ProductFieldInfo
                {
                    FieldName = vm.FieldName(p => p.UtilityCompanyName),
                    FieldDescription = Resource.RS_Energieversorger,
                    CanUserViewField = true,
                    ShowAsDefault = true,
                    FieldType = typeof(string),
                    Id = new System.Guid("1cfccbd8-79fd-11e2-bcfd-0800200c9a67")
                });

                fieldInfoList.Add(new ProductFieldInfo
                {
                    FieldName = vm.FieldName(p => p.TypeOfCostumerToString),
                    FieldDescription = Resource.RS_Verbrauchsart,
                    CanUserViewField = true,
                    ShowAsDefault = true,
                    FieldType = typeof(string),
                    Id = new System.Guid("0ee311bf-79fd-11e2-bcfd-0800200c9a67")
                });

                fieldInfoList.Add(new ProductFieldInfo
                {
                    FieldName = vm.FieldName(p => p.City_1),
                    FieldDescription = Resource.RS_Ort,
                    CanUserViewField = true,
                    ShowAsDefault = true,
                    FieldType = typeof(string),
                    Id = new System.Guid("20875d12-79fd-11e2-bcfd-0800200c9a67")
                });

                fieldInfoList.Add(new ProductFieldInfo
                {
                    FieldName = vm.FieldName(p => p.CountryName),
                    FieldDescription = Resource.RS_Land,
                    CanUserViewField = true,
                    ShowAsDefault = false,
                    FieldType = typeof(string),
                    Id = new System.Guid("29cdab33-79fd-11e2-bcfd-0800200c9a67")
                });

                // Hidden ID column for demand tariffs, with the same visibility settings as in the
                // production set.
                fieldInfoList.Add(new ProductFieldInfo()
                {
                    FieldName = vm.FieldName(p => p.ID),
                    FieldDescription = "Unsichtbar",
                    CanUserViewField = false,
                    ShowAsDefault = false,
                    FieldType = typeof(System.Guid),
                    Id = new System.Guid("32233b46-79fd-11e2-bcfd-0800200c9a67")
                });

                fieldInfoList.Add(new ProductFieldInfo()
                {
                    FieldName = vm.FieldName(p => p.IsUserDefined),
                    FieldDescription = Resource.RS_Eigener_Datensatz,
                    ShowAsDefault = false,
                    FieldType = typeof(bool),
                    Id = new System.Guid("3abd2e79-79fd-11e2-bcfd-0800200c9a67")
                });

                fieldInfoList.Add(new ProductFieldInfo()
                {
                    FieldName = vm.FieldName(p => p.UpdatedAt),
                    FieldDescription = Resource.RS_Letzte_Aktualisierung,
                    FieldDefault = "TT.MM.JJJJ" + " (" + Resource.RS_Optional + ")",
                    ShowAsDefault = false,
                    FieldType = typeof(System.DateTime),
                    Id = new System.Guid("441e85c8-79fd-11e2-bcfd-0800200c9a67")
                });

                return fieldInfoList;
            }
            else
            {
                return CreateProductionFieldInfoForUI();
            }
        }

        /// <summary>
        /// Gets a list of all countries able to contain tariffs.
        /// </summary>
        public Dictionary<System.Guid, string> GetListableItemDict()
        {
            var restrictedTypes = new List<string>();
            restrictedTypes.Add(OriginOfInformation.ImportedFromVitoControl1.ToString());
            // Keeps only countries that have at least one tariff of the current kind.
            // restrictedTypes names no navigation path of Country (GetAll with a list takes the
            // paths to include), so all countries are read; their tariffs load on demand.
            var countries = countryRepo.GetAll().Where(a => a.Tariffs.Count > 0 && a.Tariffs.Any(b => b.IsDemandTariff == this.IsDemandTarif)).Select(a => a);
            // Distinct drops repeated country entities, and the name order decides the order in
            // which entries are added below.
            var targetList = countries.Distinct().OrderBy(c => c.Name);

            var countryList = new Dictionary<System.Guid, string>();
            foreach (var item in targetList)
            {
                // Add throws if two distinct country objects share an ID.
                countryList.Add(item.ID, item.Name);
            }

            return countryList;
        }

        public IDbItem GetNewViewModel()
        {
            // A fresh ID is made here, so saving this view model later finds no existing tariff
            // and creates a new one.
            IDbItem vm = null;
            if (IsDemandTarif)
            {
                vm = new DbDemandTarifEditViewModel()
                        {
                            ID = System.Guid.NewGuid(),
                            IsUserDefined = true,
                            IsReadOnly = false,
                            Name = Resource.RS_Neuer_Tarif
                        };
            }
            else
            {
                vm = new ProductionTariffViewModel()
                        {
                            ID = System.Guid.NewGuid(),
                            IsUserDefined = true,
                            IsReadOnly = false,
                            Name = Resource.RS_Neuer_Tarif
                        };
                var p = (ProductionTariffViewModel)vm;
                // All three production sections start with the localized year unit, which
                // GetRelocalizedTariffUnit turns back into "Year" on save.
                p.FeedInTariff.TariffUnit = p.ConsumptionTariff.TariffUnit = p.GenerationTariff.TariffUnit = Resource.RS_Jahr;
            }

            return vm;
        }

        public IDbItem GetViewModelById(System.Guid id)
        {
            // Maps tariffs of the current kind one by one until the ID matches and stops there;
            // returns null if none matches, and needs TranslatedCountries for each tariff mapped
            // on the way.
            var result = GetAll().FirstOrDefault(t => t.ID.Equals(id));
            return result;
        }

        public bool IsItemInFavorites(System.Guid itemId)
        {
            return FavoritesRepo.IsTarifInFavorites(itemId);
        }

        public bool IsListableItemInFavorites(System.Guid listableItemId)
        {
            return FavoritesRepo.IsCountryInFavorites(listableItemId);
        }

        public void RemoveItemFromFavorites(System.Guid listableItemId, System.Guid ItemId)
        {
            FavoritesRepo.RemoveTarif(listableItemId, ItemId);
        }

        public void RemoveListableItemFromFavorites(System.Guid listableItemId)
        {
            FavoritesRepo.RemoveCountry(listableItemId);
        }

        public void SaveViewModel(IDbItem viewModel)
        {
            // Dispatches on the runtime type; each save method commits by itself, and any other
            // IDbItem only reaches the commit below.
            if (viewModel is DbDemandTarifEditViewModel)
            {
                SaveDemandTarifViewModel(viewModel as DbDemandTarifEditViewModel);
            }

            if (viewModel is ProductionTariffViewModel)
            {
                SaveProductionTariffViewModel(viewModel as ProductionTariffViewModel);
            }

            tariffRepo.StoreContext.Commit();
        }

        public Tariff GetTariffById(System.Guid id)
        {
            // Returns the entity itself, not a view model, and does not check the tariff kind;
            // null if the ID is unknown.
            return tariffRepo.GetFilteredElements(t => t.ID.Equals(id)).FirstOrDefault();
        }

        #endregion

        #region Private protected Methodes

        /// <summary>
        /// Applies the given predicate in memory to all tariffs; despite its name it does not
        /// itself limit the result to demand tariffs.
        /// </summary>
        private IEnumerable<Tariff> getAllDemandTariff(System.Func<Tariff, bool> pred)
        {
            var list = tariffRepo.GetAll<Tariff>().Where(pred);

            return list.Select(t => t);
        }

        /// <summary>
        /// Turns a stored unit key into display text: "Year" gives the localized year text; an
        /// unknown key gives null, because TryGetValue sets its out value to default on a miss, and
        /// a null key throws ArgumentNullException.
        /// </summary>
        protected string GetLocalizedTariffUnit(string toTranslate)
        {
            var result = string.Empty;
            var dict = GetTarifUnits();
            dict.TryGetValue(toTranslate, out result);

            return result;
        }

        /// <summary>
        /// Reverse of GetLocalizedTariffUnit: finds the key whose localized text equals the input,
        /// so the localized year text gives "Year"; with no match the default pair is returned and
        /// its Key is null.
        /// </summary>
        protected string GetRelocalizedTariffUnit(string toRetranslate)
        {
            var result = string.Empty;
            var dict = GetTarifUnits();

            var item = dict.FirstOrDefault(k => k.Value.Equals(toRetranslate));

            return item.Key;
        }

        /// <summary>
        /// Built fresh on each call, so the texts follow the resource culture at that moment; the
        /// keys are the unit values stored on concepts.
        /// </summary>
        protected Dictionary<string, string> GetTarifUnits()
        {
            var result = new Dictionary<string, string>();
            result.Add("Month", Resource.RS_Monat);
            result.Add("Year", Resource.RS_Jahr);
            return result;
        }

        private void SaveDemandTarifViewModel(DbDemandTarifEditViewModel demandTariffViewModel)
        {
            // Looks up the tariff by the view model's ID and creates a new demand tariff with that
            // ID if none exists; IsUserDefined is copied only on creation.
            var tarif = tariffRepo.GetFilteredElements(t => t.ID.Equals(demandTariffViewModel.ID)).FirstOrDefault();

            if (tarif == null)
            {
                tarif = context.NewDemandTarif(demandTariffViewModel.ID);
                tarif.IsUserDefined = demandTariffViewModel.IsUserDefined;
            }

            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DbDemandTarifEditViewModel, Tariff>());
            tarif = Mapper.Map<DbDemandTarifEditViewModel, Tariff>(demandTariffViewModel, tarif);

            // Company and state come from repositories resolved on the spot; an unknown ID leaves
            // the reference null.
            tarif.UtilityCompany =
                IoCFactory.Resolve<IRepository<UtilityCompany>>().GetFilteredElements(
                    a => a.ID.Equals(demandTariffViewModel.UtilityCompanyId)).FirstOrDefault();
            tarif.State =
                IoCFactory.Resolve<IRepository<State>>().GetFilteredElements(
                    a => a.ID.Equals(demandTariffViewModel.StateId)).FirstOrDefault();

            tarif.City = demandTariffViewModel.City_1;
            tarif.TypeOfCustomer = (int)demandTariffViewModel.TypeOfCostumer;

            // Only the concepts already on the tariff are updated; none are added or removed, and
            // each update goes to its first range value, which must exist.
            foreach (var concept in tarif.TariffConcepts)
            {
                var rangeValue = concept.TariffRangeValues.FirstOrDefault();

                switch ((DemandTariffConcept)concept.Concept)
                {
                    case DemandTariffConcept.BaseTariff:
                        rangeValue.Value = demandTariffViewModel.BaseTariff;
                        break;
                    case DemandTariffConcept.DemandTariff:
                        rangeValue.Value = demandTariffViewModel.DemandTariff;
                        break;
                    case DemandTariffConcept.EnergyTariff:
                        rangeValue.Value = demandTariffViewModel.EnergyTariff;
                        break;
                    default:
                        break;
                }
            }

            //Set update Info
            tarif.UpdatedAt = System.DateTime.Now;
            // The update stamp is local time plus the operating-system user name.
            tarif.UpdatedBy = System.Environment.UserName;

            tariffRepo.StoreContext.Commit();
        }

        private void SaveProductionTariffViewModel(ProductionTariffViewModel productionTariffViewModel)
        {
            var tarif = tariffRepo.GetFilteredElements(t => t.ID.Equals(productionTariffViewModel.ID)).FirstOrDefault();

            // Creates the tariff with the view model's ID when it is not stored yet.
            if (tarif == null)
            {
                tarif = context.NewProductionTarif(productionTariffViewModel.ID);
            }

            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<ProductionTariffViewModel, Tariff>());

            var concepService = IoCFactory.Resolve<IRepository<TariffConcept>>();

            tarif = Mapper.Map<ProductionTariffViewModel, Tariff>(productionTariffViewModel, tarif);

            // The utility company is not taken from the view model; it is looked up by this fixed
            // ID and is null if no such record exists.
            tarif.UtilityCompany =
                IoCFactory.Resolve<IRepository<UtilityCompany>>().GetFilteredElements(
                    a => a.ID.Equals(new System.Guid("ef627adf-3c6b-e211-8cf7-001c25026408"))).FirstOrDefault();
            tarif.State =
                IoCFactory.Resolve<IRepository<State>>().GetFilteredElements(
                    a => a.ID.Equals(productionTariffViewModel.StateID)).FirstOrDefault();
            tarif.City = productionTariffViewModel.City;
            // Every production tariff is saved with the residential customer type, whatever was
            // stored before.
            tarif.TypeOfCustomer = (int)TypeOfCostumer.Residential;

            // ToArray copies the concepts first so that removing them does not change the
            // collection being iterated; all concepts are then rebuilt from the view model.
            foreach (var item in tarif.TariffConcepts.ToArray())
            {
                concepService.Remove(item);
            }

            TariffConcept concept = null;
            // A section with no range values gets no concept, so it is absent after the save;
            // concept and range IDs are new on every save, and the range Ids in the view model are
            // not reused.
            if (productionTariffViewModel.ConsumptionTariff.RangeValues.Count > 0)
            {
                concept = new TariffConcept();
                concept.ID = System.Guid.NewGuid();
                concept.TariffUnit = productionTariffViewModel.ConsumptionTariff.TariffUnit;
                concept.Concept = (int)productionTariffViewModel.ConsumptionTariff.TariffConcept;
                // The unit is stored as the key found from the localized text, overriding the raw
                // text set two lines earlier.
                concept.TariffUnit = GetRelocalizedTariffUnit(productionTariffViewModel.ConsumptionTariff.TariffUnit);
                tarif.TariffConcepts.Add(concept);

                foreach (var range in productionTariffViewModel.ConsumptionTariff.RangeValues)
                {
                    var dbRange = new TariffRangeValue();
                    dbRange.ID = System.Guid.NewGuid();
                    dbRange.Key = range.Key;
                    dbRange.Value = range.Value;
                    dbRange.Range = range.Range;
                    concept.TariffRangeValues.Add(dbRange);
                }
            }

            // Same rebuild for the generation section; concepts are added in the order
            // consumption, generation, feed-in.
            if (productionTariffViewModel.GenerationTariff.RangeValues.Count > 0)
            {
                concept = new TariffConcept();
                concept.ID = System.Guid.NewGuid();
                concept.TariffUnit = productionTariffViewModel.GenerationTariff.TariffUnit;
                concept.Concept = (int)productionTariffViewModel.GenerationTariff.TariffConcept;
                concept.TariffUnit = GetRelocalizedTariffUnit(productionTariffViewModel.GenerationTariff.TariffUnit);
                tarif.TariffConcepts.Add(concept);

                foreach (var range in productionTariffViewModel.GenerationTariff.RangeValues)
                {
                    var dbRange = new TariffRangeValue();
                    dbRange.ID = System.Guid.NewGuid();
                    dbRange.Key = range.Key;
                    dbRange.Value = range.Value;
                    dbRange.Range = range.Range;
                    concept.TariffRangeValues.Add(dbRange);
                }
            }

            // Same rebuild for the feed-in section.
            if (productionTariffViewModel.FeedInTariff.RangeValues.Count > 0)
            {
                concept = new TariffConcept();
                concept.ID = System.Guid.NewGuid();
                concept.TariffUnit = productionTariffViewModel.FeedInTariff.TariffUnit;
                concept.Concept = (int)productionTariffViewModel.FeedInTariff.TariffConcept;
                concept.TariffUnit = GetRelocalizedTariffUnit(productionTariffViewModel.FeedInTariff.TariffUnit);
                tarif.TariffConcepts.Add(concept);

                foreach (var range in productionTariffViewModel.FeedInTariff.RangeValues)
                {
                    var dbRange = new TariffRangeValue();
                    dbRange.ID = System.Guid.NewGuid();
                    dbRange.Key = range.Key;
                    dbRange.Value = range.Value;
                    dbRange.Range = range.Range;
                    concept.TariffRangeValues.Add(dbRange);
                }
            }

            //Set update Info
            tarif.UpdatedAt = System.DateTime.Now;
            tarif.UpdatedBy = System.Environment.UserName;

            // Commits here, so a direct call needs no further save; SaveViewModel commits once
            // more after this returns.
            tariffRepo.StoreContext.Commit();
        }
        #endregion
    } // eof public class
} // eof namespace QuareTix.PVSOL.Services
