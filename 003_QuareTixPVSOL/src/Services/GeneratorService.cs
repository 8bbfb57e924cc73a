using QuareTix.Contracts.Model;
using AutoMapper;
using QuareTix.Simulation.MathHelpers;
using QuareTix.ViewModels;
using QuareTix.Common;

namespace QuareTix.PVSOL.Services
{
  using System.Collections.Generic;
  using System.Linq;
  using System;
  using QuareTix.DB.PV3;
  using QuareTix.PVSOL.Model;
   using System.Configuration;

  /// <summary>
  /// Service for calculation and visualization for the data of table Products_Generator
  /// </summary>
  public class GeneratorService : ProductService, IDisposable 
  {
  
    #region DbEntityHandle
    /// <summary>
    /// Get the generator entity from database
    /// </summary>
    /// <param name="id">Primary key of generator</param>
    /// <returns>Generator entity</returns>
    public Products_Generator GetGenerator(Guid id)
    {
      var repo = new GeneratorRepository(this.Context);
      
      // First throws when no generator has this ID.
      return repo.GetAll<Products_Generator>()
        .Where(p => p.ID == id).First();
    }

    /// <summary>
    /// Generator entity for calculation process
    /// </summary>
    public Products_Generator GeneratorFromProjectFile { get; set; }

    /// <summary>
    /// Map tiny database entity Products_Generator to full calculation entity GeneratorDb2Calc
    /// (see also http://automapper.codeplex.com/)
    /// </summary>
    /// <param name="dbGenerator">DB generator</param>
    /// <returns>Calc generator</returns>
    public GeneratorDb2Calc DbObjectToCalcObject(Products_Generator dbGenerator)
    {
      // A null entity maps to null so callers can pass a missing lookup through.
      if (dbGenerator == null)
      {
        return null;
      }

      Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_Generator, GeneratorDb2Calc>());

      // GeneratorFieldInfo contains variable name(and other infos) of DB values and coresponding values for UI
     var gfi = GetFieldInfoForType(typeof(Products_Generator));

      // maps Products_Generator to GeneratorDb2Calc (for all field with same names)
      GeneratorDb2Calc oGenerator = Mapper.Map<Products_Generator, GeneratorDb2Calc>(dbGenerator);

      // Mapping may have filled Consumption from the entity, so it is cleared before being rebuilt
      // from the ordered consumption rows.
      oGenerator.Consumption.Clear();
      oGenerator.Company = dbGenerator.Company.Name;
      oGenerator.FuelName = dbGenerator.Fuels.Name;
      oGenerator.FuelID = dbGenerator.Fuels.ID;

      // Points are added in ascending load order so the list is sorted for the spline and for the
      // origin inserted in front of it.
      foreach (var fuelConsumption in dbGenerator.GeneratorFuelConsumptions.OrderBy(a => a.Proz))
      {
        oGenerator.Consumption.Add(new TupelViewModel<double, double>
           {
               Value1 = fuelConsumption.Proz.Value,
               Value2 = fuelConsumption.FuelAmount.Value
           });
      }

      // A stored curve of exactly four points gets a zero-load, zero-fuel origin prepended, giving
      // five points; curves of any other length are left unchanged.
      if (oGenerator.Consumption.Count == 4)
      {
        oGenerator.Consumption.Insert(0, new TupelViewModel<double, double> { Value1 = 0, Value2 = 0 });
      }

      // copies fieldname and unit name to GeneratorDb2Calc
      foreach (var gen in gfi)
      {
        oGenerator.Units.Add(new TupelViewModel<string, string>
           {
               Value1 = gen.FieldName,
               Value2 = gen.FieldUnit
           });
      }

      return oGenerator;
    }
    #endregion

    #region GeneratorsForCalculation
    /// <summary>
    /// Get all generators for calculation and visualization
    /// </summary>
    /// <returns>Alll generators</returns>
    public IEnumerable<GeneratorDb2Calc> GetAllGeneratorsForCalculation()
    {
      return GetGeneratorsForCalculation(null);
    }

    /// <summary>
    /// Get one generator for calculation and visualization
    /// </summary>
    /// <param name="id">Primary key of generator</param>
    /// <returns>Generator for calculation</returns>
    public GeneratorDb2Calc GetGeneratorForCalculation(Guid id)
    {
      List<Guid> idList = new List<Guid>() { id };
      // Returns null when no generator has this ID.
      return GetGeneratorsForCalculation(idList).FirstOrDefault();
    }

    /// <summary>
    /// Get selected generators for calculation and visualization
    /// </summary>
    /// <param name="idList">List of generator ids. If null then all generators are returned</param>
    /// <returns>List of generators</returns>
    public IEnumerable<GeneratorDb2Calc> GetGeneratorsForCalculation(List<Guid> idList)
    {
      List<GeneratorDb2Calc> generators = new List<GeneratorDb2Calc>();

      GeneratorRepository repo = new GeneratorRepository(Context);

      // A null list means all generators; an empty list matches none.
      var dbGenerators = idList == null ? repo.GetAll<Products_Generator>() : repo.GetAll<Products_Generator>()
        .Where(p => idList.Contains(p.ID));

      // The query runs lazily on enumeration, and each entity is mapped only when the caller asks
      // for the next item.
      foreach (Products_Generator dbGenerator in dbGenerators)
      {
        var eg = DbObjectToCalcObject(dbGenerator);
        yield return eg;
      }

      yield break;
    }
    #endregion

