// Stand-ins for the obfuscator's string tables of this assembly (the tables themselves are
// missing): every id gives the fixed token "S" + id. Nothing is decoded here.
namespace QuareTix.DB
{
    internal static class StringTable
    {
        internal static string Get(int id)
        {
            return "S" + id;
        }
    }
}

namespace u1U4fuKRyx4YpbmSMR
{
    internal static class lxFXOGd8noVP3DEs2s
    {
        internal static string XX3i2reduM(int id)
        {
            return "S" + id;
        }
    }
}

namespace iUDuurgRQUuf7k8at8
{
    internal static class r85IAtN3YQOxeWno8Y
    {
        /// <summary>The obfuscator's start-up hook: nothing to set up here.</summary>
        internal static void cSaJDpZz2l3KV()
        {
        }
    }
}
