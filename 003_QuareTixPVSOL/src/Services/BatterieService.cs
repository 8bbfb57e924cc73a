/*
 * Moves battery products between the database, an editing view model, a calculation object and
 * XML. Entities come from BatterieRepository queries filtered by ID, or from
 * PvBatterieFromProjectFile when that property is set. They are copied with a freshly reset
 * AutoMapper map, then IDs, localized lookup names and unit conversions are filled in by hand.
 * GetBatterieViewModel and SaveViewModel work as a pair: the first scales stored values up to view
 * units and turns capacity points into labelled rows, and the second scales them back down and
 * rebuilds the points from those labels through the same CapacityTimeDict. The calculation and
 * saving paths share GetBatteries, and both its query and the calc objects are produced lazily as
 * callers enumerate.
 */
using System;
using System.Runtime.CompilerServices;
using AutoMapper;
using QuareTix.DB.PV;
using QuareTix.DB.PV3;
using QuareTix.Interfaces;
using QuareTix.PVSOL.Model;
using QuareTix.Simulation.MathHelpers;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using QuareTix.ViewModels;
using QuareTix.Contracts.Model;
using System.Xml.Linq;

namespace QuareTix.PVSOL.Services
{
    public class BatterieService : ProductService
    {
        /// <summary>
        /// One translation instance per service supplies every localized lookup dictionary and the
        /// label-to-current table used by the view model, save and spline code.
        /// </summary>
        private readonly BatterieTranslation _batterieTranslation = new BatterieTranslation();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatterieService()
        {

        }

        /// <summary>
        /// When non-null, GetBatterieViewModel and GetDBBasicDataViewModel read this entity instead
        /// of querying the repository. The save methods and GetPVBatterie always query the
        /// repository.
        /// </summary>
        private Products_PVBattery _pvBatterieFromProjectFile;
        public Products_PVBattery PvBatterieFromProjectFile
        {
            get { return _pvBatterieFromProjectFile; }
            set { _pvBatterieFromProjectFile = value; }
        }

        /// <summary>
        /// Returns null for a null input. Otherwise it maps matching members with AutoMapper and
        /// then sets the lookup IDs and localized names by hand. Every navigation property read
        /// here must be loaded, and each translation dictionary must contain the related ID, or the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatterieDb2Calc DbObjectToCalcObject(Products_PVBattery dbBattery)
        {
            if (dbBattery == null)
            {
                return null;
            }

            List<ProductFieldInfo> fieldInfos = GetFieldInfoForType(typeof (Products_PVBattery));

            // Resets the static AutoMapper configuration and registers only this one map, so the
            // configuration is rebuilt on every call before mapping.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_PVBattery, BatterieDb2Calc>());
            BatterieDb2Calc result = Mapper.Map<Products_PVBattery, BatterieDb2Calc>(dbBattery);

            result.CompanyName = dbBattery.Company.Name;

            result.GridId = dbBattery.BatteryFenceConstructions.ID;
            result.NormId = dbBattery.BatteryNorms.ID;
            result.ConstructionId = dbBattery.BatteryConstructions.ID;
            // Each localized name is looked up by the related row's ID, so the translation tables
            // act as the source of display text.
            result.Anwendung = _batterieTranslation.GetLocalizedAvailableApplications()[dbBattery.BatteryApplications.ID];
            result.Gitterbauart = _batterieTranslation.GetLocalizedFenceConstructions()[dbBattery.BatteryFenceConstructions.ID];
            result.Norm = dbBattery.BatteryNorms.Name;
            result.BatteryTypeId = dbBattery.BatteryTypes.ID;
            result.Batterietyp = _batterieTranslation.GetLocalizedAvailableTypes()[dbBattery.BatteryTypes.ID];
            result.Construction = _batterieTranslation.GetLocalizedAvailableAvailableConstructions()[dbBattery.BatteryConstructions.ID];

            // Cleared first so the curve holds only the points added below, sorted by ascending
            // current. Points with equal currents are both kept, and a null Current or Capacity
            // throws on .Value.
            result.CapacityCurrentCurve1.Clear();
            foreach (var val in dbBattery.BatterieCapacityCurrentPoints.OrderBy(a => a.Current))
            {
                //Spline hat probleme wenn die Werte nicht Streng monton steigend sind
                result.CapacityCurrentCurve1.Add(new TupelViewModel<double, double>()
                {
                    Value1 = val.Current.Value,
                    Value2 = val.Capacity.Value
                });
            }

            // Adds one (field name, unit) pair per field description of Products_PVBattery, in the
            // order GetFieldInfoForType returns them.
            foreach (ProductFieldInfo fieldInfo in fieldInfos)
            {
                result.Units.Add(new TupelViewModel<string, string>()
                {
                    Value1 = fieldInfo.FieldName,
                    Value2 = fieldInfo.FieldUnit
                });
            }

            return result;
        }

