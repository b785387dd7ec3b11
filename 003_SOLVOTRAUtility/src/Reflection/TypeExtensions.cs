/*
 * Finds, across every loaded assembly, the types that derive from a given type, lazily as the
 * caller enumerates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SOLVOTRA.Utility.Reflection
{
    public static class TypeExtensions
    {
        /// <summary>
        /// The types of the loaded assemblies that derive from the type.
        /// </summary>
        public static IEnumerable<Type> GetSubClass(this Type type)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                // When some types fail to load, keeps the ones that did; the exception's Types
                // holds null for the failures.
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type t in types)
                {
                    // IsSubclassOf leaves out the type itself.
                    if (t.IsSubclassOf(type)) yield return t;
                }
            }
        }
    }
}
