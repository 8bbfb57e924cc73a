using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    /// <summary>The stations of the selected country and the location picked among them (CitiesModel).</summary>
    public interface ICitiesModel
    {
        List<ILocation> Cities { get; set; }
        List<string> States { get; set; }
        ILocation SelectedLocationHolder { get; set; }
        bool SelectedLocationsIsChanged { get; set; }
        List<ILocation> GetCitiesFor(string country);
        List<ILocation> GetCitiesFor(string country, bool force);
        ILocation GetCity(string country, string city);
        void Refresh();
    }

    /// <summary>The countries, their bounding boxes and the selected country (CountryModel).</summary>
    public interface ICountryModel
    {
        Country SelectedCountryHolder { get; set; }
        List<Country> AllCountries { get; set; }
        List<Country> CountriesWithWeatherFiles { get; set; }
        Bounding GetBounding(string iso2);
        Bounding GetBoundingForSelectedCountry();
        string Iso2ToIso3(string iso2);
        string Iso3ToIso2(string iso3);
        void SetSelectedCountryHolder(string selectedCountry);
    }

    /// <summary>The hand-over to the calling program: the selected location and country (MeteoSynApi).</summary>
    public interface IMeteoSynApi
    {
        void WriteSelectedLocation(ILocation location);
        string GetSelectedLocation();
        string GetSelectedCountry();
        void SetSelectedCountry(ILocation location);
        void SetLastSelectionOk();
        void SetLastSelectionFalse();
    }

    /// <summary>Script commands to the map page (MapApi); each returns itself for chaining.</summary>
    public interface IMapApi
    {
        IMapApi MapUpdateIsNotPossibleFor(int sec);
        bool CheckIfMapUpdateIsPossible();
        IMapApi RemoveAllMarker();
        IMapApi AddMarker();
        IMapApi BlockUpdate();
        IMapApi UnBlockUpdate();
        IMapApi AddSpecialMarker();
        IMapApi CenterMap();
        IMapApi SetCity(ILocation city);
        IMapApi SetMarkerFor(IList<ILocation> cities);
        IMapApi SetBounds(Bounding box);
        IMapApi SetTextInPopup(string text);
    }

    /// <summary>Writes a weather file for a location (WbvCreator) and returns its path, "" when none was written.</summary>
    public interface IWbvCreator
    {
        string CreateWbv(ILocation loc);
    }

    /// <summary>Hourly weather of a year from the Meteonorm wrapper (MeteoSynRepository).</summary>
    public interface IMeteoSynRepository
    {
        MeteonormHours GetHourlyClimateData(ILocation location);
        MeteonormHours GetHourlyClimateDataForMeasuredData(LocationWithMonthlyValues location);
        double CalcTZone(ILocation location);
    }

    /// <summary>Weather data made by the Meteonorm wrapper (MeteonormData).</summary>
    public interface IMeteonormData
    {
    }

    /// <summary>A year of hours made by the Meteonorm wrapper (MeteonormHours).</summary>
    public interface IMeteonormHours
    {
    }
}
