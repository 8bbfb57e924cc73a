/*
 * Contract for the results presenter: a results tree, report settings, and start methods that take
 * a native window handle.
 */
using System.Collections.Generic;

namespace QuareTix.PVexpress.Deklarationen
{
    public interface IResultsPresenter
    {
        List<ResultsGroup> ResultsTree { get; }
        void ReportSettings();

        void StartPresenter(System.IntPtr handle);

        void StartReport(System.IntPtr handle);
    }
}
