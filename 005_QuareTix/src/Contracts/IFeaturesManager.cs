/*
 * Exposes read-only feature switches, such as multiple areas, photo plans, coverage ratio, CSV
 * export and several update options, plus a flagged module-count limit.
 */
using System.ServiceModel;

namespace QuareTix.Contracts
{
    public interface IFeaturesManager
    {
        bool MultipleAreas { get; }
        bool PhotoPlan { get; }
        bool CoverageRatio { get; }
        bool HasMaxModuleNumber { get; }
        int MaxModuleNumber { get; }
        bool CSVExport { get; }
        bool WithTariffUpdate { get; }
        bool WithBatterieUpdate { get; }
        bool WithBatterieInvUpdate { get; }
        bool WithGeneratorUpdate { get; }
        bool InverterFilterSMA { get; }
    }
}
