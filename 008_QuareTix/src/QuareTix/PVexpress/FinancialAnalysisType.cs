using System;
using System.Linq.Expressions;
using QuareTix.Properties;
using QuareTix.GarroTix;

namespace QuareTix.PVexpress
{
    /// <summary>
    /// Describes one financial analysis variant: a fixed ID, the main page it belongs to, and a
    /// name resolved from resources on every read so it follows the current UI language.
    /// </summary>
    public class FinancialAnalysisType
    {
        private readonly string _id;
        public MainPagesEnum Page { get; set; }

        /// <summary>
        /// The resource key for retrieving the financial analysis name.
        /// </summary>
        public Expression<Func<Resources, object>> FinancialAnalysisNameResource { private get; set; }

        /// <summary>
        /// Gets the localized financial analysis name.
        /// </summary>
        public string FinancialAnalysisName
        {
            get { return ResourceHelper.GetString(FinancialAnalysisNameResource); }
        }

        public string ID
        {
            get { return _id; }
        }

        /// <summary>
        /// The ID is set once here and has no setter afterwards.
        /// </summary>
        public FinancialAnalysisType(string id)
        {
            this._id = id;
        }
    }
}
