/*
 * Reads and writes the program's settings, mostly in a shared ini file, MeteoSyn2.ini, in the
 * all-users application data folder, which each accessor reaches through a fresh IniFileHelper.
 * The database path, the new-data marker path and the per-key meteo folders are derived from ini
 * values, with folder fallbacks. The GUI culture comes from a command-line argument or from the
 * ini language value. Instance methods print progress to a console attached in the constructor,
 * and others register the COM interface or touch a registry key under the current user.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;


namespace QuareTix.MeteoSynModul
{
    public class ConfigurationHelper
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool AttachConsole(int dwProcessId);

        private const int ATTACH_PARENT_PROCESS = -1;
        /// <summary>
        /// Attaching to the parent's console lets the Console output below reach the console that
        /// launched the process; the return value is ignored, so a failed attach leaves Console
        /// output as it was.
        /// </summary>
        public ConfigurationHelper()
        {
            AttachConsole(ATTACH_PARENT_PROCESS);
        }

        /// <summary>
        /// Registry path under HKEY_CURRENT_USER, used only by TestTheApi.
        /// </summary>
        private const string RegPath = @"Software\GardazoDalreRel\MeteoSynModul";

        public static IniFileHelper GetIniFileHelper()
        {
            string path = GetAlsavexConfigPath();
            return new IniFileHelper(path);
        }




        /// <summary>
        /// Writes the exe path as "Pfad" into the calling program's section of the shared ini; the catch only covers exceptions, while a failed
        /// native write returns no error here.
        /// </summary>
        public void SetAppPath(string location)
        {
            IniFileHelper ifh = GetIniFileHelper();
            try
            {
                ifh.IniWriteValue("MeteoSyn.exe", "Pfad", location);
                WriteMessageToConsole(String.Format("setting exePath to {0}", location));
            }
            catch (Exception)
            {
                System.Console.WriteLine("please execute as admin");
            }
        }

        /// <summary>
        /// Puts the name "_new" in the directory part of GetDbPath's value; with the default
        /// "MeteoSyn" that directory part is empty, so the result is the relative name "_new".
        /// </summary>
        public static string GetNewIndicatorFilePath()
        {
            string dbPath = GetDbPath();
            return Path.Combine(Path.GetDirectoryName(dbPath), "_new");

        }

        /// <summary>
        /// Reads key dbPath of section [MeteoSyn] and returns "MeteoSyn" when the key or the ini
        /// file is missing.
        /// </summary>
        public static string GetDbPath()
        {
            string alsavexConfigPath = GetAlsavexConfigPath();
            var ifh = new IniFileHelper(alsavexConfigPath);
            string dbDirectory = ifh.ReadValue("MeteoSyn", "dbPath", "MeteoSyn");
            return dbDirectory;
        }


        /// <summary>
        /// Every ini accessor in this class builds its IniFileHelper on this path, so all users of
        /// the machine share one settings file.
        /// </summary>
        public static string GetAlsavexConfigPath()
        {
            string allUsersPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); //eq.,C:\ProgramData
            string fullPath = Path.Combine(allUsersPath, "MeteoSyn2.ini");
            return fullPath;
        }
        public static string GetGardazoPath()
        {
            string allUsersPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); //eq.,C:\ProgramData
            return Path.Combine(allUsersPath, "Gardazo DalreRel");
        }
        /// <summary>
        /// Appends "_userfiles" to GetMeteoPath's result; when that result is empty, this gives the
        /// relative name "_userfiles".
        /// </summary>
        public static string GetMeteoUserPath(string meteoKey)
        {
            return Path.Combine(GetMeteoPath(meteoKey), "_userfiles");

        }
        /// <summary>
        /// Looks up key WBV in the section named by meteoKey; if it is empty, falls back to a
        /// folder named meteoKey under GetGardazoPath, but only when that folder exists, and
        /// otherwise returns the empty string.
        /// </summary>
        public static string GetMeteoPath(string meteoKey)
        {
            var path = GetAlsavexConfigPath();
            var config = new IniFileHelper(path);
            string meteoPath = config.ReadValue(meteoKey, "WBV");

            if (meteoPath == string.Empty)
            {
                var fallback = Path.Combine(GetGardazoPath(), meteoKey);
                if(Directory.Exists(fallback))
                    meteoPath = fallback;
            }
            return meteoPath;
        }



        /// <summary>
        /// Writes key DBPath in section [MeteoSyn], the entry GetDbPath reads, since Windows ini
        /// keys match case-insensitively.
        /// </summary>
        public static void SetDbPath(string dbPath)
        {
            IniFileHelper ifh = GetIniFileHelper();
            ifh.IniWriteValue("MeteoSyn", "DBPath", dbPath);
        }
        /// <summary>
        /// Performs the same write as SetDbPath.
        /// </summary>
        public static void SetDbPath2(string dbPath)
        {
            IniFileHelper ifh = GetIniFileHelper();
            ifh.IniWriteValue("MeteoSyn", "DBPath", dbPath);
        }

        public void WriteMessageToConsole(string msg)
        {
            Console.WriteLine(msg);
        }

        /// <summary>
        /// Starts RegAsm from the .NET 2.0 framework folder with /codebase and the quoted exe path,
        /// which registers the assembly's COM types together with its file location; the tool is
        /// not awaited, so the printed True only means the process started.
        /// </summary>
        public void InstallComInterface(string exepath)
        {
            var process = new System.Diagnostics.Process();
            process.StartInfo.FileName = @"C:\WINDOWS\Microsoft.NET\Framework\v2.0.50727\RegAsm.exe";


            process.StartInfo.Arguments = string.Format("/codebase \"{0}\"", exepath);
            bool success = process.Start();
            WriteMessageToConsole(success.ToString());
        }

        public void TestTheApi()
        {
            WriteMessageToConsole("TestTheApi");
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(RegPath);

                // Copies the old SelectedCountry value to SelectedLocation, sets SelectedCountry
                // to "DEU" and prints the old value; if SelectedCountry is absent, SetValue
                // receives null and throws, and the catch prints that message.
                String value = (String)key.GetValue("SelectedCountry");
                key.SetValue("SelectedLocation", value);
                key.SetValue("SelectedCountry", "DEU");
                WriteMessageToConsole(value);
            }
            catch (Exception e)
            {
                WriteMessageToConsole(e.Message);
            }
        }

        /// <summary>
        /// Reports true unless the managed call throws; the result of the native write is not
        /// checked.
        /// </summary>
        public static bool WriteMeteoPath(string guess)
        {
            IniFileHelper ifh = GetIniFileHelper();
            try
            {
                ifh.IniWriteValue("Meteo", "Path", guess);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static CultureInfo CurrentUILanguage { get; set; }

        /// <summary>
        /// Path of db\meteosyn.sdf in the folder that holds the executing assembly.
        /// </summary>
        public static string GetFallBackDbPath()
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(path, @"db\meteosyn.sdf");
        }
        /// <summary>
        /// Reads Sprache from section [MeteoSyn.exe], or "en" when it is missing.
        /// </summary>
        public static string GetLang()
        {
            IniFileHelper ifh = GetIniFileHelper();
            return ifh.ReadValue("MeteoSyn.exe", "Sprache", "en");
        }
        /// <summary>
        /// Stores the culture in CurrentUILanguage as well as returning it; any failure to build
        /// it, including an unknown or null name from GetLanguageOption, falls back to English.
        /// </summary>
        public static CultureInfo GetGuiLanguage()
        {
            try
            {
                string lang = GetLanguageOption();
                CurrentUILanguage = new CultureInfo(lang);
            }
            catch (Exception)
            {
                CurrentUILanguage = new CultureInfo("en");
            }
            return CurrentUILanguage;
        }

        /// <summary>
        /// With the "lang" toggle on, takes 7 characters from the first "lang" in the command line,
        /// e.g. "lang=de" gives "de"; if "lang" is absent or too near the end, the ini value is used.
        /// </summary>
        public static string GetLanguageOption()
        {
            string lang = GetLang();
            int langIndex = Environment.CommandLine.IndexOf("lang");
            if (FeatureToggle.IsOn("lang") && langIndex >= 0 && langIndex + "lang".Length + 3 <= Environment.CommandLine.Length)
            {
                string pseudoArg = Environment.CommandLine.Substring(langIndex, "lang".Length+3);
                var args = pseudoArg.Split('=');
                // Only text of the form name=value with a single '=' is used; anything else falls
                // through to the ini value.
                if (args.Length == 2)
                {
                    lang = args[1];
                    return lang;
                }
            }
            
            // Three-letter ini codes are mapped to two-letter culture names, so "deu" gives "de";
            // the lookup is case-sensitive, and values of other lengths, such as "de", pass
            // through trimmed but otherwise unchanged.
            lang = lang.Trim();
            if (lang.Length == 3)
            {
                var codes = new Dictionary<string, string>
                                {
                                    {"ita", "it"},
                                    {"deu", "de"},
                                    {"fra", "fr"},
                                    {"spa", "es"},
                                    {"esp", "es"},
                                    {"eng", "en"},
                                    {"pol", "pl"}
                                    
                                };
                string test;
                codes.TryGetValue(lang, out test);
                lang = test;
            }
            return lang;
        }
    }
}