    /// <summary>
    /// Get generator fields for view model to visualize it on UI
    /// </summary>
    /// <param name="id">Primary key of generator</param>
    /// <returns>View Model</returns>
    public DBGeneratorViewModel GetGeneratorViewModel(Guid id)
    {
        // The project file generator takes precedence over the database entry.
        Products_Generator generator = this.GeneratorFromProjectFile;
        if (generator == null)
        {
            var repo = new GeneratorRepository(this.Context);

            GeneratorSpecification spec = new GeneratorSpecification() { ProductID = id };
            generator = repo.GetBySpec<Products_Generator>(spec).First();
        }
        else
        {
            // A generator loaded from the project file answers only for its own ID; any other ID
            // returns null instead of reading the database.
            if (!generator.ID.Equals(id))
            {
                return null;
            }
        }

      Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_Generator, DBGeneratorViewModel>());
      DBGeneratorViewModel oEgamViewModel = Mapper.Map<Products_Generator, DBGeneratorViewModel>(generator);

      // gets HINT_TEXTs of attributes and their values from the dataset
      oEgamViewModel.NumericEditViewModels = new Dictionary<string, NumericEditViewModel>();

      var gfi = GetFieldInfoForType(typeof(Products_Generator));
      // GeneratorFieldInfo contains variable name(and other infos) of attributes in DB and: NUMERICEDITTVIEWMODEL_PARAMETERS

      foreach (var gen in gfi)
      {
        NumericEditViewModel viewModelParameters = new NumericEditViewModel
           {
               FieldDescriptionWithUnit = gen.FieldDescriptionWithUnit,
               FieldFactor = gen.FieldFaktor,
               FieldName = gen.FieldName,
               FieldMask = gen.FieldMask,
               Max = Common.AlsavexExtensionMethods.ToFloat(gen.FieldMax),
               Min = Common.AlsavexExtensionMethods.ToFloat(gen.FieldMin),
               FieldType = gen.FieldType
           };

        oEgamViewModel.NumericEditViewModels.Add(viewModelParameters.FieldName, viewModelParameters);

      }

      // FueNames has no connection to DB or produkt entitity
      // from the fuel ID the display name is found
      GenericRepository<Fuels> fuelRepo = new GenericRepository<Fuels>(Context);

      FuelNames fuelNames = new FuelNames();

      // Only the fuel whose ID matches the "OarFuel" app setting is offered; a missing setting or
      // a value that is not a GUID makes the Guid constructor throw.
      foreach (Fuels f in fuelRepo.GetAll().Where(a => a.ID.Equals(new Guid(ConfigurationManager.AppSettings["OarFuel"]))).Select(a => a).OrderBy(a => a.Position))
      {
          string fuelName = f.Name;
          // The name from FuelNames replaces the database name when found; if not, TryGetValue
          // sets fuelName to null, so the entry is added with a null name.
          fuelNames.TryGetValue(f.ID, out fuelName);

          oEgamViewModel.AvailableFuels.Add(f.ID, fuelName);
      }

      // Attention: oEgamViewModel.AvailablePhases["Phase"] does not contain a number
      // it is a dropdownlist and selection returns a index neumber
      // index numbering has to correspond with enum PuvSimDefinitoins
      oEgamViewModel.AvailablePhases.Add(1, PVSOL.Properties.Resources.General_structure_A);
      oEgamViewModel.AvailablePhases.Add(2, PVSOL.Properties.Resources.General_structure_B);
      oEgamViewModel.AvailablePhases.Add(3, PVSOL.Properties.Resources.General_structure_C);

      oEgamViewModel.SelectedFuelID = generator.Fuels.ID;
      // IsUserDefined must have a value; a null throws here. Database products are read-only in
      // the form.
      oEgamViewModel.ReadOnly = !generator.IsUserDefined.Value;

      foreach (var fuelCon in generator.GeneratorFuelConsumptions.Select(x => x).OrderBy(a => a.Proz))
      {
          oEgamViewModel.GeneratorFuelConsumptionValues.Add(new TupelViewModel<double, double>
             {
                 Value2 = fuelCon.FuelAmount.Value,
                 Value1 = fuelCon.Proz.Value
             });
      }

      // Same rule as in DbObjectToCalcObject: exactly four points get a (0, 0) origin inserted at
      // the front so the form and the spline start at zero load.
      if (oEgamViewModel.GeneratorFuelConsumptionValues.Count == 4)
      {
          oEgamViewModel.GeneratorFuelConsumptionValues.Insert(0, new TupelViewModel<double, double> { Value2 = 0, Value1 = 0 });
      }

