/*
 * Fills each static delegate field of a type, found by a token index, with a delegate bound to a
 * method resolved from that field's own metadata token.
 */
using System;
using System.Reflection;

namespace SimulationRuntime
{
    internal class DelegateResolver
    {
		internal static Module ManifestModule;

		internal static void InitializeDelegates(int typeToken)
		{
			// The constant offsets turn the index and each field token into tokens that
			// ResolveType and ResolveMethod accept.
			Type type = DelegateResolver.ManifestModule.ResolveType(33554432 + typeToken);
			foreach (FieldInfo fieldInfo in type.GetFields())
			{
				MethodInfo method = (MethodInfo) ManifestModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				fieldInfo.SetValue(null, Delegate.CreateDelegate(type, method));
			}
		}

		static DelegateResolver()
		{
			DelegateResolver.ManifestModule = typeof(DelegateResolver).Assembly.ManifestModule;
		}

		internal delegate void ObjectAction(object o);
    }
}
