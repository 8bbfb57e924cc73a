/*
 * Contains only empty hooks, and NoInlining on each one keeps every call a real call. Calling
 * Initialize runs the static constructor, which does nothing.
 */
using System.Runtime.CompilerServices;
namespace QuareTix.ViewModels.Runtime { 
internal class ModuleInitializer
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void Initialize () { }
    private static bool initialized;
 [MethodImpl(MethodImplOptions.NoInlining)]
    public ModuleInitializer() {
    }
 [MethodImpl(MethodImplOptions.NoInlining)]
    static ModuleInitializer () {}
}
}
