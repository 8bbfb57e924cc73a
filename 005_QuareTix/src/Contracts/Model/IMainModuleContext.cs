/*
 * Declares a data context that exposes product, country and tariff sets as Entity Framework object
 * sets, with tariff factories, deletion and a save that returns an int.
 */
using System.Data.Objects;
using System.Linq.Expressions;
using QuareTix.Contracts.DBInterfaces;

namespace QuareTix.Contracts.Model
{
	public interface IMainModuleContext : IQueryableContext
	{
		IObjectSet<Product> Products { get; }
		IObjectSet<Country> CountrySet { get; }
		IObjectSet<Tariff> Tariffs { get; }
		Tariff NewDemandTarif(System.Guid id);
		Tariff NewProductionTarif(System.Guid id);
		int SaveChanges();
		void DeleteObject(object obj);
	}
}
