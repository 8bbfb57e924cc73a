/*
 * Returns the executing assembly's version as text in the four-part major.minor.build.revision
 * form.
 */
using System.Reflection;

namespace QuareTix.MeteoSynModul
{
    public class Info
    {
        public static string GetVersionString()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            var myAssemblyName = myAssembly.GetName();
            var version = myAssemblyName.Version;
            return version.ToString();
        }
    }
}
