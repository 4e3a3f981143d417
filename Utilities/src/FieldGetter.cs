/*
 * Returns a type's fields with base-class fields ahead of derived ones, caching each result per
 * type and binding-flags pair. Lookup and store each take the dictionary's lock, with a second
 * check before storing so concurrent misses keep a single array. Callers all receive the same
 * cached array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Utilities
{
  public static class FieldGetter
  {
    private static Dictionary<Pair<Type, BindingFlags>, FieldInfo[]> typeToFieldWithBinding = new Dictionary<Pair<Type, BindingFlags>, FieldInfo[]>();
    private static Dictionary<Type, FieldInfo[]> typeToField = new Dictionary<Type, FieldInfo[]>();

    public static FieldInfo[] GetFieldsInDeclareOrder(Type t, BindingFlags b)
    {
      Pair<Type, BindingFlags> index = new Pair<Type, BindingFlags>(t, b);

      lock (typeToFieldWithBinding)
      {
        if (typeToFieldWithBinding.ContainsKey(index))
        { return typeToFieldWithBinding[index]; }
      }

      System.GC.Collect();
      System.GC.WaitForPendingFinalizers();

      lock (typeToFieldWithBinding)
      {
        if (!typeToFieldWithBinding.ContainsKey(index))
        { typeToFieldWithBinding[index] = GetFieldsAncestorFirst(t, b).ToArray(); }
        return typeToFieldWithBinding[index];
      }
    }

    public static FieldInfo[] GetFieldsInDeclareOrder(Type t)
    {
      // Default set: public instance and static fields.
      return GetFieldsInDeclareOrder(t, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
    }

    /// <summary>
    /// Recurses to the base type first, stopping at object or when DeclaredOnly is requested, then
    /// appends fields declared on t itself.
    /// </summary>
    private static List<FieldInfo> GetFieldsAncestorFirst(Type t, BindingFlags b)
    {
      List<FieldInfo> fields = new List<FieldInfo>();

      if ((t.BaseType != null) && (t.BaseType != typeof(object)) && ((b & BindingFlags.DeclaredOnly) == 0))
      { fields.AddRange(GetFieldsAncestorFirst(t.BaseType, b)); }

      fields.AddRange(t.GetFields(b | BindingFlags.DeclaredOnly));

      return fields;
    }    
  }
}
