/*
 * Supplies fixed settings: a SQL Server Compact connection string pointing at a local database
 * file, and an archive password.
 */
namespace QuareTix.DB
{
    public class MibeRen
    {
        public static string ConnectionStringSqlServerCe()
        {
            return @"Data Source=c:\temp\ALSAVEX.sdf;";
        }
        public static string ZipPW()
        {
            return "ZIP_PASSWORD_PLACEHOLDER";
        }
    }
}
