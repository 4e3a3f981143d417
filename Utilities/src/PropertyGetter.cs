/*
 * Lists a type's properties with those from base classes first. Results are cached per type and
 * binding flags in a dictionary guarded by a lock, so reflection runs once for each pair.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Utilities
{
    public static class PropertyGetter
    {
        private static Dictionary<Pair<Type, BindingFlags>, PropertyInfo[]> typeToPropertyWithBinding = new Dictionary<Pair<Type, BindingFlags>, PropertyInfo[]>();
        private static Dictionary<Type, PropertyInfo[]> typeToProperty = new Dictionary<Type, PropertyInfo[]>();
        /// <summary>
        /// A cache hit returns at once. A miss forces a GC and waits for finalizers before
        /// building. The check is repeated under the second lock so a list another thread stored
        /// meanwhile is kept. The returned array is the cached one, shared by all callers.
        /// </summary>
        public static PropertyInfo[] GetPropertiesInDeclareOrder(Type t, BindingFlags b)
        {
            Pair<Type, BindingFlags> key = new Pair<Type, BindingFlags>(t, b);
            PropertyInfo[] ret;
            lock (typeToPropertyWithBinding)
            {
                if (typeToPropertyWithBinding.ContainsKey(key))
                {
                    ret = typeToPropertyWithBinding[key];
                    return ret;
                }
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            lock (typeToPropertyWithBinding)
            {
                if (!typeToPropertyWithBinding.ContainsKey(key))
                    typeToPropertyWithBinding[key] = GetPropertiesAncestorFirst(t, b).ToArray();
                ret = typeToPropertyWithBinding[key];
            }
            return ret;
        }

        /// <summary>
        /// Defaults to public instance and static properties.
        /// </summary>
        public static PropertyInfo[] GetPropertiesInDeclareOrder(Type t)
        {
            return GetPropertiesInDeclareOrder( t, BindingFlags.Public | BindingFlags.Instance|BindingFlags.Static);
        }
        /// <summary>
        /// Base classes come first, walked up to but not including object. Each level asks only for
        /// its own properties, so none is repeated, and a DeclaredOnly flag from the caller limits
        /// the result to t itself.
        /// </summary>
        private static List<PropertyInfo> GetPropertiesAncestorFirst(Type t, BindingFlags b)
        {
            List<PropertyInfo> ret = new List<PropertyInfo>();
            if (t.BaseType != null && t.BaseType != typeof(object) && (b & BindingFlags.DeclaredOnly) == 0)
            {
                ret.AddRange(GetPropertiesAncestorFirst(t.BaseType, b));
            }
            ret.AddRange(t.GetProperties(b | BindingFlags.DeclaredOnly));
            return ret;
        }

    }
}
