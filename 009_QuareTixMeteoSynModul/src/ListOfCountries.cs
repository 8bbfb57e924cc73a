/*
 * Loads every Country from the repository inside a unit of work, sorted ascending by its deu
 * property, and fills the list with them on construction.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using Rhino.Commons;

namespace QuareTix.MeteoSynModul
{
    public class ListOfCountries : List<Country>
    {
        private readonly ICollection<Country> _countries;

        public ListOfCountries()
        {
            using (UnitOfWork.Start())
            {
                _countries = MeteoIoC.Resolve<IRepository<Country>>().FindAll(Order.Asc("deu"));
            }
            AddRange(_countries);
        }
    }
}
