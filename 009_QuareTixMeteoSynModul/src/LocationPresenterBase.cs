/*
 * Presenter logic shared by location views. It passes country choices to the country model,
 * reloads cities for the chosen country's three-letter code, and filters the loaded cities by
 * state and by search text. The parameterless constructor leaves both models and the API unset, so
 * the other members need the three-argument constructor.
 */
using System.Collections.Generic;
using System.Threading;

namespace QuareTix.MeteoSynModul
{
    public class LocationPresenterBase
    {
        public readonly ICountryModel CountryModel;
        public readonly IMeteoSynApi MeteoSynApi;
        public ICitiesModel CityModel;
        

       
        public LocationPresenterBase(ICountryModel countryModel, ICitiesModel citiesModel, IMeteoSynApi meteoSynApi)
        {
            CountryModel = countryModel;
            MeteoSynApi = meteoSynApi;
                      
            this.CityModel = citiesModel;
        }

        public LocationPresenterBase()
        {
        }

        public void SetSelectedCountry(Country selectedCountry)
        {
            CountryModel.SelectedCountryHolder = selectedCountry;
        }

        public void CountrySelected(string selectedCountry)
        {
            CountryModel.SetSelectedCountryHolder(selectedCountry);
            // An unknown code leaves the holder null, and the city list is then left unchanged.
            if(CountryModel.SelectedCountryHolder != null)
                CityModel.GetCitiesFor(CountryModel.SelectedCountryHolder.wmo3);
        }

        public ICollection<Country> GetListOfCountries()
        {
            return CountryModel.AllCountries;
        }

        public void ShowInFolder(ILocation location)
        {
            FileHelper.OpenInExplorerAndSelect(location.FileName);
        }

        public List<ILocation> FilterCities(string search, string bundesland)
        {
            var cities = new List<ILocation>();

            try
            {
                // If the state filter throws, all loaded cities are searched instead.
                cities = GetCitiesForState(bundesland);
            }
            catch (System.Exception)
            {
                cities = CityModel.Cities;
            }

            var filteredCities = new FilteredCities(cities, search);
            // An empty match returns a plain new list rather than the empty FilteredCities.
            if (filteredCities.Count == 0)
                return new List<ILocation>();
            return filteredCities;
        }

        public List<ILocation> GetCitiesForState(string state)
        {
            // A null or empty state means every loaded city.
            if (string.IsNullOrEmpty(state))
                return CityModel.Cities;
            var capitalsForState = new CitiesForState(CityModel.Cities, state);
            return capitalsForState;
        }

        public string GetDisplayMember()
        {
            // Gives the same column name CountryModel sorts by: "esp" for Spanish, otherwise the
            // culture's three-letter code.
            if(Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName == "spa")
                return "esp";
            return Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName;
        }

        public void RefreshCitiesModel()
        {
            CityModel.Refresh();
        }
    }
}
