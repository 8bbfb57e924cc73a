using System;
using System.Data.SqlServerCe;
using System.Globalization;

namespace QuareTix.DB.PV
{
    /// <summary>
    /// Reads the version row (DBVersion: Version and MinorVersion, e.g. 3 and 5 for 3.5) of a
    /// database file and compares it with Version. A file that cannot be read as a product
    /// database has no allowed version.
    /// </summary>
    public class DbVersionChecker : IDBVersionChecker
    {
        public double Version { get; set; }

        public bool DbHasAllowedVersion(string fileName)
        {
            try
            {
                using (var connection = new SqlCeConnection(string.Format(@"Data Source=""{0}""", fileName)))
                using (var command = new SqlCeCommand("SELECT Version, MinorVersion FROM DBVersion", connection))
                {
                    connection.Open();
                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return false;
                        double version = double.Parse(reader.GetInt32(0) + "." + reader.GetInt32(1), CultureInfo.InvariantCulture);
                        return version == Version;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
