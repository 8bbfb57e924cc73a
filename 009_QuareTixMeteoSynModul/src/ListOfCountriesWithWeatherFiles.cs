/*
 * Builds the list of Country records whose wmo3 code occurs as the Country value of a stored
 * Location. The list is ordered by the property named in
 * Properties.Resources.CurrentLanguageISO3Code.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using Rhino.Commons;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// Eine Liste aller Staaten, für die
    /// Klimadateien vorhanden sind
    /// </summary>
    public class ListOfCountriesWithWeatherFiles : List<Country>
    {
        /// <summary>
        /// Appends without clearing, so calling Construct again on the same list adds every match a
        /// second time. Matching is a linear Contains over the projected strings.
        /// </summary>
        public void Construct(IRepository<Location> locationRepository, IRepository<Country> countryRepository)
        {
            ProjectionList projections = Projections.ProjectionList()
            .Add(Projections.Property("Country"));
            ICollection<string> countriesStr = locationRepository.ReportAll<string>(projections,true);
            ICollection<Country> allCountries = countryRepository.FindAll(Order.Asc(Properties.Resources.CurrentLanguageISO3Code));
            List<Country> myCountries = new List<Country>();
            foreach (Country country in allCountries)
            {
                if (countriesStr.Contains(country.wmo3))
                {
                    myCountries.Add(country);
                }
            }
            AddRange(myCountries);
        }

        /// <summary>
        /// Runs Construct without opening a UnitOfWork; the other constructor wraps it in one that
        /// is disposed when Construct returns.
        /// </summary>
        public ListOfCountriesWithWeatherFiles(IRepository<Location> locationRepository, IRepository<Country> countryRepository,bool Debug)
        {

            Construct(locationRepository, countryRepository );

        }
        public ListOfCountriesWithWeatherFiles(IRepository<Location> locationRepository, IRepository<Country> countryRepository)
        {

            using (UnitOfWork.Start())

            {

                Construct(locationRepository, countryRepository);

            }
        }
    }
}
