/*
 * Repository for Tariff entities; the constructor records State, UtilityCompany and TariffConcepts
 * in the base class's IncludesDictionary, each given as a property lambda passed through RefName.
 */
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV3;

namespace QuareTix.DB.PV.Tarifs
{
    public class TarifRepository : GenericRepositoryEx<Tariff>
    {
        public TarifRepository(IMainModuleContext context)
            : base(context)
        {
            IncludesDictionary.Add(RefName<Tariff>(e => e.State));
            IncludesDictionary.Add(RefName<Tariff>(e => e.UtilityCompany));
            IncludesDictionary.Add(RefName<Tariff>(e => e.TariffConcepts));
        }
    }
}
