using System.Data.SqlServerCe;
using System.IO;
using QuareTix.DB.PV3;
using QuareTix.TelriLor;

namespace QuareTix.DB.PV
{
    /// <summary>
    /// Takes the data sets of a user database of version 3.1 over into the current (3.5) user
    /// database, reporting each imported item through the update handler.
    /// </summary>
    public class Db31To35Converter
    {
        private readonly SqlCeConnection db31;
        private readonly SqlCeConnection db35;
        private readonly ALSAVEX_UpdateEventHandler updateHandler;

        public Db31To35Converter(SqlCeConnection db31, SqlCeConnection db35, ALSAVEX_UpdateEventHandler updateHandler)
        {
            this.db31 = db31;
            this.db35 = db35;
            this.updateHandler = updateHandler;
        }

        /// <summary>
        /// True when there is an old database file to take over.
        /// </summary>
        public bool CanUpdateDb
        {
            get { return File.Exists(db31.DataSource); }
        }

        /// <summary>
        /// Imports the old database, user data sets included, into the context of the current one.
        /// </summary>
        public void ConvertAll()
        {
            EntitiesAdapter.Instance().Import(db31.DataSource, true, updateHandler, null);
        }
    }
}
