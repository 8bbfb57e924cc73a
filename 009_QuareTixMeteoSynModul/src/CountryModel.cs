/*
 * Loads three in-memory lists from repositories inside one unit of work: all countries, the
 * countries that have stored locations, and bounding boxes. It then answers lookups between two-
 * and three-letter codes, and from codes to boxes, using those lists. The first constructor loads
 * immediately. The one taking debug skips loading, so AllCountries and CountriesWithWeatherFiles
 * stay null until a LocationIsSelected message triggers a refresh. Country lists are sorted by a
 * column named after the UI culture's three-letter language code, with "esp" used for Spanish and
 * "deu" as the fallback when that sort throws.
 */
using System.Collections.Generic;
using System.Threading;
using NHibernate.Criterion;
using Rhino.Commons;

namespace QuareTix.MeteoSynModul
{
    public class CountryModel : Handles<LocationIsSelected>, ICountryModel
    {
        private readonly IRepository<Bounding> _repBounding;
        private readonly IRepository<Country> _repCountry;
        private readonly IRepository<Location> _repLocation;

        private bool _selectedLocationChanged;
        private Location _selectedLocationHolder;

        /// <summary>
        /// Each refresh appends to this list without clearing it, so every Handle call adds the
        /// repository rows again; Find still returns the earliest loaded match.
        /// </summary>
        public List<Bounding> Boundings = new List<Bounding>();
        
        public CountryModel(IRepository<Bounding> repBounding, IRepository<Country> repCountry, IRepository<Location> repLocation)
        {
            _selectedLocationChanged = false;
            _repLocation = repLocation;
            _repBounding = repBounding;
            _repCountry = repCountry;
            RefreshMembers();
        }

        public CountryModel(IRepository<Bounding> repBounding, IRepository<Country> repCountry, IRepository<Location> repLocation, bool debug)
        {
            _selectedLocationChanged = false;
            _repLocation = repLocation;
            _repBounding = repBounding;
            _repCountry = repCountry;
        }

        /// <summary>
        /// Reloads all three lists whenever a location is selected.
        /// </summary>
        public void Handle(LocationIsSelected args)
        {
            RefreshMembers();
        }

        public Country SelectedCountryHolder { get; set; }

        public Location SelectedLocationHolder
        {
            get { return _selectedLocationHolder; }
            set
            {
                _selectedLocationHolder = value;
                // Set on every assignment, including null, and never reset in this class.
                _selectedLocationChanged = true;
            }
        }

        public bool SelectedLocationChanged
        {
            get { return _selectedLocationChanged; }
        }

        public List<Country> AllCountries { get; set; }

        public List<Country> CountriesWithWeatherFiles { get; set; }

        public virtual Bounding GetBounding(string iso2)
        {
            // A null code becomes "" so ToLower can be called on it. A missing box yields a new
            // Bounding with all edges 0 and a null Iso2, not null.
            if (string.IsNullOrEmpty(iso2))
                iso2 = "";
            var bouding =  Boundings.Find(b => b.Iso2.ToLower() == iso2.ToLower());
            if(bouding == null )
                bouding = new Bounding();
            return bouding;
        }

        public string Iso2ToIso3(string iso2)
        {
            // iso2 must exist in AllCountries: Find returns null otherwise, and the next line then
            // throws NullReferenceException.
            var country = AllCountries.Find(l => l.wmo2 == iso2);
            return country.wmo3;
        }

        public string Iso3ToIso2(string iso3)
        {
            var country = AllCountries.Find(l => l.wmo3 == iso3);
            if(country != null)
                return country.wmo2;
            // An unknown code yields "--" rather than null.
            return "--";
        }

        public void SetSelectedCountryHolder(string selectedCountry)
        {
            // Becomes null when no country has that three-letter code.
            SelectedCountryHolder = AllCountries.Find(l => l.wmo3 == selectedCountry);
        }

        public Bounding GetBoundingForSelectedCountry()
        {
            if (SelectedCountryHolder != null)
                return GetBounding(SelectedCountryHolder.wmo2);
            // With no selected country the result is an empty box with all edges 0.
            return new Bounding();
        }

        private void RefreshMembers()
        {
            using (UnitOfWork.Start())
            {
                FillListOfCountries();
                FillListOfCountriesWithWeatherFiles();
                FillBoundings();
            }
        }

        private void FillBoundings()
        {
            var boundings = _repBounding.FindAll();
            Boundings.AddRange(boundings);
        }
      
        private void FillListOfCountries()
        {
            ICollection<Country> countries;
            // For Spanish the sort column is "esp", not the culture code "spa". Other cultures
            // sort by their own code; for example, an English UI sorts by "eng", and if that query
            // throws, it is retried with "deu".
            if (Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName == "spa")
                countries = _repCountry.FindAll(Order.Asc("esp"));
            else
            {
                try
                {
                    countries = _repCountry.FindAll(Order.Asc(Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName));
                }
                catch ( System.Exception)                
                {
                    countries = _repCountry.FindAll(Order.Asc("deu"));
                }
            }
            AllCountries = new List<Country>();
            // A null result leaves AllCountries empty instead of null.
            if (countries != null)
                AllCountries.AddRange(countries);
        }

        private void FillListOfCountriesWithWeatherFiles()
        {
            // Fetches the Country value of the stored locations. Those values are matched below
            // against each country's wmo3.
            var projectionList = Projections.ProjectionList().Add(Projections.Property("Country"));
            var countryWmo3 = _repLocation.ReportAll<string>( projectionList, true );

            ICollection<Country> countries;
            if (Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName == "spa")
                countries = _repCountry.FindAll(Order.Asc("esp"));
            else
            {
                try
                {
                    countries = _repCountry.FindAll(Order.Asc(Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName));
                }
                catch (System.Exception)
                {
                    countries = _repCountry.FindAll(Order.Asc("deu"));
                }
            }
            
            ICollection<Country> countriesWithLocation = new List<Country>();
            foreach (var country in countries)
            {
                // Keeps only the countries with at least one stored location, in the culture-based
                // sort order. Example: if locations carry only "DEU" and "AUT", just those two
                // countries remain.
                if(countryWmo3.Contains(country.wmo3))
                    countriesWithLocation.Add(country);
            }
            CountriesWithWeatherFiles = new List<Country>();
            CountriesWithWeatherFiles.AddRange(countriesWithLocation);
        }

    }
}
