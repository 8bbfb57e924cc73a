/*
 * Backs an address form. It holds the Adresse being edited, exposes countries from a
 * CountriesPresenter and address layouts keyed by country code, and fills a layout's placeholders
 * from an address. Zipcodesearch queries the GeoNames postal code service through a progress
 * dialog. From the first hit it returns the place name as the city and either an admin code or an
 * admin name as the state. Service errors are caught, and the user is told through message boxes.
 */
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Properties;
using QuareTix.WebServices.GeoNames;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

namespace QuareTix.Source.Deklarationen
{
    public class AnschriftPresenter : IAnschriftPresenter
    {
        private readonly AdressFormate adressFormate;
        private readonly CountriesPresenter countriesPresenter;
        private Adresse data;

        public AnschriftPresenter(Adresse adresse)
        {
            Data = adresse;
            countriesPresenter = new CountriesPresenter();
            adressFormate = new AdressFormate();
            // The format table is filled once here; GetAdressFormat and everything built on it
            // read from it.
            AdressFormatListe.Load();
        }

        public AdressFormate AdressFormatListe
        {
            get
            {
                return this.adressFormate;
            }
        }

        public List<ICountry> Countries
        {
            get
            {
                return countriesPresenter.Countries;
            }
        }

        public Adresse Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        public string GetAdressFormat(string countryCode)
        {
            string addressFormat = AdressFormatListe[countryCode];
            return addressFormat;
        }

        public List<ICountry> GetTranslatedCountries()
        {
            return countriesPresenter.GetTranslatedCountries();
        }

        public string WriteAddressText(Adresse adresse, string countryName, string countryCode)
        {
            string adressFormat = GetAdressFormat(countryCode);

            // Both %BUNDESLAND% and %STAAT% take the State value. Which of the two tokens a format
            // uses decides, in Zipcodesearch, whether a code or a name is stored there.
            string addressText = adressFormat.Replace("%STRASSE%", adresse.RoadAndNumber.Value);
            addressText = addressText.Replace("%ORT%", adresse.City.Value);
            addressText = addressText.Replace("%BUNDESLAND%", adresse.State.Value);
            addressText = addressText.Replace("%STAAT%", adresse.State.Value);
            addressText = addressText.Replace("%LAND%", countryName);
            addressText = addressText.Replace("%PLZ%", adresse.ZIPCode.Value);
            // Windows line breaks become HTML breaks. Example: the format "%STRASSE%\r\n%PLZ%
            // %ORT%" with road "Main St 1", ZIP "12345" and city "Town" yields "Main St
            // 1<br/>12345 Town".
            addressText = addressText.Replace("\r\n", "<br/>");
            return addressText;
        }

        public void Zipcodesearch(string zip, string isoCode2, string isoCode, out string state, out string city)
        {
            // The out values are cleared first, so they stay empty on every failure path.
            state = string.Empty;
            city = string.Empty;
            GeoPostalCodeSearchCriteria testCriteria = new GeoPostalCodeSearchCriteria()
            {
                PostalCode = zip,
                Country = isoCode2,
            };

            object result = null;
            try
            {
                result = BackgroundProcess(SearchPostalCodes, testCriteria, Resources.RS_Abfrage_bei_GeoNames);
            }
            catch (Exception ex)
            {
                // Every exception is swallowed, and result then stays null. Only exception types
                // in the System.ServiceModel namespace show the check-internet message, and the
                // no-result message below follows it.
                if (ex.GetType().Namespace == typeof(System.ServiceModel.EndpointNotFoundException).Namespace)
                    MessageBox.Show(Resources.RS_InternetPruefen);
            }
            // An empty zip counts as no result, even when the service returned codes.
            if (result != null && (result as GeoPostalCodeListResponse).PostalCodes != null && (result as GeoPostalCodeListResponse).PostalCodes.Count > 0 && !zip.IsEmpty())
            {
                city = (result as GeoPostalCodeListResponse).PostalCodes[0].PlaceName;

                if (!string.IsNullOrEmpty(isoCode))
                {
                    // Formats containing %STAAT% get the short AdminCode1; other formats get the
                    // full AdminName1. The format is looked up by isoCode, while the search itself
                    // used isoCode2.
                    state = GetAdressFormat(isoCode).Contains("%STAAT%") ? (result as GeoPostalCodeListResponse).PostalCodes[0].AdminCode1 : (result as GeoPostalCodeListResponse).PostalCodes[0].AdminName1;
                }
            }
            else
            {
                MessageBox.Show(Resources.RS_KeinErgebnisBeiPLZSuche);
            }
        }

        /// <summary>
        /// This is the work handed to the progress presenter; a new client is created for each
        /// call.
        /// </summary>
        private object SearchPostalCodes(object parameter)
        {
            GeoNamesClient client = new GeoNamesClient();
            var criteria = parameter as GeoPostalCodeSearchCriteria;
            return client.SearchPostalCodes(criteria);
        }

        /// <summary>
        /// Output is read right after Activate returns, so this code depends on Activate having
        /// finished the background work by then.
        /// </summary>
        private object BackgroundProcess(QuareTix.CPR_WebService.BackgroundProcess backgroundProcess, object input, string text)
        {
            var dialog = new QuareTix.CPR_WebService.ProgressView(text);
            var progressPresenter = new QuareTix.CPR_WebService.ProgressPresenter(dialog);
            progressPresenter.BackgroundProcess = backgroundProcess;
            progressPresenter.Input = input;
            progressPresenter.Activate();
            return progressPresenter.Output;
        }
    }
}