        /// <summary>
        /// Nothing is queried until the result is enumerated. Each battery is then converted as it
        /// is reached, so the data context must still be usable at that time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<BatterieDb2Calc> GetAllBatterieForCalculation()
        {
            return TransferBatteriesForCalculation(new BatterieRepository(this.Context).GetAll<Products_PVBattery>());
        }

        /// <summary>
        /// Wraps the single ID in a list and reuses the batch path. FirstOrDefault returns null
        /// when no battery has that ID and stops enumerating after the first converted item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatterieDb2Calc GetBatterieForCalculation(Guid id)
        {
            var idList = new List<Guid>() { id };
            
            return GetBatteriesForCalculation(idList).FirstOrDefault();
        }

        /// <summary>
        /// Builds the editing model. Its source is either the repository (First throws
        /// InvalidOperationException when no row matches) or the project-file battery, which gives
        /// null when its ID differs from the requested one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DBBatterieViewModel GetBatterieViewModel(Guid id)
        {
            Products_PVBattery dbBattery;

            if (this.PvBatterieFromProjectFile == null)
            {
                var repo = new BatterieRepository(Context);
                var spec = new BatterieSpecification() { ProductID = id };
                dbBattery = repo.GetBySpec(spec).First();
            }
            else
            {
                // In PVSOL Premium geöffnete Batterie editieren
                dbBattery = this.PvBatterieFromProjectFile;

                if (!dbBattery.ID.Equals(id))
                    return null;
            }

            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_PVBattery, DBBatterieViewModel>());
            var dbBatterieViewModel = Mapper.Map<Products_PVBattery, DBBatterieViewModel>(dbBattery);
            // Keyed by field name. Two field descriptions with the same name would make
            // Dictionary.Add throw ArgumentException.
            dbBatterieViewModel.NumericEditViewModels = new Dictionary<string, NumericEditViewModel>();

            List<ProductFieldInfo> fieldInfos = GetFieldInfoForType(typeof(Products_PVBattery));

            foreach (ProductFieldInfo fieldInfo in fieldInfos)
            {
                var enumEditViewModel = new NumericEditViewModel
                                            {
                                                FieldDescriptionWithUnit = fieldInfo.FieldDescriptionWithUnit,
                                                FieldFactor = fieldInfo.FieldFaktor,
                                                FieldName = fieldInfo.FieldName,
                                                FieldMask = fieldInfo.FieldMask,
                                                Max = fieldInfo.FieldMax.ToFloat(),
                                                Min = fieldInfo.FieldMin.ToFloat(),
                                                FieldType = fieldInfo.FieldType
                                            };

                dbBatterieViewModel.NumericEditViewModels.Add(enumEditViewModel.FieldName, enumEditViewModel);
            }


            // The current lookup IDs become the selected values. SaveViewModel compares against
            // these to decide whether to swap a related row.
            dbBatterieViewModel.SelApplicationID = dbBattery.BatteryApplications.ID;
            dbBatterieViewModel.SelBatterieTypeID = dbBattery.BatteryTypes.ID;
            dbBatterieViewModel.SelConstructionID = dbBattery.BatteryConstructions.ID;
            dbBatterieViewModel.SelNormID = dbBattery.BatteryNorms.ID;
            dbBatterieViewModel.SelFenceConstructionID = dbBattery.BatteryFenceConstructions.ID;

            dbBatterieViewModel.AvailableConstructions = new Dictionary<Guid, string>();
            dbBatterieViewModel.AvailableNorms = new Dictionary<Guid, string>();
            dbBatterieViewModel.AvailableApplications = new Dictionary<Guid, string>();
            dbBatterieViewModel.AvailableTypes = new Dictionary<Guid, string>();
            dbBatterieViewModel.AvailableFenceConstruction = new Dictionary<Guid, string>();

