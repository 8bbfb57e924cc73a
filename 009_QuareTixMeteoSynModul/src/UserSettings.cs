/*
 * Stores per-user settings through .NET ApplicationSettingsBase, with each property reading and
 * writing the store under its own name and falling back to its declared default. UpgradeIfRequired
 * copies values from an earlier application version's settings while UpgradeRequired is still
 * true.
 */
using System.Configuration;

namespace QuareTix.MeteoSynModul
{
    public class UserSettings : ApplicationSettingsBase
    {
        [UserScopedSetting]
            [DefaultSettingValue("c:\\temp\\")]
        public string WBVPath
        {
            get
            {
                return ((string)(this["WBVPath"]));
            }
            set
            {
                this["WBVPath"] = value;
            }
        }

        [DefaultSettingValue("")]
        [UserScopedSetting]
        public string LastSelectedTab
        {
            get
            {
                return ((string)(this["LastSelectedTab"]));
            }
            set
            {
                this["LastSelectedTab"] = value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Country
        {
            get
            {
                return ((string)(this["Country"]));
            }
            set
            {
                this["Country"] = value;
            }
        }

        /// <summary>
        /// Defaults to true, so a new settings store, including one created after a version change,
        /// triggers exactly one upgrade.
        /// </summary>
        [DefaultSettingValue("true")]
        [UserScopedSetting]
        public bool UpgradeRequired
        {
            get { return ((bool) (this["UpgradeRequired"])); }
            set { this["UpgradeRequired"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("DEU")]
        public string LastSelectedCountry
        {
            get
            {
                return ((string)(this["LastSelectedCountry"]));
            }
            set
            {
                this["LastSelectedCountry"] = value;
            }
        }

        [DefaultSettingValue("hibernate.cfg.xml")]
        [UserScopedSetting]
        public string HibernatConfigFile
        {
            get { return ((string)(this["HibernatConfigFile"])); }
            set { this["HibernatConfigFile"] = value; }
        } 
    

        public  void UpgradeIfRequired()
        {
            // The flag is cleared and saved right after Upgrade, so later calls skip the upgrade
            // until a new store starts again at the default of true.
            if (this.UpgradeRequired)
            {
                this.Upgrade();
                this.UpgradeRequired = false;
                this.Save();
            }
        }

    }
}
