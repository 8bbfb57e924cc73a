using System.Collections.Generic;

namespace QuareTix.TelriLor
{
    /// <summary>
    /// Describes the possibilities of a class to report about its status.
    /// </summary>
    public interface IStatusReporter
    {
        /// <summary>
        /// Status rows grouped under a string key, one list per key.
        /// </summary>
        Dictionary<string, List<IRow>> StatusContent { get; }
    }
}