      SetGeneratorFuelConsumptionsSplineValues(oEgamViewModel);

      return oEgamViewModel;
    }

    public void SetGeneratorFuelConsumptionsSplineValues(DBGeneratorViewModel dbGeneratorViewModel)
    {
        var x = dbGeneratorViewModel.GeneratorFuelConsumptionValues.Select(fa => fa.Value2).ToList();
        var fValues = dbGeneratorViewModel.GeneratorFuelConsumptionValues.Select(fa => fa.Value1).ToList();

        dbGeneratorViewModel.GeneratorFuelConsumptionsSpline.Clear();
        // Load percentage (Value1) is passed as the spline's x values and fuel amount (Value2) as
        // its y values; the local named x actually holds the fuel amounts.
        Spline spline = new Spline(fValues.ToArray(), x.ToArray());

        // The curve is sampled at whole load percentages 0 to 99 only, so a point at 100 percent
        // is never sampled; each sample is the spline evaluated at that percentage.
        for (int i = 0; i < 100; i++)
        {
            dbGeneratorViewModel.GeneratorFuelConsumptionsSpline.Add(new TupelViewModel<double, double> { Value1 = i, Value2 = spline.GetY(i) });
        }
    }

    public void SaveViewModel(DBGeneratorViewModel dbGeneratorViewModel)
    {
        var repo = new GeneratorRepository(Context);

        GeneratorSpecification spec = new GeneratorSpecification() { ProductID = dbGeneratorViewModel.ID };
        Products_Generator generator = repo.GetBySpec<Products_Generator>(spec).First();

        Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DBGeneratorViewModel, Products_Generator>());
        Mapper.Map(dbGeneratorViewModel, generator);

        // The fuel entity is swapped only when the selection changed; an unknown ID leaves Fuels
        // null.
        if (!generator.Fuels.ID.Equals(dbGeneratorViewModel.SelectedFuelID))
        {
            GenericRepository<Fuels> fuelRepo = new GenericRepository<Fuels>(Context);
            generator.Fuels = fuelRepo.GetAll().FirstOrDefault(x => x.ID.Equals(dbGeneratorViewModel.SelectedFuelID));
        }

        GenericRepository<GeneratorFuelConsumptions> genFuelRepo =
            new GenericRepository<GeneratorFuelConsumptions>(Context);

        // ToArray takes a snapshot so removing rows does not change the collection being iterated.
        foreach (GeneratorFuelConsumptions fc in generator.GeneratorFuelConsumptions.ToArray())
        {
            genFuelRepo.Remove(fc);
        }

        // Every submitted point is stored again under a new ID, including an inserted (0, 0)
        // origin, so a saved curve no longer has exactly four points.
        foreach (var conValues in dbGeneratorViewModel.GeneratorFuelConsumptionValues)
        {
            var consumption = new GeneratorFuelConsumptions()
            {
                ID = Guid.NewGuid(),
                Proz = conValues.Value1,
                FuelAmount = conValues.Value2
            };
            generator.GeneratorFuelConsumptions.Add(consumption);
        }
    }

    public void SaveDBBasicDataViewModel(DBBasicDataViewModel dbBasicDataViewModel)
    {
      var repo = new GeneratorRepository(Context);

      GeneratorSpecification spec = new GeneratorSpecification() { ProductID = dbBasicDataViewModel.ID };
      Products_Generator egam = repo.GetBySpec<Products_Generator>(spec).First();

      SetEntityValuesFromViewModel(egam, dbBasicDataViewModel);
    }

   
    /// <summary>
    /// Get base data fields for view model to visualize it on UI
    /// </summary>
    /// <param name="id">Primary key of generator</param>
    /// <returns>View Model</returns>
    public new DBBasicDataViewModel GetDBBasicDataViewModel(Guid id)
    {
        Products_Generator egam = this.GeneratorFromProjectFile;
        if (egam == null)
        {
            var repo = new GeneratorRepository(this.Context);

            GeneratorSpecification spec = new GeneratorSpecification() { ProductID = id };
            egam = repo.GetBySpec<Products_Generator>(spec).First();
        }
        return base.GetDBBasicDataViewModel(egam);

    }

    /// <summary>
    /// Validate the viewModel if it has valid values
    /// See also FluentValidation
    /// </summary>
    /// <param name="dbGeneratorViewModel">View Model</param>
    /// <returns>erro list </returns>
    public Dictionary<string, string> ValidateGeneratorViewModel(DBGeneratorViewModel dbGeneratorViewModel)
    {
        Dictionary<string, string> errorList = new Dictionary<string, string>();

        // The verification receives no product and the view model is not passed to it, so the
        // result does not depend on the entered values.
        GeneratorVerification genVerification = new GeneratorVerification(null);

        genVerification.CeckProduct(errorList);

        return errorList;
    }

    /// <summary>
    /// Releases the service
    /// </summary>
    public void Dispose()
    {
    }
  }
}
