using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    /// <summary>Reads a weather file into locations (ClimaConverter and its kinds).</summary>
    public interface IClimaConverter
    {
        bool ConvertFile(string file);
        string ConvertMessage { get; }
        List<LocationWithMonthlyValues> ConvertedLocations { get; }
        List<ClimateDataRow> Hours { get; }
    }

    /// <summary>Imports one kind of weather file (WBV, Meteonorm, DWD), as the import tab offers them.</summary>
    public interface IImportManager
    {
        string FileToConvert { get; set; }
        string Message { get; set; }
        string ExtensionFilter { get; }
        string DisplayText { get; }
        bool Convert();
    }

    /// <summary>Writes, copies and stores an imported location (LocationImporter).</summary>
    public interface ILocationImporter
    {
        string Wbv { get; }
        List<ClimateDataRow> Hours { get; }
        bool LocationIsInDatabase(Location loc);
        bool CallMeteonorm(LocationWithMonthlyValues loc);
        bool CreateWBV(ref Location loc, List<ClimateDataRow> hours);
        bool CompleteLocation(ref Location loc);
        bool FileIsInMeteoFolder(string file);
        bool ImportLocation(string file, Location location);
    }

    /// <summary>A link in the chain of monthly-file importers (MonthlyImportHandler).</summary>
    public interface IMonthlyImportHandler
    {
    }
}
