/*
 * Database contract that reports its version and dates, and imports data from a named file.
 */
using System;
using QuareTix.DB;

namespace QuareTix.TelriLor
{
    public delegate void ALSAVEX_UpdateEventHandler(object sender, ALSAVEX_UpdateEventArgs ve);

    public interface IVESDataBase
    {
        string GetDBVersion();
        DateTime GetNewestEntry();
        DateTime GetLastUpdateDate();
        /// <summary>
        /// Import takes a handler for ALSAVEX_UpdateEventArgs notifications and a version checker,
        /// and returns a bool.
        /// </summary>
        bool Import(string FileName, bool includeUserDS, ALSAVEX_UpdateEventHandler alsavex_UpdateEventHandler,
            IDBVersionChecker iDBVersionChecker);
        bool ImportOnlyUserDS(string FileName, ref string errorString);
    }
}
