/*
 * Loads the locations of one country from the location repository, ordered by name, and keeps them
 * in Cities together with a sorted list of the distinct non-empty states they belong to. The
 * constructor loads the country the API reports as selected, then selects the location whose file
 * name matches the API's selected location, falling back to the one named "Berlin". GetCitiesFor
 * remembers the last country loaded, so repeated calls for the same country return the current
 * list without querying. The force overload and Refresh bypass that memory.
 */
using System.Collections.Generic;
using System.Diagnostics;
using log4net;
using NHibernate.Criterion;
using Rhino.Commons;

namespace QuareTix.MeteoSynModul
{
    [DebuggerDisplay("{Cities[0].Country} Cities[0].Name")]
    public class CitiesModel : ICitiesModel
    {
        public static ILog log = LogManager.GetLogger(typeof(CitiesModel));

        private readonly IRepository<Location> _repLocation;
        /// <summary>
        /// Country code of the last load; GetCitiesFor reloads only when the requested country
        /// differs from it.
        /// </summary>
        private string _lastCountry;
        private ILocation _selectedLocationHolder;

        public CitiesModel(IMeteoSynApi meteoSynApi, IRepository<Location> repLocation)
        {
            _repLocation = repLocation;
            States = new List<string>();
            GetCitiesFor(meteoSynApi.GetSelectedCountry());
            var filename = meteoSynApi.GetSelectedLocation();
            // Cities is still null if the first load threw, because GetAll assigns it only after
            // the query finished; then nothing is selected.
            if (Cities != null)
            {
                var location = Cities.Find(l => l.FileName == filename);
                if (location == null)
                    location = Cities.Find(l => l.Name == "Berlin");
                SelectedLocationHolder = location;
            }
            // The setter above has just set the flag to true, so it is cleared here and a newly
            // built model reports no change.
            SelectedLocationsIsChanged = false;
        }

        public List<ILocation> Cities { get; set; }

        public bool SelectedLocationsIsChanged { get; set; }

        public List<string> States { get; set; }

        public ILocation SelectedLocationHolder
        {
            get { return _selectedLocationHolder; }
            set
            {
                _selectedLocationHolder = value;
                if (value == null)
                {
                    SelectedLocationsIsChanged = false;
                    return;
                }
                SelectedLocationsIsChanged = true;
            }
        }

        public List<ILocation> GetCitiesFor(string country, string path)
        {
            // A null or empty country loads "DEU".
            if (string.IsNullOrEmpty(country))
                country = "DEU";
            try
            {
                if (country != _lastCountry)
                {
                    _lastCountry = country;
                    GetAll(country);
                }
                return Cities;
            }
            catch (System.Exception ex)
            {
                // The failure is only logged at debug level, and an empty list is returned while
                // Cities keeps its earlier value. _lastCountry was already updated, so a repeat
                // call for the same country returns Cities without querying again.
                log.Debug(ex);
                return new List<ILocation>();
            }
        }

        public void Refresh()
        {
            GetAll(_lastCountry);
        }

        private void GetAll(string country)
        {
            ICollection<Location> locations;
            using (UnitOfWork.Start())
            {
                locations = _repLocation.FindAll(Order.Asc("Name"), Restrictions.Eq("Country", country));
            }

            var cities = new List<ILocation>();
            // States is rebuilt on every load; the check below skips null and empty states and
            // duplicates.
            States = new List<string>();
            foreach (var location in locations)
            {
                cities.Add(location);
                if (!string.IsNullOrEmpty(location.State) && !States.Contains(location.State))
                    States.Add(location.State);
            }
            Cities = cities;

            if (States.Count > 0 && States[0] == null)
                States.RemoveAt(0);
            // Puts an empty entry at the front. Example: states {"Bayern", "Berlin"} become "",
            // "Bayern", "Berlin" after sorting.
            if (States.Count > 0 && States[0] != "")
                States.Insert(0, "");
            States.Sort();
        }

        public List<ILocation> GetCitiesFor(string country)
        {
            return GetCitiesFor(country, "");
        }

        public List<ILocation> GetCitiesFor(string country, bool force)
        {
            // The placeholder differs from the requested country, so the comparison in
            // GetCitiesFor forces a reload.
            _lastCountry = "xxx";
            return GetCitiesFor(country, "");
        }

        public ILocation GetCity(string country, string city)
        {
            // The country argument is ignored: the name is matched case-insensitively within the
            // currently loaded Cities only, and null is returned when nothing matches.
            return Cities.Find(l => l.Name.ToLower() == city.ToLower());
        }
    }
}
