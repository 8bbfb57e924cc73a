/*
 * Extends the ProductRepository setup by adding the Fuels and GeneratorFuelConsumptions reference
 * names, built by RefName, to the inherited IncludesDictionary.
 */
using QuareTix.Contracts.Model;

namespace QuareTix.DB.PV3
{
  public class GeneratorRepository : ProductRepository
  {
    public GeneratorRepository(IMainModuleContext context)
      :base(context)
    {
      IncludesDictionary.Add(RefName<Products_Generator>(g => g.Fuels));
      IncludesDictionary.Add(RefName<Products_Generator>(p => p.GeneratorFuelConsumptions));
    }
  }
}
