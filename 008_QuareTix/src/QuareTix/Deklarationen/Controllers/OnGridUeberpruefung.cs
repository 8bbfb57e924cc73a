/*
 * Gathers plausibility findings for the project held in the ModelClass singleton into one list of
 * ErrorObj entries, each tagged as Fehler, Warnung or Information. CheckAll starts with the errors
 * already held by ValidationState and then appends what each private check finds. The consumption
 * check runs only when its SystemData flag is set, and the same holds for the feed-in tariff and
 * net-accounting checks. Last, it compares the site country with the country read from the meteo
 * file header. Each private check builds and returns a fresh list, and only CheckAll assigns the
 * field, replacing it on every call.
 */
using System;
using System.Collections.Generic;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.TelriLor;
using QuareTix.Common;
using QuareTix.Common.UI;
using QuareTix.Properties;
using View = QuareTix.PVexpress.ViewModels;
using Model = QuareTix.PVexpress.Model;
using QuareTix.PVexpress.ViewModels.Interfaces.Controls;
using QuareTix.Common.Controls;
using QuareTix.PVexpress.Controller;
using ProjectValidation;

namespace QuareTix.Deklarationen.Controllers
{
    /// <summary>
    /// This class checks the Ongrid-PVSOL for inconsistencies
    /// </summary>
    public class OnGridUeberpruefung
    {
        /// <summary>
        /// Holds the result of the latest CheckAll call; the private checks declare local lists of
        /// the same name that shadow this field.
        /// </summary>
        private List<ErrorObj> liError;

        /// <summary>
        /// returns a List of all found errors
        /// </summary>
        /// <returns>a List of all found errors</returns>
        public List<ErrorObj> CheckAll()
        {
            liError = new List<ErrorObj>();
            // Findings from ValidationState are added first, so they lead the returned list ahead
            // of the checks below.
            liError.AddRange(ValidationState.GetInstance().GetErrors());
            liError.AddRange(PruefeModulfelderBasic());
            if (ModelClass.Instance.SystemData.HasConsumption)
                liError.AddRange(PruefeVerbrauch(ModelClass.Instance.VerbrauchData));

            // A missing report only adds an Information entry, which is appended after the
            // module-area and consumption findings.
            if (!ModelClass.Instance.Result.ReportConfig.ReportAvailable)
                liError.Add(new ErrorObj(ErrorMessages.PraesentationNichtErzeugt, ErrorType.Information));

            // PVSOLEconomy checks:
            if (ModelClass.Instance.SystemData.WithPVSOLEconomy)
                liError.AddRange(PruefeDateienEinspeiseverguetung());            

            if (ModelClass.Instance.SystemData.WithUSEconomy)
                liError.AddRange(PruefeDateienNetAccounting());

            WbvHeaderReader meteoReader = new WbvHeaderReader(ModelClass.Instance.ProjectData.GetMeteoFile);

            // When the meteo header carries no country, the climate-data hint is skipped entirely
            // rather than counted as a mismatch.
            if (meteoReader.Country != null)
            {
                if (ModelClass.Instance.ProjectData.AnlagenStandort.Country.Value != meteoReader.Country)
                    liError.Add(new ErrorObj(ErrorMessages.BittePruefenSieKlimadaten, ErrorType.Information));
            }

            return liError;
        }

        /// <summary>
        /// Prüfen Verbrauchsdatei
        /// </summary>
        /// <param name="modelVerbrauch">Model der Verbrauchswerte</param>
        /// <returns>Fehlerobjekt</returns>
        private List<ErrorObj> PruefeVerbrauch(VerbrauchModel modelVerbrauch)
        {
            List<ErrorObj> liError = new List<ErrorObj>();
            // Only an annual value of exactly zero raises the warning; any other value passes this
            // check.
            if (modelVerbrauch.Verbrauch.Jahreswert == 0)
                liError.Add(new ErrorObj(ErrorMessages.KeinVerbrauch, ErrorType.Warnung));

            return liError;
        }

