/*
 * Settings groups numbered from zero; UserData is 0, so it is the default.
 */
namespace QuareTix.PVexpress
{
    public enum SettingsGroup { UserData = 0, ProgramConfig, RegionConfig, Reset };
}
