/*
 * Connects the map tab's view and map API to the shared country and city models. Country changes
 * come in through CountryIsUpdated events. Changes to the view are queued with BeginInvoke,
 * because some calls arrive on worker threads. Map changes are chained calls on IMapApi, and many
 * of them start with RemoveAllMarker. A postal-code search runs on a BackgroundWorker:
 * SearchLocation stores its hit in _postalCodeSearchResult, and SearchSuccess reads it back on
 * completion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuareTix.MeteoSynModul.Properties;
using log4net;
using Newtonsoft.Json;

namespace QuareTix.MeteoSynModul
{
    public class MapPresenter : LocationPresenterBase, IPresenter
    {
        private readonly MapView _view;
        private readonly IMapApi _mapApi;
        /// <summary>
        /// Written by SearchLocation on the worker thread and read only in SearchSuccess after that
        /// worker completes.
        /// </summary>
        private ILocation _postalCodeSearchResult;

        public MapPresenter(MapView view, IMapApi mapApi, ICountryModel countryModel, ICitiesModel citiesModel, IMeteoSynApi meteoSynApi) : base(countryModel, citiesModel, meteoSynApi)
        {
            _view = view;
            _mapApi = mapApi;
            _view.AttachPresenter(this);
            _view.SetCountries(countryModel.CountriesWithWeatherFiles);

            // Subscribes for the presenter's lifetime. Importers raise this event with an empty
            // code after a database rebuild or with "DEU" after a file import, often from a worker
            // thread.
            DomainEvents.Register<CountryIsUpdated>(s => SetCitiesInViewForSelectedCountry(s.CountryCode));
        }

        public void SetSelectedLocationInView()
        {
            if (CityModel.SelectedLocationHolder == null)
            {
                return;
            }
            // BeginInvoke queues the update on the view's thread, so this method is safe to reach
            // from the background import event path.
            _view.BeginInvoke(new MethodInvoker(() =>
                                                _view.SetSelectedLocation(CityModel.SelectedLocationHolder)));
            _mapApi
                .RemoveAllMarker()
                .SetCity(CityModel.SelectedLocationHolder)
                .AddSpecialMarker()
                .CenterMap();
        }

        public void HideView(object s, EventArgs e)
        {
            _view.Hide();
        }

        public void SetParent(TabPage parent)
        {
            _view.Parent = parent;
        }

        public void ShowView()
        {
            var webHelper = MeteoIoC.Resolve<WebHelper>();
            if (!webHelper.MapServerIsReachable())
            {
                _view.SetOffLine();
            } else
            {
                _view.SetOnline();
            }
            
            _view.Show();
            if (CountryModel.SelectedCountryHolder == null)
            {
                return;
            }
            SetCitiesInViewForSelectedCountry(CountryModel.SelectedCountryHolder.wmo3);
        }

        private void SetCitiesInViewForSelectedCountry(string iso3)
        {
            // An empty code, as sent after a database rebuild, falls back to the selected
            // location's country, so a selected location must exist in that case.
            if (iso3 == string.Empty)
            {
                iso3 = CityModel.SelectedLocationHolder.Country;
            }

            CityModel.GetCitiesFor(iso3);
            // An empty city list leaves whatever the view already shows.
            if (CityModel.Cities.Count > 0)
            {
                var cities = CityModel.Cities;
                _view.BeginInvoke(new MethodInvoker(() => _view.SetCities(cities)));
            }

            // Order matters: the country and city lists are refreshed, then the selected location
            // is marked, and finally the map bounds are set for the country.
            SetSelectedCountryInView();
            SetSelectedLocationInView();
            SetBoundingForSelectedCountry();
        }

        public void CountrySelected(string selectedCountry)
        {
            base.CountrySelected(selectedCountry);
            SetSelectedCountryInView();
        }

        public void SetSelectedCountryInView()
        {
            if (CountryModel.SelectedCountryHolder == null)
            {
                return;
            }
            // The cities are loaded before the callback is queued. The lambda reads
            // CityModel.Cities and States when it runs, not when it is queued.
            CityModel.GetCitiesFor(CountryModel.SelectedCountryHolder.wmo3);

            _view.BeginInvoke(new MethodInvoker(() =>
                                                    {
                                                        _view.SetSelectedCountry(CountryModel.SelectedCountryHolder);
                                                        _view.SetCities(CityModel.Cities);
                                                        _view.SetStates(CityModel.States);
                                                        SetBoundingForSelectedCountry();
                                                    }));
        }

        public void SetBoundingForSelectedCountry()
        {
            if (CountryModel.SelectedCountryHolder == null)
            {
                return;
            }
            // RemoveAllMarker runs before SetBounds, so calling this after
            // SetSelectedLocationInView clears the location marker it placed.
            Bounding bounding = CountryModel.GetBoundingForSelectedCountry();
            _mapApi
                .RemoveAllMarker()
                .SetBounds(bounding);
        }

        public List<ILocation> GetCitiesInBorder(Border border)
        {
            return new CitiesInBorder(CityModel.Cities, border);
        }

        public void InitMap(ILocation city)
        {
            _mapApi
                .SetCity(city)
                .CenterMap();
        }

        /// <summary>
        /// The marker changes are bracketed by BlockUpdate and UnBlockUpdate, and the marker is
        /// added after centring on the city.
        /// </summary>
        public void MarkCity(ILocation city)
        {
            _mapApi
                .RemoveAllMarker()
                .BlockUpdate()
                .SetCity(city)
                .CenterMap()
                .AddSpecialMarker()
                .UnBlockUpdate();
        }

        public List<ILocation> MarkNearestCities(Location loc)
        {
            var nearestCities = new NearestCities();
            List<ILocation> nearest = nearestCities.GetNearest(CityModel.Cities, loc);
            SetMarkersFromList(nearest);
            return nearest;
        }

        /// <summary>
        /// The notice is cleared first. Text of length 0 or 1 (e.g. "8") starts no search and only
        /// hides the busy image, while "80" starts one.
        /// </summary>
        public void PostalCodeSearch(Country country, string text)
        {
            DomainEvents.Raise(new Notice { Message = "" });
            if (text.Length > 1)
            {
                var bw = new BackgroundWorker();
                bw.DoWork += (s, e) => SearchLocation(country, text);
                bw.RunWorkerCompleted += SearchSuccess;
                bw.RunWorkerAsync();
            } else
            {
                _view.HideBusyImage();
            }
        }

        private void SearchSuccess(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a failed search only the busy image is hidden; no not-found notice is raised.
            if (e.Error != null)
            {
                _view.HideBusyImage();
                return;
            }
            ShowSearchResults(_postalCodeSearchResult);
            _view.SearchSuccess();
        }

        private void SearchLocation(Country country, string text)
        {
            var postalCodeSearch = new PostalCodeSearch();
            _postalCodeSearchResult = postalCodeSearch.SearchLocationFor(country.wmo2, text);
        }

        /// <summary>
        /// A null result raises the zip-not-found notice. Otherwise the hit is wrapped with its
        /// nearest known cities, broadcast on the message bus, followed by a not-busy message, and
        /// the view lists those nearest cities.
        /// </summary>
        public void ShowSearchResults(ILocation loc)
        {
            if (loc == null)
            {
                DomainEvents.Raise(new Notice { Message = Resources.RS_ZipNotFound });
                _view.HideBusyImage();
                return;
            }
            var appLocation = new MapApiLocation(loc);
            var nearestCities = new NearestCities();
            List<ILocation> nearest = nearestCities.GetNearest(CityModel.Cities, loc);
            appLocation.nearest = nearest;
            MessageBus<MapApiLocation>.Instance.SendMessage(null, appLocation);
            MessageBus<NotBusyMessage>.Instance.SendMessage(this, new NotBusyMessage());
            _view.SetCities(nearest);
        }

        public void SetActualBorders(string jsBborder)
        {
            // Throttles map updates. A call is dropped while updates are blocked; otherwise
            // updates are blocked with the argument 5 before the cities inside the JSON border are
            // marked.
            if (!_mapApi.CheckIfMapUpdateIsPossible())
            {
                return;
            }
            _mapApi.MapUpdateIsNotPossibleFor(5);

            var border = JsonConvert.DeserializeObject<Border>(jsBborder);
            IList<ILocation> cities = GetCitiesInBorder(border);
            MarkCitiesInMap(cities);
        }

        public void MarkCitiesInMap(IList<ILocation> cities)
        {
            // An empty result keeps the existing markers rather than clearing the map.
            if (cities.Count <= 0)
            {
                return;
            }
            _mapApi
                .RemoveAllMarker()
                .BlockUpdate()
                .SetMarkerFor(cities)
                .CenterMap()
                .UnBlockUpdate();
        }

        public void SetMarkersFromList(IList<ILocation> nearestCities)
        {
            _mapApi
                .RemoveAllMarker()
                .BlockUpdate();
            // The counter is incremented before the test, so only the first 99 locations get
            // markers: the 100th has i == 100 and is skipped, and later ones are still iterated
            // but ignored.
            int i = 0;
            foreach (var location in nearestCities)
            {
                i++;
                if (i < 100)
                {
                    _mapApi.SetCity(location).BlockUpdate().AddSpecialMarker();
                }
            }
            _mapApi.UnBlockUpdate();
        }

        public void SetSelectedCity(Location location)
        {
            var selectedLocation = new LocationIsSelected();
            selectedLocation.Location = location;
            DomainEvents.Raise(selectedLocation);
            MarkCity(location);
            CityModel.SelectedLocationHolder = location;
        }

        /// <summary>
        /// Every entry in Cities must be a Location or the cast throws. The id is wrapped in braces
        /// to form a GUID string, so an id that is not a valid GUID makes the Guid constructor
        /// throw. The loop does not stop at a match.
        /// </summary>
        public void GetCity(string id)
        {
            foreach (var location in CityModel.Cities)
            {
                var loc = (Location)location;
                var guid = loc.ID;
                if (guid.Equals(new Guid("{" + id + "}")))
                {
                    var selectedLocation = new LocationIsSelected();
                    selectedLocation.Location = loc;
                    DomainEvents.Raise(selectedLocation);
                    CityModel.SelectedLocationHolder = loc;
                }
            }
        }

        public void ViewIsEntered()
        {
            _view.SetCountries(CountryModel.CountriesWithWeatherFiles);
        }

        public void AllowInterpolation(bool withInterpolation)
        {
            _view.ShowInterpolationButton(withInterpolation);
        }
    }
}