            dbBatterieViewModel.CapactiyCurrent = new System.Collections.ObjectModel.ObservableCollection<TupelViewModel<string, double>>();
            dbBatterieViewModel.CapactiyCurrentSpline = new System.Collections.ObjectModel.ObservableCollection<TupelViewModel<double, double>>();

            //Schäden in der Datenbank
            dbBatterieViewModel.Width *= 1000;
            dbBatterieViewModel.Height *= 1000;

            // Length is scaled only when below 1.0. For example, 0.35 becomes 350, while 1.2 stays
            // 1.2.
            if (dbBatterieViewModel.Length < 1.0)
            {
                dbBatterieViewModel.Length *= 1000;
            }

            // Fractions become percentages, so 0.02 self-discharge shows as 2. Internal resistance
            // is multiplied by 1000, and a null IsUserDefined or InternalResistance throws on
            // .Value.
            dbBatterieViewModel.Selfdischarge *= 100.0;
            dbBatterieViewModel.ChargeEfficiency *= 100.0;
            dbBatterieViewModel.DischargeEfficiency *= 100.0;
            dbBatterieViewModel.ReadOnly = !dbBattery.IsUserDefined.Value;
            dbBatterieViewModel.InternalResistance = dbBattery.InternalResistance.Value * 1000;

            //dbgBattery => viewmodel
            var constructionRepository = new GenericRepository<BatteryConstructions>(this.Context);
            // Lists every construction except the row with the all-zero ID, each under its
            // localized name. A construction ID missing from the translation table throws
            // KeyNotFoundException.
            constructionRepository.GetFilteredElements(t => !t.ID.Equals(new Guid("00000000-0000-0000-0000-000000000000"))).ToList().ForEach(
                batCons => dbBatterieViewModel.AvailableConstructions.Add(batCons.ID, _batterieTranslation.GetLocalizedAvailableAvailableConstructions()[batCons.ID]));

            var normRepository = new GenericRepository<BatteryNorms>(this.Context);
            // Norms are shown under their stored Name rather than a translated name.
            normRepository.GetAll().ToList().ForEach(batNorm => dbBatterieViewModel.AvailableNorms.Add(batNorm.ID, batNorm.Name));

            var applicationRepository = new GenericRepository<BatteryApplications>(this.Context);
            applicationRepository.GetAll().ToList().ForEach(
                batApp => dbBatterieViewModel.AvailableApplications.Add(batApp.ID, _batterieTranslation.GetLocalizedAvailableApplications()[batApp.ID]));

            var typeRepository = new GenericRepository<BatteryTypes>(this.Context);
            // Only the one battery type with this fixed ID is offered. If no row has it,
            // FirstOrDefault yields null and reading batteryType.ID throws.
            var batteryType = typeRepository.GetAll().FirstOrDefault(t => t.ID.Equals(new Guid("524cd592-b45c-4780-89d1-040ae499d25a")));
            dbBatterieViewModel.AvailableTypes.Add(batteryType.ID, _batterieTranslation.GetLocalizedAvailableTypes()[batteryType.ID]);


            var fenceConstructionRepository = new GenericRepository<BatteryFenceConstructions>(this.Context);
            fenceConstructionRepository.GetAll().ToList().ForEach(
                batCons => dbBatterieViewModel.AvailableFenceConstruction.Add(batCons.ID, this._batterieTranslation.GetLocalizedFenceConstructions()[batCons.ID]));


            // Points are visited in ascending current order. Each one becomes a row with its
            // capacity rounded to two decimals and a label from CapacityTimeDict.
            foreach (var ccp in dbBattery.BatterieCapacityCurrentPoints.OrderBy(a => a.Current))
            {
                var tmp = new TupelViewModel<String, double>()
                              {
                                  Value2 =
                                      Math.Round(ccp.Capacity.Value, 2)
                              };

                // The label is the first dictionary key whose current matches the stored current
                // once both are rounded away from zero to one decimal. For example, a stored 2.04
                // and a table value of 2.0 both round to 2.0 and match.
                tmp.Value1 =
                    _batterieTranslation.CapacityTimeDict().FirstOrDefault(
                        kvp =>
                        Math.Round(kvp.Value, 1, MidpointRounding.AwayFromZero).Equals(
                            Math.Round(ccp.Current.Value, 1, MidpointRounding.AwayFromZero))).Key;

                // Every stored current must round, to one decimal, to a value in CapacityTimeDict.
                // If none matches, Value1 stays null and Equals throws here. "4 h" and "10 h" are
                // not keys of CapacityTimeDict, so this check leaves no point out of the list.
                if (!tmp.Value1.Equals("4 h") && !tmp.Value1.Equals("10 h"))
                {
                    dbBatterieViewModel.CapactiyCurrent.Add(tmp);
                }
            }

