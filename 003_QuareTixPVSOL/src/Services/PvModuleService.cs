/*
 * Loads a PV module product, turns it into an editable view model with derived values, and writes
 * edits back. The module comes from PVModuleFromProjectFile when that is set, otherwise from a
 * repository query by product ID. GetPvModuleViewModelForId maps the entity with AutoMapper, adds
 * numeric-edit metadata for each field and scales several fractions to percentages. It then runs
 * the area, part-load, efficiency, voltage-coefficient, current-coefficient and spline
 * calculations in that order. SaveViewModel divides the percentages by 100 and maps back onto the
 * fetched entity. The validation methods collect their messages in a string-keyed dictionary.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AutoMapper;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.Services;
using QuareTix.DB.PV;
using QuareTix.DB.PV3;
using QuareTix.ViewModels;

#endregion

    namespace QuareTix.PVSOL.Services
{
    public class PvModuleService : ProductService, IPvModuleService
    {
        public PvModuleService()
        {
            // Registers the PV_CellType navigation for eager loading, so every repository built
            // with IncludesDictionary loads the cell type with the module;
            // GetPvModuleViewModelForId and SaveViewModel both read entity.PV_CellType.ID.
            IncludesDictionary.Add(
                RefName<Products_PVModule>(product => product.PV_CellType));
        }

        /// <summary>
        /// When this is not null, the load methods use it instead of querying, and their id
        /// argument is ignored.
        /// </summary>
        public Products_PVModule PVModuleFromProjectFile { get; set; }

        public DBBasicDataViewModel GetDBBasicDataViewModel(Guid id)
        {
            Products_PVModule entity = PVModuleFromProjectFile;
            if (entity == null)
            {
                var repository = new ProductRepository(Context, IncludesDictionary);
                var spec = new PvModuleSpecification
                    {ProductId = id};

                // First throws when no product matches the specification, whereas the other
                // lookups use FirstOrDefault.
                entity = repository.GetBySpec(spec).First();
            }
            return base.GetDBBasicDataViewModel(entity);
        }

        public void CalculateBruttoArea(DbPvModuleViewModel dbPvModuleViewModel)
        {
            // Each Calculate method builds a new PVModuleCalculator from the view model as it
            // stands at call time and writes the result back into that same view model.
            var calc = new PVModuleCalculator(dbPvModuleViewModel);

            dbPvModuleViewModel.BruttoFlaeche = calc.CalculateBezugsflaeche();
        }

        public void CalculateEfficency(DbPvModuleViewModel dbPvModuleViewModel)
        {
            var calc = new PVModuleCalculator(dbPvModuleViewModel);
            float efficency = calc.BerechneWirkungsGrad();

            dbPvModuleViewModel.ModuleEfficiency = efficency;
        }

        public void CalculatePartLoadOperation(DbPvModuleViewModel dbPvModuleViewModel,
            Dictionary<string, string> errorList)
        {
            var calc = new PVModuleCalculator(dbPvModuleViewModel);

            // Part-load values are computed only when StandardPartLoadOperation is set; otherwise
            // this method does nothing to errorList.
            if (dbPvModuleViewModel.StandardPartLoadOperation)
            {
                calc.BerechneTeilLastwerte(ref errorList);
            }
        }

        public void CalculatePartLoadValues(DbPvModuleViewModel dbPvModuleViewModel)
        {
            var calc = new PVModuleCalculator(dbPvModuleViewModel);

            // The STC fill factor is stored times 100 (0.75 becomes 75), while the part-load fill
            // factor and efficiency are stored as returned.
            dbPvModuleViewModel.FillFactorStc = calc.GetFfStc()*100;
            dbPvModuleViewModel.FillFactorPartLoad = calc.GetFfTl();

            dbPvModuleViewModel.Eta_PartLoad = calc.GetEtaTl();
        }


        /// <summary>
        ///     Either UOT0 or VC are set so that the other value is recalculated.
        /// </summary>
        /// <param name="dbPvModuleViewModel"> the model view data, this method operates on. </param>
        public void CalculateUodT(DbPvModuleViewModel dbPvModuleViewModel)
        {
            var calc = new PVModuleCalculator(dbPvModuleViewModel);
            // IsUocdTProz picks the direction: when true, UocdT is the input and
            // VoltageCoefficient is derived, with 0 passed for the unused argument; when false,
            // the reverse.
            if (dbPvModuleViewModel.IsUocdTProz)
            {
                // calculate voltage coefficient
                dbPvModuleViewModel.VoltageCoefficient = calc.DUocdTBerechnen(0, dbPvModuleViewModel.UocdT.ToFloat());
            }
            else
            {
                // calculate UOT0
                dbPvModuleViewModel.UocdT = calc.DUocdTBerechnen(dbPvModuleViewModel.VoltageCoefficient.ToFloat(), 0);
            }
        }

        /// <summary>
        ///     Either I0T or Stromkoeffizient are set so that the other value is recalculated.
        /// </summary>
        /// <param name="dbPvModuleViewModel"> the model view data, this method operates on. </param>
        public void CalculatedIscdT(DbPvModuleViewModel dbPvModuleViewModel)
        {
            var calc = new PVModuleCalculator(dbPvModuleViewModel);

            // Same scheme as CalculateUodT: IsIscdTProz decides whether IscdT or
            // CurrentCoefficient is the input, and 0 fills the unused argument.
            if (dbPvModuleViewModel.IsIscdTProz)
            {
                // calculate Stromkoeffizient
                dbPvModuleViewModel.CurrentCoefficient = calc.DIscdTBerechnen(0, dbPvModuleViewModel.IscdT.ToFloat());
            }
            else
            {
                // calculate I0t
                dbPvModuleViewModel.IscdT = calc.DIscdTBerechnen(dbPvModuleViewModel.CurrentCoefficient.ToFloat(), 0);
            }
        }

        /// <summary>
        ///     Provides a list of all available cell types.
        /// </summary>
        /// <returns> all available cell types. </returns>
        public ObservableCollection<KeyValuePair<Guid, string>> GetAvailableCellTypes()
        {
            var names = new PVCellTypNames();
            var result = new ObservableCollection<KeyValuePair<Guid, string>>();
            // The pairs are copied into a new collection on each call, so callers can add to or
            // remove from the result freely.
            foreach (var kvp in names)
            {
                result.Add(kvp);
            }
            return result;
        }

        public DbPvModuleViewModel GetPvModuleViewModelForId(Guid id)
        {
            Products_PVModule entity = PVModuleFromProjectFile;
            if (entity == null)
            {
                var repository = new ProductRepository(Context, IncludesDictionary);
                var spec = new PvModuleSpecification
                    {ProductId = id};

                // FirstOrDefault gives null when nothing matches, and the entity.PV_CellType
                // access further down needs a match.
                entity = repository.GetBySpec(spec).FirstOrDefault();
            }

            // The static Mapper is reset and configured for the entity-to-view-model direction on
            // every call, because SaveViewModel configures it for the opposite direction.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_PVModule, DbPvModuleViewModel>());
            DbPvModuleViewModel dto = Mapper.Map<Products_PVModule, DbPvModuleViewModel>(entity);

            // A new dictionary is created on each load, keyed by field name; Add throws if
            // GetFieldInfoForType returns the same field name twice.
            dto.NumericEditViewModels = new Dictionary<string, NumericEditViewModel>();

            // Add the available Cell Types as options to the CellType dropdown.
            GetAvailableCellTypes().ToList().ForEach(kvp => dto.AvailableCellTypes.Add(kvp));


            // The cell-type ID is copied from the eagerly loaded navigation, so the dropdown's
            // selection matches the stored cell type.
            dto.PV_CellTypeID = entity.PV_CellType.ID;
            List<ProductFieldInfo> productInfos = GetFieldInfoForType(typeof (Products_PVModule));

            foreach (ProductFieldInfo pfi in productInfos)
            {
                var nevm = new NumericEditViewModel
                    {
                        FieldDescriptionWithUnit = pfi.FieldDescriptionWithUnit,
                        FieldFactor = pfi.FieldFaktor,
                        FieldName = pfi.FieldName,
                        FieldMask = pfi.FieldMask,
                        // Null check for min and max not necessary since strings are converted to
                        // plain floats.
                        Max = pfi.FieldMax.ToFloat(),
                        Min = pfi.FieldMin.ToFloat(),
                        FieldType = pfi.FieldType
                    };

                // Add the generated numeric edit view model to the data transfer object
                dto.NumericEditViewModels.Add(nevm.FieldName, nevm);
            }

            dto.CurrentCoefficient = dto.CurrentCoefficient;
            // These fractions are multiplied by 100 so they can be edited as percentages, for
            // example 0.9 becomes 90. SaveViewModel divides the same fields, plus
            // ModuleEfficiency, by 100. Eta1000Stc is set to a fixed 100.
            dto.EpsilonEmisson = dto.EpsilonEmisson*100;
            dto.AlphaAbsorption = dto.AlphaAbsorption*100;
            dto.IncreaseU0 = dto.IncreaseU0*100;
            dto.Eta1000Stc = 100;
            dto.IAM = dto.IAM*100;
            dto.OutputpowerCoefficient = dto.OutputpowerCoefficient*100;

            // The derived values run after the scaling above, so they see the percentage values.
            // CalculateUodT and CalculatedIscdT each overwrite one value of their pair, chosen by
            // its Proz flag.
            CalculateBruttoArea(dto);
            CalculatePartLoadValues(dto);
            CalculateEfficency(dto);
            CalculateUodT(dto);
            CalculatedIscdT(dto);
            // Replaces any existing spline points.
            SetSplineValues(dto);

            return dto;
        }

        public void SaveDbBasicDataViewModel(DBBasicDataViewModel dbBasicDataViewModel)
        {
            var repository = new ProductRepository(Context, IncludesDictionary);
            var spec = new PvModuleSpecification
                {ProductId = dbBasicDataViewModel.ID};

            Products_PVModule entity = repository.GetBySpec(spec).FirstOrDefault();
            // Copies the basic data into the fetched entity; nothing in this method saves the
            // context.
            SetEntityValuesFromViewModel(entity, dbBasicDataViewModel);
        }

        public void SaveViewModel(DbPvModuleViewModel dbPvModuleViewModel)
        {
            // Converts percentages back to fractions before mapping, for example 18.5 becomes
            // 0.185. This changes the passed view model itself, so a second call on the same
            // object divides again.
            dbPvModuleViewModel.ModuleEfficiency = dbPvModuleViewModel.ModuleEfficiency/100;
            dbPvModuleViewModel.EpsilonEmisson = dbPvModuleViewModel.EpsilonEmisson/100;
            dbPvModuleViewModel.AlphaAbsorption = dbPvModuleViewModel.AlphaAbsorption/100;
            dbPvModuleViewModel.IAM = dbPvModuleViewModel.IAM/100;
            dbPvModuleViewModel.OutputpowerCoefficient = dbPvModuleViewModel.OutputpowerCoefficient/100;
            dbPvModuleViewModel.IncreaseU0 = dbPvModuleViewModel.IncreaseU0/100;

            var repository = new ProductRepository(Context, IncludesDictionary);

            var spec = new PvModuleSpecification
                {ProductId = dbPvModuleViewModel.ID};
            Products_PVModule entity = repository.GetBySpec(spec).FirstOrDefault();

            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DbPvModuleViewModel, Products_PVModule>());

            // Maps onto the fetched entity instance in place rather than creating a new entity;
            // nothing in this method saves it.
            Mapper.Map(dbPvModuleViewModel, entity);


            // The cell type is replaced only when the selected ID differs. The new one is searched
            // among all PV_CellType rows and is null if none has that ID.
            if (!entity.PV_CellType.ID.Equals(dbPvModuleViewModel.PV_CellTypeID))
            {
                var tempRespository = new GenericRepository<PV_CellType>(Context);
                PV_CellType tempCellType =
                    tempRespository.GetAll().Where(c => c.ID.Equals(dbPvModuleViewModel.PV_CellTypeID)).FirstOrDefault();

                entity.PV_CellType = tempCellType;
            }
        }

        /// <summary>
        ///     Set the values of eta spline class from the eta values given in the dbPvModuleViewModel.
        /// </summary>
        /// <param name="dbPvModuleViewModel"> the dataset, this method operates on. </param>
        public void SetSplineValues(DbPvModuleViewModel dbPvModuleViewModel)
        {
            dbPvModuleViewModel.EtaPointsSpline.Clear();
            // Fills 100 points from (0,0) to (99,99); the view model's own eta values are not read
            // here.
            for (int i = 0; i < 100; i++)
            {
                dbPvModuleViewModel.EtaPointsSpline.Add(new TupelViewModel<double, double> {Value1 = i, Value2 = i});
            }
        }

        /// <summary>
        ///     Validates the current basic and advanced data of a pv module.
        /// </summary>
        /// <param name="dbPvModuleViewModel"> the data object to validate </param>
        /// <param name="errorList"> a list of concrete errors </param>
        public void ValidatePartLoadValues(DbPvModuleViewModel dbPvModuleViewModel, Dictionary<string, string> errorList)
        {
            // Runs the temperature-coefficient check and then the STC-point check, both adding
            // entries to the caller's errorList.
            var pvModuleVerfication = new PVModuleVerfication(dbPvModuleViewModel);
            pvModuleVerfication.CheckTemperaturKoeffizienten(ref errorList);
            pvModuleVerfication.CheckStcPunkt(ref errorList);
        }


        public Dictionary<string, string> ValidatePvModuleViewModel(DbPvModuleViewModel dbPvModuleViewModel)
        {
            var errorList = new Dictionary<string, string>();
            var pvModuleVerfication = new PVModuleVerfication(dbPvModuleViewModel);
            // CheckModules fills the dictionary; an empty dictionary means no errors were found,
            // and both return paths return the same instance.
            pvModuleVerfication.CheckModules(errorList);

            if (errorList.Count > 0)
            {
                return errorList;
            }

            return errorList;
        }
    }
}
