/*
 * Reads and writes values in one Windows ini file, whose path is fixed at construction, through
 * the Win32 profile-string functions; the class holds only the path, so each call works directly
 * on the file.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace QuareTix.MeteoSynModul
{
    public class IniFileHelper
    {
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section,
                                                           string key,
                                                           string def,
                                                           StringBuilder retVal,
                                                           int size,
                                                           string filePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section,
                                                              string key,
                                                              string val,
                                                              string filePath);
        readonly string path;

        public IniFileHelper(string iniPath)
        {
            path = iniPath;
        }

        /// <summary>
        /// A missing key, section or file yields the default, here an empty string; the
        /// 255-character buffer cuts longer values short.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            var temp = new StringBuilder(255);
            GetPrivateProfileString(section, key, string.Empty, temp, 255, path);
            return temp.ToString();
        }
        /// <summary>
        /// Same as the overload above, but GetPrivateProfileString copies the caller's default into
        /// the buffer when the key is missing.
        /// </summary>
        public string ReadValue(string section, string key, string def)
        {
            var temp = new StringBuilder(255);
            GetPrivateProfileString(section, key, def, temp, 255, path);
            return temp.ToString();
        }
        /// <summary>
        /// The native return value is discarded, so a failed write goes unreported; the write
        /// creates a missing file, section or key.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, path);
        }
    }
}
