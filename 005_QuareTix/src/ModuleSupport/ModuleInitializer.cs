/*
 * Declares an empty Initialize method and an empty static constructor, both marked NoInlining so
 * the JIT keeps them as separate methods.
 */
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace ModuleSupport
{
    internal class ModuleInitializer
    {
        static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ModuleInitializer() { }
    }
}
