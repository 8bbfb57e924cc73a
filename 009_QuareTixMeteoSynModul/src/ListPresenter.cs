/*
 * Drives a list view for picking a country and a weather location, keeping the view in step with
 * the shared country and city models. Choosing a country in the view, or at construction, stores
 * it in the country model. That choice, and any CountryIsUpdated event, loads cities and then
 * refreshes the view. The refresh reloads cities for the held country and posts the view updates
 * to the UI thread. Selections and deletions leave the presenter as LocationIsSelected domain
 * events, not as stored state.
 */
using System;
using System.Windows.Forms;
using log4net;

namespace QuareTix.MeteoSynModul
{
    public class ListPresenter : LocationPresenterBase, IPresenter
    {
        private readonly ListView _view;

        public ListPresenter(ListView view, ICountryModel countryModel, ICitiesModel citiesModel,
                             IMeteoSynApi meteoSynApi)
            : base(countryModel, citiesModel, meteoSynApi)
        {
            _view = view;
            _view.AttachPresenter(this);
			_view.SetCountries(CountryModel.CountriesWithWeatherFiles);

            // An empty country code in the event makes the handler fall back to the country of the
            // currently selected location.
            DomainEvents.Register<CountryIsUpdated>(delegate(CountryIsUpdated s)
            {
                SetCitiesInViewForSelectedCountry(s.CountryCode);
            });

            // With no stored country, construction ends after filling the country list, so no
            // cities or location are shown yet.
            if (countryModel.SelectedCountryHolder == null)
                return;
			
            CountrySelected(countryModel.SelectedCountryHolder.wmo3);
            // Picks the first loaded city whose Country equals the held country's wmo3 code.
            SetSelectedLocation();
        }

        public void HideView(object s, EventArgs e)
        {
            _view.Hide();
        }

        public void SetParent(TabPage parent)
        {
            _view.Parent = parent;
        }

        /// <summary>
        /// Called by the Mainform/MainPresenter to redisplay all View Setup Values
        /// Most importantly: Set Country and Cities into View
        /// </summary>
        public void ShowView()
        {
            _view.Show();
			if (CountryModel.SelectedCountryHolder == null)
				return;
			RefreshSelectedCountryInView();
        }

        public void RefreshSelectedCountryInView()
        {
			if(CountryModel.SelectedCountryHolder == null)
				return;
			
            // Cities are loaded before BeginInvoke, so the posted delegate reads Cities, States
            // and SelectedLocationHolder already filled. BeginInvoke needs the view's window
            // handle to exist and returns before the view is updated.
            CityModel.GetCitiesFor(CountryModel.SelectedCountryHolder.wmo3);
            _view.BeginInvoke(new MethodInvoker(delegate
                                                    {
                                                        _view.SetSelectedCountry(
                                                            CountryModel.SelectedCountryHolder);
                                                        _view.SetCities(
                                                            CityModel.Cities);
                                                        _view.SetStates(
                                                            CityModel.States);
                                                        _view.
                                                            SetSelectedLocation(
                                                                CityModel.
                                                                    SelectedLocationHolder);
                                                    }));
        }

        private void SetSelectedLocation()
        {
            // do not update the city model directly
            ILocation loc =
                CityModel.Cities.Find(
                    delegate(ILocation l) { return l.Country == CountryModel.SelectedCountryHolder.wmo3; });
            // If no city belongs to the held country, the view's selection is left as it was.
            if (loc != null)
            {
                _view.SetSelectedLocation(loc);
            }
        }

        public void CountrySelected(Country selectedCountry)
        {
            CountryModel.SelectedCountryHolder = selectedCountry;

            SetCitiesInViewForSelectedCountry(CountryModel.SelectedCountryHolder.wmo3);
        }

        private void SetCitiesInViewForSelectedCountry(string iso3)
        {
            // Only string.Empty triggers the fallback to the selected location's country; a null
            // code passes through unchanged.
            if (iso3 == string.Empty)
                iso3 = CityModel.SelectedLocationHolder.Country;
            
            // The refresh that follows calls GetCitiesFor again, this time for
            // CountryModel.SelectedCountryHolder rather than for iso3.
            CityModel.GetCitiesFor(iso3, true);
            RefreshSelectedCountryInView();
        }

        public void PropagadeSelectedCity(Location location)
        {
            var selectedLocation = new LocationIsSelected();
            selectedLocation.Location = location;
            DomainEvents.Raise(selectedLocation);
        }

        public void ViewIsEntered()
        {
			_view.SetCountries(CountryModel.CountriesWithWeatherFiles);
            _view.SetSelectedCountry(CountryModel.SelectedCountryHolder);
        }

        public void AllowInterpolation(bool withInterpolation)
        {
                _view.ShowInterpolationButton(withInterpolation);
        }

        public void Delete(Location loc)
        {
            // DeleteLocation removes the file if present and, only for sources containing
            // "MeteoSyn", the database row; it logs and swallows its own errors.
            var wbvLocationModel = MeteoIoC.Resolve<WbvLocationModel>();
            wbvLocationModel.DeleteLocation(loc);
            var selectedLocation = new LocationIsSelected();
            // A null location tells listeners that nothing is selected any more.
            selectedLocation.Location = null;
            DomainEvents.Raise(selectedLocation);
        }

        public bool LocationFileExists(Location loc)
        {
            // File.Exists returns false for a null or empty path instead of throwing.
            return System.IO.File.Exists(loc.FileName);
        }
    }
}
