/*
 * Keeps feature switches as one space-separated string; IsOn matches a name case-insensitively as
 * a substring of that string or of the process command line.
 */
using System;

namespace QuareTix.MeteoSynModul
{
    public class FeatureToggle
    {
        public static string Toggles;
        public static void SetOn(string toggle)
        {
            Toggles += " " + toggle;
        }

        public static void SetOff(string toggle)
        {
            Toggles = (Toggles ?? "").Replace(toggle, "");
        }

        public static bool IsOn(string toggle)
        {
            var helper = (Toggles + Environment.CommandLine).ToLower();
            return helper.Contains(toggle.ToLower());
        }
    }
}
