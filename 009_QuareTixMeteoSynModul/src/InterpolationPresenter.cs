/*
 * Drives the view for picking a location on a map and building a Wbv file for it. City and
 * postal-code searches run on background workers that store their results in fields. Completion
 * handlers on the UI thread then read those fields to set map markers, and SelectedLocation later
 * matches them by ID. CreateWbv fills in altitude and time zone from the geo service in the
 * background and hands the location to the resolved IWbvCreator. It imports the file and reads its
 * header back into _newLocation, then selects that country, announces it and closes the parent
 * form. Progress is shown on a splash form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using Settings = QuareTix.MeteoSynModul.Properties.Settings;
using Resources = QuareTix.MeteoSynModul.Properties.Resources;

namespace QuareTix.MeteoSynModul
{
    public class InterpolationPresenter : LocationPresenterBase, IPresenter
    {
        public static ILog log = LogManager.GetLogger(typeof(InterpolationPresenter));
        /// <summary>
        /// Set by the background Wbv step on failure, and read and reset by NoErrorOcurred.
        /// </summary>
        private bool _errorOccurred;
        private readonly IMapApi _mapApi;
        private readonly InterpolationView _view;
        private readonly SplashForm _splash = new SplashForm();
        /// <summary>
        /// Filled by either search and used by SelectedLocation to find the clicked marker by ID.
        /// </summary>
        private IList<ILocation> _foundLocations;
        /// <summary>
        /// Written on the background thread and read in WbvCreated after the worker completes.
        /// </summary>
        private Location _newLocation;
        private ILocation _postalCodeSearchResult;
        private CreateView _parent;
        private WebHelper webHelper;
        private Country _country;

        public InterpolationPresenter(InterpolationView view, IMapApi mapApi, ICountryModel countryModel, ICitiesModel citiesModel, IMeteoSynApi meteoSynApi)
            : base(countryModel, citiesModel, meteoSynApi)
        {
            _mapApi = mapApi;
            _view = view;
            _view.AttachPresenter(this);
            webHelper = MeteoIoC.Resolve<WebHelper>();
            // The UI language is inserted into the map address. For "de", the address is MapUrl
            // followed by "de/new/".
            string mapUri = String.Format("{0}{1}{2}", Settings.Default.MapUrl, Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "/new/");
            _view.SetBrowserUri(mapUri);
            _view.SetCountries(countryModel.AllCountries);
        }

        public CultureInfo CultureInfo { get; set; }

        public string Lang { get; set; }
       
        #region CreateWbv
        public void CreateWbv(ILocation loc)
        {
            DomainEvents.Raise(new Notice { Message = string.Empty});

            // English is the fallback when no culture was set before the first call.
            if(CultureInfo == null) { CultureInfo = new CultureInfo("en");}
            log.Debug(CultureInfo);

            var worker = new BackgroundWorker();
            _splash.TopMost = true;
            _splash.Show();
            // The culture is passed in so the worker thread can apply it and report progress with
            // the same localized resource strings as the UI.
            worker.DoWork += (s, e) => CreateWbvInBackground(worker, loc, CultureInfo);
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += ProgressChanged;
            worker.RunWorkerCompleted += WbvCreated;
            worker.RunWorkerAsync();
        }

        private void CreateWbvInBackground(BackgroundWorker backgroundWorker, ILocation loc, CultureInfo culture)
        {
            log.Debug("create wbv in background");
            try {
                // A failure to switch the culture is only logged, and creation continues.
                Thread.CurrentThread.CurrentUICulture = culture;      
            }
            catch(Exception e) {
                log.Debug(e);
            }
            log.Debug(culture);
            // A thread name can be assigned only once, so reused pool threads keep their first
            // name.
            if (Thread.CurrentThread.Name == null) Thread.CurrentThread.Name = "CreateWbvInBackground";
            log.Debug(Thread.CurrentThread.Name);
            
            backgroundWorker.ReportProgress(20, Resources.InterpolationPresenter_CreateWbvInBackground_Calling_Webservice);
            var geo = new GeoWebServices();
            loc.Alt = geo.GetAltitudeFor(loc.Lat, loc.Lon);
            log.Debug("altitude = "+loc.Alt);
            // Any value below -450 is replaced by 100. This includes the -999 failure value from
            // GetAltitudeFor.
            if (loc.Alt < -450) 
            {
                log.Error(loc.Alt+" for Lat :"+loc.Lat+ " Lon :"+loc.Lon);
                loc.Alt = 100;
            }

            // A failed time-zone lookup returns -999; CreateWbv then takes the zone from the
            // longitude.
            loc.TZone = geo.GetTimeZoneFor(loc.Lat, loc.Lon);
            log.Debug("timezone="+loc.TZone);
            // A two-letter country code is converted to three letters before creation. A null
            // Country throws here, outside the try, and reaches WbvCreated as e.Error.
            if(loc.Country.Length == 2)
            {
                loc.Country = CountryModel.Iso2ToIso3(loc.Country);
            }
            log.Debug(loc.Country);
            backgroundWorker.ReportProgress(60, Resources.InterpolationPresenter_CreateWbvInBackground_Creating_WBV);
            try
            {
                log.Debug("resolve wbvreator");
                var converter = MeteoIoC.Resolve<IWbvCreator>();
                var fileName = converter.CreateWbv(loc);
                // An empty file name is turned into an exception so it takes the same failure path
                // as the other errors below.
                if (string.IsNullOrEmpty(fileName)) throw new Exception();
                var mover = new WbvLocationModel();
                backgroundWorker.ReportProgress(80, Resources.InterpolationPresenter_CreateWbvInBackground_Moving_WBV);
                mover.ImportWbv(fileName);
                var wbvHeaderReader = new QuareTix.Common.WbvHeaderReader();
                var header = wbvHeaderReader.GetHeader(fileName);
                // The new location comes from the header of the imported file, not from loc.
                _newLocation = WbvLocationMapper.WbvToLocation(header);
                _newLocation.FileName = fileName;
                CountryModel.SetSelectedCountryHolder(loc.Country);
            }
            catch (Exception e)
            {
                _errorOccurred = true;
                log.Error("CreateWbvInBackground failed", e);
                DomainEvents.Raise(new Notice { Message = Resources.InterpolationPresenter_CreateWbvInBackground_Klimadaten_konnten_nicht_erzeugt_werden_ });
            }
        }

        /// <summary>
        /// Runs after the worker ends. Failures are reported either through e.Error, for exceptions
        /// that escaped, or through _errorOccurred, for those caught inside.
        /// </summary>
        private void WbvCreated(object sender, RunWorkerCompletedEventArgs e)
        {
            _splash.Visible = false;
            if (e.Error != null)
            {
                log.Error("CreateWbvInBackground failed", e.Error);
                DomainEvents.Raise(new Notice { Message = Resources.InterpolationPresenter_CreateWbvInBackground_Klimadaten_konnten_nicht_erzeugt_werden_ });
            }
            // NoErrorOcurred is evaluated first, so the flag is reset after every run even when
            // e.Error is set.
            if (NoErrorOcurred() && e.Error == null && _newLocation != null)
            {
                // SetSelectedCountry takes this three-letter code and derives the two-letter one
                // from it.
                string iso3 = _newLocation.Country;
                SetSelectedCountry(iso3);
                DomainEvents.Raise(new CountryIsUpdated { CountryCode = CityModel.SelectedLocationHolder.Country });
                _view.CreateCompleted();
                _view.Visible = false;
                CloseParent();
            }
        }

        /// <summary>
        /// Returns whether no failure was flagged and clears the flag, so a single failure blocks
        /// only one completion.
        /// </summary>
        private bool NoErrorOcurred()
        {
            bool noError = !_errorOccurred;
            _errorOccurred = false;
            return noError;
        }

        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var state = e.UserState as string;
            _splash.ProgressChanged(e.ProgressPercentage, state);
        }

        #endregion

        #region Methods Called By View
        public void SetParent(TabPage parent)
        {
            _view.Parent = parent;
        }

        public void SetParent(CreateView parent)
        {
            _parent = parent;
            _view.Parent = parent;
        }

        /// <summary>
        /// Clears old messages and reloads the map, then updates the online or offline state before
        /// the view is configured and shown.
        /// </summary>
        public void ShowView()
        {
            _view.ClearMessageContainer();

            _view.RefreshMapBrowser();
            AreWeOnline();
            _view.ConfigGui();
            _view.Visible = true;
        }

        /// <summary>
        /// Switches the view between online and offline mode according to whether the map server
        /// can be reached, and returns that result.
        /// </summary>
        private bool AreWeOnline() {
            if (!webHelper.MapServerIsReachable()) {
                _view.SetOffLine();
                return false;
            }
            _view.SetOnline();
            return true;
        }

        public void CloseParent()
        {
            _parent.Close();
        }

        public void HideView(object s, EventArgs e)
        {
        }
        
        /// <summary>
        /// Uses _country as set by one of the SetSelectedCountry, SetToContryHolder or
        /// CountrySelected(Country) methods. Its three-letter code selects the country in the view,
        /// and its two-letter code sets the map bounds.
        /// </summary>
        public void CountrySelected()
        {
            if (_country != null)
            {
                _view.SetSelectedCountry(_country.wmo3);
                SetBoundingForSelectedCountry();
            }
        }

        private void SetBoundingForSelectedCountry()
        {
            Bounding bounding = CountryModel.GetBounding(_country.wmo2);
            _mapApi.SetBounds(bounding);
        }

        public ICollection<Country> GetListOfCountries()
        {
            return CountryModel.AllCountries;
        }

        /// <summary>
        /// A search runs only when online and when the text has at least two characters. "8" is
        /// ignored, "80" is searched, and the busy image is hidden on the early returns.
        /// </summary>
        public void PostalCodeSearch(Country country, string text)
        {
            DomainEvents.Raise(new Notice { Message = "" });
            _mapApi.RemoveAllMarker();
            if (!AreWeOnline())
            {
                _view.HideBusyImage();
                return;
            }
            if (text.Length <= 1)
            {
                _view.HideBusyImage();
                return;
            }

            var searchThread = new BackgroundWorker();
            // The worker stores its result in _postalCodeSearchResult, which SearchSuccess reads
            // after completion.
            searchThread.DoWork += (s, e) => SearchLocation(country, text);
            searchThread.RunWorkerCompleted += SearchSuccess;
            searchThread.RunWorkerAsync();
        }

        private void SearchSuccess(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                log.Error("SearchLocation failed", e.Error);
            }
            if (e.Error == null && _postalCodeSearchResult != null)
            {
                // A fresh ID lets SelectedLocation match the marker later. The single hit replaces
                // any earlier list of found locations.
                _postalCodeSearchResult.ID = Guid.NewGuid();
                _foundLocations = new List<ILocation> { _postalCodeSearchResult };
                // Marker updates are blocked while the new marker is set, then released together.
                _mapApi
                    .RemoveAllMarker()
                    .BlockUpdate()
                    .SetMarkerFor(_foundLocations)
                    .UnBlockUpdate();
                _view.SetPostalCodeSearchResult(_foundLocations);
            }
            else
            {
                DomainEvents.Raise(new Notice { Message = Resources.RS_ZipNotFound });
            }
            _view.HideBusyImage();
        }

        private void SearchLocation(Country country, string text)
        {
            _mapApi.RemoveAllMarker();
            if (Thread.CurrentThread.Name == null) Thread.CurrentThread.Name = "SearchLocation";
            var searcher = new PostalCodeSearch();
            // The search uses the country's two-letter code.
            _postalCodeSearchResult = searcher.SearchLocationFor(country.wmo2, text);
        }

        /// <summary>
        /// Same gating as PostalCodeSearch: online, and at least two characters of text.
        /// </summary>
        public void CitySearch(Country country, string text)
        {
            DomainEvents.Raise(new Notice { Message = ""});
            _mapApi.RemoveAllMarker();
            if (!AreWeOnline())
            {
                _view.HideBusyImage();
                return;
            }
            if (text.Length <= 1)
            {
                _view.HideBusyImage();
                return;
            }

            var searchThread = new BackgroundWorker();
            searchThread.DoWork += (s, e) => SearchCity(country, text);
            searchThread.RunWorkerCompleted += CitysearchSuccess;
            searchThread.RunWorkerAsync();
        }

        private void CitysearchSuccess(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only a non-empty result list sets markers and centers the map; otherwise a
            // nothing-found notice is raised.
            if (e.Error == null && _foundLocations != null && _foundLocations.Count > 0)
            {
                _mapApi.RemoveAllMarker()
                    .SetMarkerFor(_foundLocations)
                    .CenterMap();
                _view.SearchSuccess();
            }
            else
            {
                DomainEvents.Raise(new Notice { Message = Resources.RS_NothingFound });
            }
            _view.HideBusyImage();
        }

        private void SearchCity(Country country, string text)
        {
            if (Thread.CurrentThread.Name == null) Thread.CurrentThread.Name = "SearchCity";
            var searcher = new CitySearcher();
            _foundLocations = searcher.SearchLocationFor(country.wmo2, text);
        }

        /// <summary>
        /// The ID arrives without braces, and the braces are added before parsing as a GUID. Every
        /// location with a matching ID is applied, converting its two-letter country to three
        /// letters.
        /// </summary>
        public void SelectedLocation(string id)
        {
            foreach (ILocation l in _foundLocations)
            {
                if (l.ID.Equals(new Guid("{" + id + "}"))) 
                {
                    SetSelectedCountry(CountryModel.Iso2ToIso3(l.Country));
                    _view.SetLocation(l);
                }
            }
        }

        /// <summary>
        /// Builds a Country from the three-letter code alone and derives its two-letter code from
        /// the model.
        /// </summary>
        private void SetSelectedCountry(string country)
        {
            Country c = new Country { wmo3 = country };
            c.wmo2 = CountryModel.Iso3ToIso2(c.wmo3);
            _country = c;
        }
        /// <summary>
        /// A null country is ignored. Unlike the parameterless overload, this one updates only the
        /// map bounds, not the view's selection.
        /// </summary>
        public void CountrySelected(Country country)
        {
            if (country == null) return;
            _country = country;
            Bounding bounding = CountryModel.GetBounding(_country.wmo2);
            _mapApi.SetBounds(bounding);
        }

        /// <summary>
        /// The JSON from the map supplies at least Lat and Lon. The service's country code replaces
        /// loc.Country only when it is non-empty, and lookup errors are logged without stopping the
        /// update.
        /// </summary>
        public void NewMapLocation(string newloc)
        {
            var loc = JsonConvert.DeserializeObject<Location>(newloc);
            try
            {
                var geowebService = new GeoWebServices();
                var country = geowebService.GetCountryCode(loc.Lat, loc.Lon);
                if(country != string.Empty)
                {
                    loc.Country = CountryModel.Iso2ToIso3(country);
                }
            } catch(Exception e) {
                log.Info("getcountry code failed",e);
            }
            // Each map pick gets a new ID.
            loc.ID = Guid.NewGuid();
            _view.SetLocation(loc);
            _view.SetSelectedCountry(loc.Country);
        }

        public void SetToContryHolder()
        {
            // Copies the country shared through the model, for example the one stored after a Wbv
            // file was created.
            _country = CountryModel.SelectedCountryHolder;
        }

        public void SetTextInPopup(string text)
        {
            _mapApi.SetTextInPopup(text);
        }
        #endregion

        public void ShowDataInput()
        {
        }
    }
}
