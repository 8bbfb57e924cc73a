/*
 * Pairs a fixed SystemType with an optional FinancialAnalysisType and builds a display name from
 * them, where a null analysis type means the project has no financial analysis.
 */
namespace QuareTix.PVexpress
{
    public class ProjectType
    {
        public ProjectType(SystemType s)
        {
            SystemType = s;
        }

        public SystemType SystemType { get; private set; }
        public FinancialAnalysisType FinancialAnalysisType { get; set; }

        public string DisplayName
        {
            get
            {
                // With an analysis the name reads like "system / analysis"; without one it is just
                // the system name.
                if ( WithFinancialAnalysis )
                    return SystemType.SystemName + " / " + FinancialAnalysisType.FinancialAnalysisName;
                
                return SystemType.SystemName;
            }
        }

        public bool WithFinancialAnalysis
        {
            get
            {
                return FinancialAnalysisType != null;
            }
        }
    }
}
