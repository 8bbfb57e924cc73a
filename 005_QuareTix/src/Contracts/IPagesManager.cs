/*
 * Lists PV and economy system names, flags financial analysis, and reports whether to show a
 * welcome page, returning its name.
 */
using System.Collections.Generic;

namespace QuareTix.Contracts
{
    public interface IPagesManager
    {
        List<string> PvSystems { get; }
        List<string> EconomySystems { get; }
        bool FinancialAnalysis { get; }
        bool ShowWelcomePage(out string pageName);
    }
}