            // The spline preview is derived from the rows just built, so it has to run after the
            // loop.
            SetCapactiyCurrentSplineValues(dbBatterieViewModel);

            return dbBatterieViewModel;
        }

        /// <summary>
        /// An iterator: GetBatteries runs only when enumeration starts. An empty ID list makes it
        /// return null, which yields an empty sequence here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<BatterieDb2Calc> GetBatteriesForCalculation(List<Guid> idList)
        {
            var batList = this.GetBatteries(idList);

            if (batList != null)
            {
                foreach (Products_PVBattery batterie in batList)
                {
                    yield return DbObjectToCalcObject(batterie);
                }
            }
        }

        /// <summary>
        /// Ermittelt die gewünschten gesicherten Datenbankelemente und ordnet die den PV-Wpr-Guids zu
        /// </summary>
        /// <param name="idList">IDs der zu sichernden Datenbankelemente</param>
        /// <returns>DB- und PV-Wpr-Guids in einem Dictionary</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<Guid, XElement> GetBatteriesForSaving(List<Guid> idList)
        {
            // An empty ID list returns null, which leads to an empty dictionary. Otherwise the
            // query is enumerated inside the using block below, while the serializer is still
            // alive.
            var batList = this.GetBatteries(idList);
            var result = new Dictionary<Guid, XElement>();

            if (batList == null)
                return result;

            using (var serializer = new DBEntitySerializer3())
            {
                // Uses the as cast, so a context of another type leaves the serializer's context
                // null.
                serializer.context = this.Context as PVDB3Context;

                foreach (var battery in batList)
                {
                    // Keyed by battery ID, with one XML element per battery from the serializer.
                    result.Add(battery.ID, serializer.Products_PVBatteryToXML(battery));
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the same source choice as GetBatterieViewModel: the repository, or the project-file
        /// battery, which gives null on an ID mismatch. It then hands the entity to the base class
        /// for the common fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DBBasicDataViewModel GetDBBasicDataViewModel(Guid id)
        {
            Products_PVBattery dbBattery;

            if (this.PvBatterieFromProjectFile == null)
            {
                var repo = new BatterieRepository(Context);
                var spec = new BatterieSpecification() { ProductID = id };
                dbBattery = repo.GetBySpec(spec).First();
            }
            else
            {
                // In PVSOL Premium geöffnete Batterie editieren
                dbBattery = this.PvBatterieFromProjectFile;

                if (!dbBattery.ID.Equals(id))
                    return null;
            }

            return base.GetDBBasicDataViewModel(dbBattery);
        }

        /// <summary>
        /// Always queries the repository, ignoring PvBatterieFromProjectFile. First throws
        /// InvalidOperationException when the ID is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Products_PVBattery GetPVBatterie(Guid id)
        {
            var repo = new BatterieRepository(this.Context);

            return repo.GetAll<Products_PVBattery>().Where(p => p.ID == id).Select(a => a).First();
        }

        /// <summary>
        /// Multiplies the per-cell value by the number of cells in series. For example, 2.0 × 6
        /// gives 12.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RecalculateRatedVolatage(DBBatterieViewModel dbBatterieViewModel)
        {
            dbBatterieViewModel.RatedVoltageCalculated = dbBatterieViewModel.RatedVoltage * dbBatterieViewModel.NumberOfCellsSerie;
        }

        /// <summary>
        /// Loads the entity by the view model's ID (First throws when it is absent) and lets the
        /// base class copy the common fields onto it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveDBBasicDataViewModel(DBBasicDataViewModel dbBasicDataViewModel)
        {
            //ViewModel => dbgBattery
            var repo = new BatterieRepository(this.Context);

            var spec = new BatterieSpecification() { ProductID = dbBasicDataViewModel.ID };
            Products_PVBattery dbBattery = repo.GetBySpec(spec).First();

            SetEntityValuesFromViewModel(dbBattery, dbBasicDataViewModel);
        }

        /// <summary>
        /// Writes the editing model back onto the tracked entity. The order matters: AutoMapper
        /// copies same-named members first, the lookups are then swapped, and the hand conversions
        /// afterwards overwrite the view-scale values the mapper copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveViewModel(DBBatterieViewModel dbBatterieViewModel)
        {
            //ViewModel => dbgBattery
            var repo = new BatterieRepository(this.Context);

            var spec = new BatterieSpecification() { ProductID = dbBatterieViewModel.ID };
            Products_PVBattery dbBattery = repo.GetBySpec(spec).First();

            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DBBatterieViewModel, Products_PVBattery>());
            Mapper.Map(dbBatterieViewModel, dbBattery);

            // Each related row is replaced only when the selected ID differs from the current one.
            // FirstOrDefault sets the navigation to null if no row has the selected ID.
            if (!dbBattery.BatteryApplications.ID.Equals(dbBatterieViewModel.SelApplicationID))
            {
                var applicationRepository = new GenericRepository<BatteryApplications>(this.Context);
                dbBattery.BatteryApplications =
                    applicationRepository.GetAll().Where(x => x.ID.Equals(dbBatterieViewModel.SelApplicationID)).
                        FirstOrDefault();
            }


            if (!dbBattery.BatteryTypes.ID.Equals(dbBatterieViewModel.SelBatterieTypeID))
            {
                var batterieTypeRepository = new GenericRepository<BatteryTypes>(this.Context);
                dbBattery.BatteryTypes =
                    batterieTypeRepository.GetAll().Where(x => x.ID.Equals(dbBatterieViewModel.SelBatterieTypeID)).
                        FirstOrDefault();
            }

            if (!dbBattery.BatteryConstructions.ID.Equals(dbBatterieViewModel.SelConstructionID))
            {
                var batteryConstructionRepository = new GenericRepository<BatteryConstructions>(this.Context);
                dbBattery.BatteryConstructions =
                    batteryConstructionRepository.GetAll().Where(
                        x => x.ID.Equals(dbBatterieViewModel.SelConstructionID)).FirstOrDefault();
            }

            if (!dbBattery.BatteryNorms.ID.Equals(dbBatterieViewModel.SelNormID))
            {
                var batteryNormRepository = new GenericRepository<BatteryNorms>(this.Context);
                dbBattery.BatteryNorms =
                    batteryNormRepository.GetAll().Where(x => x.ID.Equals(dbBatterieViewModel.SelNormID)).
                        FirstOrDefault();
            }

            if (!dbBattery.BatteryFenceConstructions.ID.Equals(dbBatterieViewModel.SelFenceConstructionID))
            {
                var batteryFenceConstructionRepository = new GenericRepository<BatteryFenceConstructions>(this.Context);
                dbBattery.BatteryFenceConstructions =
                    batteryFenceConstructionRepository.GetAll().Where(
                        x => x.ID.Equals(dbBatterieViewModel.SelFenceConstructionID)).FirstOrDefault();
            }

            // Divides view units back to stored units. Every length is divided by 1000 regardless
            // of size, and percentages are divided by 100, so 2 becomes 0.02.
            dbBattery.Width = dbBatterieViewModel.Width / 1000;
            dbBattery.Height = dbBatterieViewModel.Height / 1000;
            dbBattery.Length = dbBatterieViewModel.Length / 1000;
            dbBattery.Selfdischarge = dbBatterieViewModel.Selfdischarge / 100;
            dbBattery.Selfdischarge = dbBatterieViewModel.Selfdischarge / 100;
            dbBattery.ChargeEfficiency = dbBatterieViewModel.ChargeEfficiency / 100;
            dbBattery.DischargeEfficiency = dbBatterieViewModel.DischargeEfficiency / 100;
            dbBattery.InternalResistance = dbBatterieViewModel.InternalResistance / 1000;

            var capacityPointsRepository = new GenericRepository<BatterieCapacityCurrentPoints>(this.Context);
            // ToArray copies the collection first, so removing points through the repository does
            // not change the collection while it is being enumerated.
            foreach (BatterieCapacityCurrentPoints ccp in dbBattery.BatterieCapacityCurrentPoints.ToArray())
            {
                capacityPointsRepository.Remove(ccp);
            }

            // Rebuilds the points from the view rows, each with a new ID. The label is turned back
            // into a current through CapacityTimeDict, whose indexer throws KeyNotFoundException
            // for an unknown label.
            foreach (TupelViewModel<String, double> tmp in dbBatterieViewModel.CapactiyCurrent)
            {
                var ccp = new BatterieCapacityCurrentPoints()
                              {
                                  ID = Guid.NewGuid(),
                                  Capacity = tmp.Value2,
                                  Current =
                                      _batterieTranslation.CapacityTimeDict()[tmp.Value1]
                              };

                dbBattery.BatterieCapacityCurrentPoints.Add(ccp);
            }
        }

        /// <summary>
        /// Builds the x values from the row labels' currents and the y values from the capacities,
        /// prefixed by an origin point (0, 0). For example, rows mapping to 5 and 20 give x = [0,
        /// 5, 20] and y = [0, c1, c2]. The x order follows the row order in CapactiyCurrent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCapactiyCurrentSplineValues(DBBatterieViewModel dbBatterieViewModel)
        {
            var splineValues = new List<double>();
            var splineTimes = new List<double>();

            splineTimes.Add(0.0);
            splineValues.Add(0.0);
            foreach (TupelViewModel<String, double> tmp in dbBatterieViewModel.CapactiyCurrent)
            {
                splineValues.Add(tmp.Value2);
                splineTimes.Add(_batterieTranslation.CapacityTimeDict()[tmp.Value1]);
            }

            // Cleared before refilling, so repeated calls replace the preview instead of appending
            // to it.
            dbBatterieViewModel.CapactiyCurrentSpline.Clear();

            var viewModels = new List<TupelViewModel<double, double>>();
            
            var spline = new Spline(splineTimes.ToArray(), splineValues.ToArray());

            // Samples the spline at the integers 0 to 99, giving 100 points.
            for (int i = 0; i < 100; i++)
            {
                viewModels.Add(new TupelViewModel<double, double>()
                {
                    Value1 = i,
                    Value2 = spline.GetY(i)
                });
            }

            // Reversed, so the preview starts at x = 99 and ends at x = 0.
            viewModels.Reverse();

            viewModels.ForEach( t => dbBatterieViewModel.CapactiyCurrentSpline.Add(t));
        }

        /// <summary>
        /// Lazily converts each entity when it is reached. A null list throws only once enumeration
        /// begins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<BatterieDb2Calc> TransferBatteriesForCalculation(IEnumerable<Products_PVBattery> batList)
        {
            foreach (Products_PVBattery batterie in batList)
            {
                yield return DbObjectToCalcObject(batterie);
            }
        }

        /// <summary>
        /// Collects validation messages into a dictionary, which stays empty if the verification
        /// adds none. Internal resistance and rated voltage are passed in view units, not divided
        /// back by 1000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, string> ValidateBatterieViewModel(DBBatterieViewModel dbBatterieViewModel)
        {
            var dict = new Dictionary<string, string>();

            var viewModel = new PVBatterieCalculationModel
            {
                InternalResistance = dbBatterieViewModel.InternalResistance,
                RatedVoltage = dbBatterieViewModel.RatedVoltage
            };

            // Only the capacities are passed on. The current labels of the rows are not part of
            // the verification input.
            foreach (TupelViewModel<String, double> tupelViewModel in dbBatterieViewModel.CapactiyCurrent)
            {
                viewModel.Capacities.Add(tupelViewModel.Value2);
            }

            var verification = new PVBatterieVerification(viewModel);
            verification.CeckProduct(dict);

            return dict;
        }

        /// <summary>
        /// Returns null, rather than an empty sequence, for an empty ID list, and both callers
        /// check for that. Otherwise it returns a deferred query over the IDs in the list, and IDs
        /// with no matching row are simply absent from the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<Products_PVBattery> GetBatteries(List<Guid> idList)
        {
            if (idList.Count == 0)
            {
                return null;
            }

            var repo = new BatterieRepository(this.Context);
            return repo.GetAll<Products_PVBattery>()
                    .Where(p => idList.Contains(p.ID))
                    .Select(a => a);
        }
    }
}
