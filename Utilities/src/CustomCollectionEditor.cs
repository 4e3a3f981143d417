using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace Utilities
{
  /// <summary>
  /// Collection editor for lists whose item type is an abstract base (e.g. List of header options):
  /// the Add button offers every concrete type of the item type's assembly that derives from it and
  /// has a public parameterless constructor, instead of the base type that cannot be created.
  /// </summary>
  public class CustomCollectionEditor : CollectionEditor
  {
    public CustomCollectionEditor(Type type) : base(type)
    {
    }

    /// <summary>
    /// Falls back to the standard choice (the item type itself) when no such type exists.
    /// </summary>
    protected override Type[] CreateNewItemTypes()
    {
      Type itemType = CollectionItemType;
      List<Type> types = new List<Type>();
      foreach (Type t in itemType.Assembly.GetTypes())
      {
        if (itemType.IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters
            && t.GetConstructor(Type.EmptyTypes) != null)
        {
          types.Add(t);
        }
      }
      if (types.Count == 0)
        return base.CreateNewItemTypes();
      types.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.Ordinal));
      return types.ToArray();
    }
  }
}
