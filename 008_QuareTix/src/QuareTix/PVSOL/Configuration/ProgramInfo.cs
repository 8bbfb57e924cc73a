/*
 * Holds the program's identity and configuration as static properties: one shared copy per
 * process, mostly set from outside and read back unchanged. A few members derive values from that
 * state: version and display strings, a folder path under DocumentsRootDir, a name made of
 * ProductName, Major and Minor, and a check of whether a project file's program id may be loaded.
 * Derived members read other properties at call time, so ProductName, Major, Minor, ReleaseName,
 * DocumentsRootDir and ProgrammId must be assigned before those members are used. The
 * compatibility check fills its lookup table on first use.
 */
namespace QuareTix.PVSOL.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using QuareTix.Common;
    using QuareTix.Properties;

    public static class ProgramInfo
    {
        /// <summary>Folder of the user's projects under the user directory.</summary>
        public const string PROJEKTE_DIR = "Projekte";

        /// <summary>
        /// Each backing field is static, so every caller sees the same value. Until assigned,
        /// strings and arrays are null, numbers are 0, flags are false and the Guid fields are
        /// Guid.Empty.
        /// </summary>
        private static bool _buyNowButtonVisible;
        private static CompanyInfo _companyInfo1;
        private static CompanyInfo _companyInfo2;
        private static bool _companyLogoVisible;
        private static string _companyName;
        private static bool _copyRightInSplashVisible;
        private static double _dbVersion;
        private static string _documentsRootDir;
        private static string[] _extensionPaths;
        private static double _fileVersion;
        private static string _major;
        private static string _minor;
        private static string _programMetDirectory;
        private static string _programName;
        private static string _releaseName;
        private static string _programmId;
        private static string _programmServerUpdateName;
        private static Guid _prototypeBat;
        private static Guid _prototypeBatInv;
        private static Guid _prototypeGenerator;
        private static Guid _prototypeInv;
        private static Guid _prototypePvModule;
        private static int _splashStartY;

        /// <summary>
        /// Creates a new Icon on each read, taken from the file at ApplicationPath, so callers that
        /// keep the result own it.
        /// </summary>
        public static Icon ApplicationIcon
        {
            get
            {
                Icon icon = Icon.ExtractAssociatedIcon(ApplicationPath);
                return icon;
            }
        }

        public static bool BuyNowButtonVisible
        {
            get
            {
                return _buyNowButtonVisible;
            }
            set
            {
                _buyNowButtonVisible = value;
            }
        }

        public static CompanyInfo CompanyInfo1
        {
            get
            {
                return _companyInfo1;
            }
            set
            {
                _companyInfo1 = value;
            }
        }

        public static CompanyInfo CompanyInfo2
        {
            get
            {
                return _companyInfo2;
            }
            set
            {
                _companyInfo2 = value;
            }
        }

        public static bool CompanyLogoVisible
        {
            get
            {
                return _companyLogoVisible;
            }
            set
            {
                _companyLogoVisible = value;
            }
        }

        public static string CompanyName
        {
            get
            {
                return _companyName;
            }
            set
            {
                _companyName = value;
            }
        }

        public static bool CopyRightInSplashVisible
        {
            get
            {
                return _copyRightInSplashVisible;
            }
            set
            {
                _copyRightInSplashVisible = value;
            }
        }

        public static double DbVersion
        {
            get
            {
                return _dbVersion;
            }
            set
            {
                _dbVersion = value;
            }
        }

        public static string DocumentsRootDir
        {
            get
            {
                return _documentsRootDir;
            }
            set
            {
                _documentsRootDir = value;
            }
        }

        /// <summary>
        /// Returns a fixed address rather than a stored value. ProgrammNameVersionRelease passes it
        /// to KsModel.
        /// </summary>
        public static string DomainPv
        {
            get
            {
                return "http://www.update-server.example/xml/update.php";
            }
        }

        /// <summary>
        /// Hands out the stored array itself, so changing its elements changes what every other
        /// reader sees.
        /// </summary>
        public static string[] ExtensionPaths
        {
            get
            {
                return _extensionPaths;
            }
            set
            {
                _extensionPaths = value;
            }
        }

        public static double FileVersion
        {
            get
            {
                return _fileVersion;
            }
            set
            {
                _fileVersion = value;
            }
        }

        public static string Major
        {
            get
            {
                return _major;
            }
            set
            {
                _major = value;
            }
        }

        public static string Minor
        {
            get
            {
                return _minor;
            }
            set
            {
                _minor = value;
            }
        }

        /// <summary>
        /// Reads and writes _programName, the value that MutexName and ProgrammNameVersionRelease
        /// build on.
        /// </summary>
        public static string ProductName
        {
            get
            {
                return _programName;
            }
            set
            {
                _programName = value;
            }
        }
        public static string MeteoData
        {
            get
            {
                return _programMetDirectory;
            }
            set
            {
                _programMetDirectory = value;
            }
        }

        public static string ProgramNameLong
        {
            get
            {
                // Builds the resource key by appending the trimmed Application setting to
                // "ProductNameLong"; an Application value of " X " gives the key
                // "ProductNameLongX". A resource with that key must exist, because GetObject
                // returns null for a missing key and ToString on null throws.
                return Resources.ResourceManager.GetObject("ProductNameLong" + Settings.Default.Application.Trim()).ToString();
            }
        }
        public static string ReleaseName
        {
            get
            {
                return _releaseName;
            }
            set
            {
                _releaseName = value;
            }
        }

        public static string ProgrammId
        {
            get
            {
                return _programmId;
            }
            set
            {
                _programmId = value;
            }
        }

        public static string ProgrammMajorAndMinor
        {
            get
            {
                // Joins the root folder and the version with a backslash. With DocumentsRootDir
                // "Root", Major "5" and Minor "05", the result is "Root\5.05".
                string str = string.Format("{0}\\{1}.{2}", DocumentsRootDir, Major, Minor);
                return str;
            }
        }

        public static string ProgrammNameVersionRelease
        {
            get
            {
                // Starts from ProductName, a space and GetVersionString, for example "Name 5.05
                // R1".
                string text1 = ProductName + " " + GetVersionString();
                // A new KsModel is built from DomainPv on every read, so the registration state is
                // checked again each time this property is used.
                KsModel model = new KsModel(DomainPv);
                // Only an unregistered result adds the demo-version resource text, joined with a
                // space, as in "Name 5.05 R1 " followed by that text.
                if (model.IsRegistered == false)
                {
                    text1 = string.Format("{0} {1}", text1, Resources.RS_Demoversion);
                }
                return text1;
            }
        }

        public static string ProgrammServerUpdateName
        {
            get
            {
                return _programmServerUpdateName;
            }
            set
            {
                _programmServerUpdateName = value;
            }
        }

        public static string ProgrammVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string MutexName
        {
            get
            {
                // Removes every occurrence of the literal text from ProductName, then appends
                // Major and Minor with no separator. ProductName "Name", Major "5" and Minor "05"
                // give "Name505". ProductName must not be null, or Replace throws.
                string str = string.Format("{0}{1}{2}", new object[] { ProductName.Replace("PV-Software", string.Empty), Major, Minor });
                return str;
            }
        }

        public static Guid PrototypeBat
        {
            get
            {
                return _prototypeBat;
            }
            set
            {
                _prototypeBat = value;
            }
        }

        public static Guid PrototypeBatInv
        {
            get
            {
                return _prototypeBatInv;
            }
            set
            {
                _prototypeBatInv = value;
            }
        }

        public static Guid PrototypeGenerator
        {
            get
            {
                return _prototypeGenerator;
            }
            set
            {
                _prototypeGenerator = value;
            }
        }

        public static Guid PrototypeInv
        {
            get
            {
                return _prototypeInv;
            }
            set
            {
                _prototypeInv = value;
            }
        }

        public static Guid PrototypePvModule
        {
            get
            {
                return _prototypePvModule;
            }
            set
            {
                _prototypePvModule = value;
            }
        }

        public static int SplashStartY
        {
            get
            {
                return _splashStartY;
            }
            set
            {
                _splashStartY = value;
            }
        }

        private static string ApplicationPath
        {
            get
            {
                // The file path of the assembly that contains ProgramInfo, which is the file
                // ApplicationIcon reads its icon from.
                string location = Assembly.GetAssembly(typeof(ProgramInfo)).Location;
                return location;
            }
        }

        private static string GetVersionString()
        {
            // string.Format writes a null argument as an empty string. With ReleaseName unset,
            // Major "5" and Minor "05" give "5.05 " with a trailing space.
            string str = string.Format("{0}.{1} {2}", Major, Minor, ReleaseName);
            return str;
        }

        /// <summary>
        /// Maps a project file's program id to the program id it counts as. It stays null until the
        /// first call to CanLoadProjectFile builds it.
        /// </summary>
        private static Dictionary<string, string> CompatibleVersions
        {
            get;
            set;
        }

        /// <summary>
        /// Returns true when the given id is this program's own ProgrammId, or when the lookup maps
        /// that id to ProgrammId. Any other id returns false. ProgrammId must be set, and
        /// programmId must not be null, because the dictionary lookup throws on a null key.
        /// </summary>
        public static bool CanLoadProjectFile(string programmId)
        {
            // Fills the table on first use, so callers need no separate setup step.
            if (CompatibleVersions == null)
            {
                Initializ();
            }

            bool canLoad = false;
            string compatibleId = string.Empty;
            // For an id that is not in the table, TryGetValue sets compatibleId to null, and
            // Equals(null) then returns false. The result then rests only on a direct match.
            CompatibleVersions.TryGetValue(programmId, out compatibleId);
            // Example: if ProgrammId equals the value stored under a key, passing that key returns
            // true. Passing the stored value itself also returns true, through the direct
            // comparison.
            if (ProgrammId.Equals(programmId) || ProgrammId.Equals(compatibleId))
            {
                canLoad = true;
            }
            return canLoad;
        }

        private static void Initializ()
        {
            Dictionary<string, string> compatibleVersions = new Dictionary<string, string>();
            // The table holds a single entry, so only one other id is accepted besides a direct
            // match. Add further pairs here to allow more files.
            compatibleVersions.Add("5.02.xxxx.PVSOL.PVNET", "5.05.xxxx.PVSOL.PVNET");
            CompatibleVersions = compatibleVersions;
        }

        #region CompanyInfo

        /// <summary>
        /// A plain holder for a company's contact and address details, one per CompanyInfo1 and
        /// CompanyInfo2. Every member only stores and returns its value, and unset members stay
        /// null.
        /// </summary>
        public class CompanyInfo
        {
            private string _address1;
            private string _address2;
            private string _address3;
            private string _company;
            private string _email;
            private string _fax;
            private string _internet;
            private string _phone;

            public string Address1
            {
                get
                {
                    return _address1;
                }
                set
                {
                    _address1 = value;
                }
            }

            public string Address2
            {
                get
                {
                    return _address2;
                }
                set
                {
                    _address2 = value;
                }
            }

            public string Address3
            {
                get
                {
                    return _address3;
                }
                set
                {
                    _address3 = value;
                }
            }

            public string Company
            {
                get
                {
                    return _company;
                }
                set
                {
                    _company = value;
                }
            }

            public string Email
            {
                get
                {
                    return _email;
                }
                set
                {
                    _email = value;
                }
            }

            public string Fax
            {
                get
                {
                    return _fax;
                }
                set
                {
                    _fax = value;
                }
            }

            public string Internet
            {
                get
                {
                    return _internet;
                }
                set
                {
                    _internet = value;
                }
            }

            public string Phone
            {
                get
                {
                    return _phone;
                }
                set
                {
                    _phone = value;
                }
            }
        }
        #endregion
    }
}
