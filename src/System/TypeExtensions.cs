/*
 * Looks up a public constructor by parameter types and reports whether one was found.
 */
using System;
using System.Reflection;

namespace System
{
    static class TypeExtensions
    {
		public static bool TryGetConstructor(this Type type, Type[] types, out ConstructorInfo constructor)
		{
			// A null type yields false, and null types selects the parameterless constructor.
			constructor = type?.GetConstructor(types ?? Type.EmptyTypes);

			return constructor != null;
		}
	}
}