        /// <summary>
        /// Prüfen Modulfelder
        /// </summary>
        /// <returns>Fehlerobjekt</returns>
        private List<ErrorObj> PruefeModulfelderBasic()
        {
            List<ErrorObj> liError = new List<ErrorObj>();

            // Each module area can add up to four entries here: a roof warning, a Photo Plan
            // mismatch, a failed CheckData and a default-company hint.
            foreach (ModuleArea ca_Modulfeld in ModelClass.Instance.PVModule.Modulfelder)
            {
                if (ca_Modulfeld.IsRoof )
                    if (ca_Modulfeld.IsWarning )
                        liError.Add(new ErrorObj(String.Format(ErrorMessages.DachflaechePruefen, ca_Modulfeld.ModulflaechenName), ErrorType.Fehler));

                // The Photo Plan comparison uses ModulfeldSelected rather than the loop variable,
                // so for example three module areas with a mismatch yield three identical
                // Information entries.
                if (PhotoPlan.HasValidResultFile)
                    if (((PhotoPlan.NumberOfModules != ModelClass.Instance.PVModule.ModulfeldSelected.UsedModulAnzahl) || (PhotoPlan.ModulesTilt != ModelClass.Instance.PVModule.ModulfeldSelected.UsedModulneigung)))
                        liError.Add(new ErrorObj(ErrorMessages.PhotoplanNichtMehrKonsistent, ErrorType.Information));

                // A module area whose CheckData returns false is reported as Fehler with the
                // exponential-function message.
                if (!ca_Modulfeld.CheckData())
                    liError.Add(new ErrorObj(ErrorMessages.KeineExponentialFunktion, ErrorType.Fehler));

                //Hinweis, falls Modul zuletzt mit PVSOL bearbeitet wurde
               if (ca_Modulfeld.Modul.Company.ID == DBQuareTixDefaults.Company)
                   liError.Add(new ErrorObj(String.Format(ErrorMessages.ModulNichtBearbeitet, ca_Modulfeld.ModulflaechenName, ca_Modulfeld.Modul.Name), ErrorType.Information));

            }

            return liError;
        }
                
        /// <summary>
        /// Prüft die Ausgewählten Einspeisevergütungs- und Bezugstarife
        /// </summary>
        /// <returns>Liste der in diesem Modul aufgetretenen Fehler</returns>
        private List<ErrorObj> PruefeDateienEinspeiseverguetung()
        {           
            List<ErrorObj> liError = new List<ErrorObj>();

            if (ModelClass.Instance.ProjectData.AnlagenStandort.Country.Value != ModelClass.Instance.ProductionTariffModel.CountryIso)
                liError.Add(new ErrorObj(ErrorMessages.BittePruefenSieDenEinspeisetarif, ErrorType.Information));

            // The demand tariff country only matters when consumption is modelled, which repeats
            // the HasConsumption guard used in CheckAll.
            if (ModelClass.Instance.SystemData.HasConsumption && ModelClass.Instance.ProjectData.AnlagenStandort.Country.Value != ModelClass.Instance.DemandTariffModel.CountryIso)
                liError.Add(new ErrorObj(ErrorMessages.BittePruefenSieDenBezugstarif, ErrorType.Information));

            DateTime inbetriebnahmeDatum = ModelClass.Instance.ProjectData.InbetriebnahmeDatum.Value;

            // CompareTo below zero means the commissioning date lies strictly before the tariff's
            // ValidFrom; an equal date passes without a hint.
            if (inbetriebnahmeDatum.CompareTo(ModelClass.Instance.ProductionTariffModel.ValidFrom) < 0)
                liError.Add(new ErrorObj(ErrorMessages.BittePruefenSieInbetriebnahme, ErrorType.Information));

            return liError;
        }

        /// <summary>
        /// Prüft die Anlage auf Plausibilität
        /// </summary>
        /// <returns>Liste der in diesem Modul aufgetretenen Fehler</returns>
        private List<ErrorObj> PruefeDateienNetAccounting()
        {
            List<ErrorObj> liError = new List<ErrorObj>();
            // Caches the singleton in a local variable so the ZIP-code lookup below reads from one
            // instance.
            ModelClass msd = ModelClass.Instance;

            // Whether the ZIP code is accepted is decided by EconomyNAModel; a rejected code adds
            // an Information entry.
            if (!msd.EconomyNAModel.IsZipCodeOk(msd.ProjectData.AnlagenStandort.ZIPCode.Value))
                liError.Add(new ErrorObj(Resources.RS_keine_gültige_Postleitzahl, ErrorType.Information));


            return liError;
        }
    }
}
