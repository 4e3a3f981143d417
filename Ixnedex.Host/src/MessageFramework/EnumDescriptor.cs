/*
 * Base for enum type descriptors that adds a flags marker and a list of entries typed by the
 * enum's underlying base type. Through the non-generic IEnumDescriptor view it reports TBase as
 * the base type and re-yields the typed entries as untyped ones.
 */
using System;
using System.Collections.Generic;

namespace Ixnedex.Host.MessageFramework
{
  public abstract class EnumDescriptor<TEnum, TBase> : CustomTypeDescriptor<TEnum>, IEnumDescriptor
    where TEnum : struct
    where TBase : struct
  {
    public bool IsFlags { get; private set; }

    public EnumDescriptor(string shortName, string longName, string description, ICategory category, bool isFlags)
      : base(shortName, longName, description, category)
    {
      IsFlags = isFlags;
    }

    /// <summary>
    /// An enum whose values are not flags.
    /// </summary>
    public EnumDescriptor(string shortName, string longName, string description, ICategory category)
      : this(shortName, longName, description, category, false)
    {
    }

    public abstract IEnumerable<EnumEntryDescriptor<TBase>> GetEntries();

    #region IEnumDescriptor Members

    Type IEnumDescriptor.BaseType
    {
      get
      {
        return typeof(TBase);
      }
    }

    /// <summary>
    /// Lazily re-yields the typed entries, so GetEntries is called again each time the result is
    /// enumerated.
    /// </summary>
    IEnumerable<IEnumEntryDescriptor> IEnumDescriptor.GetEntries()
    {
      foreach (var e in this.GetEntries())
      {
        yield return e;
      }
    }

    #endregion
  }
}
