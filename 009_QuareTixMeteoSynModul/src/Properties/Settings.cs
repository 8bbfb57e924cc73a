using System.Configuration;
using System.Drawing;

namespace QuareTix.MeteoSynModul.Properties
{
    /// <summary>
    /// The program's settings: the colours GuiConfigurator gives the controls, and the addresses of
    /// the map page and the geo services (MeteoSyn.exe.config's applicationSettings).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings) Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>Base address of the map page; the language and the version are appended.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8084/map/")]
        public string MapUrl => (string) this["MapUrl"];

        /// <summary>Base address of the geo services (postal codes, cities, time zone, altitude, country).</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8084/geoservices")]
        public string GeoServices => (string) this["GeoServices"];

        [ApplicationScopedSetting]
        [DefaultSettingValue("240, 240, 240")]
        public Color BackColor => (Color) this["BackColor"];

        [ApplicationScopedSetting]
        [DefaultSettingValue("224, 224, 224")]
        public Color LightGrey => (Color) this["LightGrey"];

        [ApplicationScopedSetting]
        [DefaultSettingValue("0, 51, 102")]
        public Color DarkBlue => (Color) this["DarkBlue"];

        [ApplicationScopedSetting]
        [DefaultSettingValue("153, 187, 232")]
        public Color MiddleBlue => (Color) this["MiddleBlue"];

        [ApplicationScopedSetting]
        [DefaultSettingValue("221, 235, 247")]
        public Color LightBlue => (Color) this["LightBlue"];

        [ApplicationScopedSetting]
        [DefaultSettingValue("202, 213, 226")]
        public Color SelectionBlue => (Color) this["SelectionBlue"];

        [ApplicationScopedSetting]
        [DefaultSettingValue("0, 102, 204")]
        public Color ProgressbarColor => (Color) this["ProgressbarColor"];
    }
}
