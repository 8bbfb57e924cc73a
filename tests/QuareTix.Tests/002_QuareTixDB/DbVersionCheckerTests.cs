/*
 * Checks DbVersionChecker against the shipped database and against a file that is not a database.
 */
using System.IO;
using QuareTix.DB.PV;
using Xunit;

namespace QuareTix.Tests.DB
{
    public class DbVersionCheckerTests
    {
        [Fact]
        public void The_shipped_database_has_the_version_the_program_starts_with_and_no_other()
        {
            // On the same file, only the configured version 3.5 is accepted and 3.1 is rejected.
            Assert.True(new DbVersionChecker { Version = 3.5 }.DbHasAllowedVersion(ProductDatabase.ShippedFile));
            Assert.False(new DbVersionChecker { Version = 3.1 }.DbHasAllowedVersion(ProductDatabase.ShippedFile));
        }

        [Fact]
        public void A_file_that_is_no_database_has_no_allowed_version()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "no database");
            try
            {
                // An unreadable file yields false rather than an exception.
                Assert.False(new DbVersionChecker { Version = 3.5 }.DbHasAllowedVersion(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
