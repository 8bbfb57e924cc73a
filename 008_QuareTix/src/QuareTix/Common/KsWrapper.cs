/*
 * Wraps a native registration library loaded from a relative dll path, passing every string as a
 * StringBuilder buffer. Reading registration data and showing the dialog both first register the
 * configured domain with the locales folder next to this assembly, then hand over a three-letter
 * UI language. The serial number is cut out of the registration text with a regular expression.
 * IsRegistered and the module check call the library directly, without that setup.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Runtime.InteropServices;

namespace QuareTix.Common
{
    public class KsWrapper
    {
        private const string DLLNAME = @".\dll\ks.dll";
        private string domain;

        public KsWrapper(string domain)
        {
            this.domain = domain;
        }

        public StringBuilder GetLocaleDir()
        {
            // Uses the assembly's own location rather than the working directory, so the locales
            // folder is found wherever the process was started from.
            string dir = Path.GetDirectoryName(typeof(KsWrapper).Assembly.Location);
            return new StringBuilder(Path.Combine(dir, "locales"));
        }

        public string GetRegistrationData()
        {
            StringBuilder ksData = new StringBuilder(1000);

            /* Passing references to C-strings from .NET to unmanaged C code has to be done this way: */
            StringBuilder domain = new StringBuilder(this.domain);
            addDomain(domain, GetLocaleDir());
            setLang(GetThreeLetterIsoLanguage());
            getRegistrationData(out ksData);

            return ksData.ToString();
        }

        public string GetSerialNumber()
        {
            string input = GetRegistrationData();
            // Matches five arbitrary characters, then M, U or ID, then one or more digits; for
            // example "abcdeU42" inside longer text matches, and with no match the method returns
            // an empty string.
            Regex regex = new Regex(@"(.{5}([MU]|(ID))\d+)");
            System.Text.RegularExpressions.Match match = regex.Match(input);

            return match.ToString();
        }

        public StringBuilder GetThreeLetterIsoLanguage() {
            String lang = Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName;
            // A Swedish UI culture is sent as eng, while every other culture passes its own code
            // unchanged, e.g. deu for German.
            if(lang.Equals("swe", StringComparison.OrdinalIgnoreCase)) {
                lang = "eng";
            }
            return new StringBuilder(lang, 1000);
        }

        public void ShowDialog()
        {
            StringBuilder domain = new StringBuilder(this.domain);
            addDomain(domain, GetLocaleDir());
            dialog(GetThreeLetterIsoLanguage());
        }

        public bool IsRegistered()
        {
            /* Get the program's name */
            String s = Path.GetFileName(Environment.GetCommandLineArgs()[0]);
            // Only the executable's file name is sent, without its directory.
            StringBuilder program = new StringBuilder(s, 1000);

            return isRegistered(program);
        }

        [DllImport(DLLNAME)]
        private static extern void addDomain(StringBuilder domain, StringBuilder localeDir);

        [DllImport(DLLNAME)]
        private static extern bool isRegistered(StringBuilder program);

        [DllImport(DLLNAME, EntryPoint = "Registered_Modul")]
        public static extern bool isRegistered_Modul(int Modul);

        [DllImport(DLLNAME)]
        private static extern void getRegistrationData(out StringBuilder buf);

        [DllImport(DLLNAME)]
        private static extern void dialog(StringBuilder lang);

        [DllImport(DLLNAME)]
        private static extern void setLang(StringBuilder langId);
    }
}
