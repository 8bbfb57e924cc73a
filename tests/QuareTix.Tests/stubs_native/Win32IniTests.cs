using System.IO;
using QuareTix.MeteoSynModul;
using Xunit;

namespace QuareTix.Tests.StubsNative
{
    /// <summary>The kernel32 ini functions' stand-in (stubs/win32) through 009's IniFileHelper.</summary>
    public class Win32IniTests
    {
        [Fact]
        public void IniValueIsReadBackUnderAnyCaseOfItsKey()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            try
            {
                var ini = new IniFileHelper(file);
                ini.IniWriteValue("MeteoSyn", "DBPath", "/daten/Zürich");
                ini.IniWriteValue("MeteoSyn", "ExePath", "/opt/meteosyn");

                // ConfigurationHelper writes "DBPath" and reads "dbPath".
                Assert.Equal("/daten/Zürich", ini.ReadValue("MeteoSyn", "dbPath", "MeteoSyn"));
                Assert.Equal("/opt/meteosyn", ini.ReadValue("meteosyn", "ExePath"));
                Assert.Equal("MeteoSyn", ini.ReadValue("MeteoSyn", "Missing", "MeteoSyn"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
