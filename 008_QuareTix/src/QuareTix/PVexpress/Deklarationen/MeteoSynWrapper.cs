/*
 * Runs the external MeteoSyn program so the user can pick a weather location, then finds the
 * database file it selected. All settings pass through MeteoSyn2.ini in the common application
 * data folder, where the section named after the executable file name holds its install path,
 * language and database choice. The constructor writes the UI language there, and
 * ConfigureWithInterpolation adds command-line options. GetSelectedLocation then starts the
 * program, waits for it to close and reads back the chosen file, leaving a message in
 * LastErrorMessage whenever it returns null.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using QuareTix.Common;
using QuareTix.Properties;

namespace QuareTix.PVexpress.Deklarationen {
	public class MeteoSynWrapper {
		private readonly string _iniFilePath;
		private string _Optionen = "";
		private string _LastErrorMessage;
		private string _exePath;
		private string _databasePath;

		public MeteoSynWrapper(string oldWbv, bool fullMeteoSyn) {
			var meteoSynFileName = fullMeteoSyn ? "MeteoSyneInt.exe" : "MeteoSyn.exe";
			_exePath = meteoSynFileName;
            
			// This fallback database path is returned when the INI does not flag a file of its
			// own.
			_databasePath = oldWbv;

			_iniFilePath = MeteoSynIniFilePath();

			_Optionen = "";
			UseCurrentLanguage();
		}

		public string LastErrorMessage { get => _LastErrorMessage; set => _LastErrorMessage = value; }

		private string MeteoSynIniFilePath() {
			var myDocumentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			var iniFilePath = System.IO.Path.Combine(myDocumentsFolder, "MeteoSyn2.ini");
			return iniFilePath;
		}

		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(
		string section, string key,
		string val, string filePath);

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(
		string section, string key, string defVal,
		StringBuilder retVal, int size, string filePath);

		private void WriteIni(string section, string key, string val) {
			WritePrivateProfileString(section, key, val, _iniFilePath);
		}

		/// <summary>
		/// Returns at most 254 characters, and an empty string when the key or the file is missing.
		/// </summary>
		private string ReadIni(string section, string key) {
			StringBuilder retVal = new StringBuilder(255);
			var t = GetPrivateProfileString(section, key, string.Empty, retVal, 255, _iniFilePath);
			var a = retVal.ToString();
			return a;
		}

		public string GetVersionInfo() {
			var meteoSynPath = ReadIni(_exePath, "Pfad");
			try {
				var fileVersionInfo = FileVersionInfo.GetVersionInfo(meteoSynPath);
				return fileVersionInfo.ProductVersion;
			}
			catch {
				return string.Empty;
			}
		}

		public string LastWriteTime() {
			var meteoSynPath = ReadIni(_exePath, "Pfad");
			try {
				var LastWriteTime = File.GetLastWriteTime(meteoSynPath);
				return LastWriteTime.ToString();
			}
			catch {
				return string.Empty;
			}
		}

		public string Name => Path.GetFileName(ReadIni(_exePath, "Pfad"));

		public string GetSelectedLocation() {
			var wbvFilePath = ReadIni("Pfade", "DatenBasis");

			if (_iniFilePath.IsEmpty()) {
				_LastErrorMessage = Resources.RS_BitteInstallierenSieDieKlimadaten;
				return null;
			}

			var meteoSynPath = ReadIni(_exePath, "Pfad");
			if (meteoSynPath.IsEmpty()) {
				_LastErrorMessage = Resources.RS_BitteInstallierenSieDasMeteoSynModul;
				return null;
			}

			var info = GetProcessStartInfo(meteoSynPath);
			if (File.Exists(info.FileName) == false) {
				_LastErrorMessage = Resources.RS_BitteInstallierenSieDasMeteoSynModul;
				return null;
			}

			// Blocks until the user closes MeteoSyn, because its choice is only in the INI after
			// that.
			using (var process = Process.Start(info))
				process.WaitForExit();

			var selectedDatabaseFileName = GetDatabaseFileName();
			if (File.Exists(selectedDatabaseFileName) == false) {
				_LastErrorMessage = Resources.RS_BitteAktualisierenSieDieMeteoSynModulDatenbank;
				return null;
			}

			return selectedDatabaseFileName;
		}

		private ProcessStartInfo GetProcessStartInfo(string meteoSynPath) {
			return new ProcessStartInfo(meteoSynPath, _Optionen) {
				WorkingDirectory = Path.GetDirectoryName(meteoSynPath)
			};
		}

		private string GetDatabaseFileName() {
			var section = _exePath;
			// Only the value "1" makes the INI's WBVDatei entry win, and any other value or none
			// keeps the constructor's path.
			if (ReadIni(section, "WBVDateiOption") != "1") {
				return _databasePath;
			}

			return ReadIni(section, "WBVDatei");
		}

		public MeteoSynWrapper ConfigureWithInterpolation() {
			// Options accumulate, so this must be called before GetSelectedLocation, and calling
			// it twice repeats the switch.
			_Optionen += " /PLZ_dezimal=false";
			return this;
		}

		public MeteoSynWrapper UseCurrentLanguage() {
			var lang = Thread.CurrentThread.CurrentUICulture;
			// For a de-DE UI culture this writes Sprache=de.
			WriteIni(_exePath, "Sprache", lang.TwoLetterISOLanguageName);
			return this;
		}
	}
}
