/*
 * Returns the fields and properties of a type, with ancestor members ahead of the type's own.
 * Results are cached per type and binding-flag pair in a lock-guarded dictionary, so a type is
 * reflected once for each set of flags.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Utilities
{
    public static class MemberGetter
    {
        private static Dictionary<Pair<Type, BindingFlags>, MemberInfo[]> typeToMemberWithBinding = new Dictionary<Pair<Type, BindingFlags>, MemberInfo[]>();
        private static Dictionary<Type, MemberInfo[]> typeToMember = new Dictionary<Type, MemberInfo[]>();
        /// <summary>
        /// A cache hit returns under the first lock. On a miss it forces a garbage collection and
        /// waits for finalizers, then locks again and checks again, because another thread may have
        /// stored the key in the meantime. Callers share the cached array, so changing its elements
        /// changes later results.
        /// </summary>
        public static MemberInfo[] GetMembersInDeclareOrder(Type t, BindingFlags b)
        {
            Pair<Type, BindingFlags> key = new Pair<Type, BindingFlags>(t, b);
            MemberInfo[] ret;
            lock (typeToMemberWithBinding)
            {
                if (typeToMemberWithBinding.ContainsKey(key))
                {
                    ret = typeToMemberWithBinding[key];
                    return ret;
                }
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            lock (typeToMemberWithBinding)
            {
                if (!typeToMemberWithBinding.ContainsKey(key))
                    typeToMemberWithBinding[key] = GetMembersAncestorFirst(t, b).ToArray();
                ret = typeToMemberWithBinding[key];
            }
            return ret;
        }

        /// <summary>
        /// By default returns public members, both instance and static.
        /// </summary>
        public static MemberInfo[] GetMembersInDeclareOrder(Type t)
        {
            return GetMembersInDeclareOrder(t, BindingFlags.Public |BindingFlags.Instance | BindingFlags.Static);
        }
        /// <summary>
        /// Recurses up the base chain, stopping before object, so the base types' members come
        /// first. For class B : A, the order is A's fields and properties, then B's. Passing
        /// DeclaredOnly turns off the walk. Each level is queried with DeclaredOnly, so inherited
        /// members are not listed twice. Members other than fields and properties are dropped.
        /// </summary>
        private static List<MemberInfo> GetMembersAncestorFirst(Type t, BindingFlags b)
        {
            List<MemberInfo> ret = new List<MemberInfo>();
            if (t.BaseType != null && t.BaseType != typeof(object) && (b & BindingFlags.DeclaredOnly) == 0)
                ret.AddRange(GetMembersAncestorFirst(t.BaseType, b));
            ret.AddRange(
                Array.FindAll(t.GetMembers(b | BindingFlags.DeclaredOnly), 
                    delegate(MemberInfo m) 
                        {return m is FieldInfo || m is PropertyInfo;}// unfortuanately the BindingFlags don't want to filter out the event Adds and events Removes.
                )
            );
           return ret;
        }

    }
}
