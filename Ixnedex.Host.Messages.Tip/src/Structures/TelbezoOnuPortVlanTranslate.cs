/*
 * Models the Translate-mode VLAN TLV: a default EtherType and VLAN tag, followed by a list of
 * translation entries whose count is not written to the wire. Pack writes the common fields
 * through the base, then the defaults, then each translation in list order. UnpackClassifiedFields
 * reads the defaults and then keeps reading translations until the stream ends, so the reader's
 * stream must end where this TLV ends. GetSpecificByteLength adds up the same pieces that Pack
 * writes.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public sealed class TelbezoOnuPortVlanTranslate : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTranslate>
  {
    private ushort defaultEtherType;
    private VlanTag defaultTag;
    private BoundedList<TelbezoOnuPortVlanTranslation> translations;

    public TelbezoOnuPortVlanTranslate()
    {
      defaultEtherType = 0;
      defaultTag = new VlanTag();
      translations = new BoundedList<TelbezoOnuPortVlanTranslation>();
      // The mode is set through base.Mode because the override below does not store a value; from
      // here on the mode stays Translate.
      base.Mode = TelbezoOnuPortVlanMode.Translate;
    }

    public TelbezoOnuPortVlanTranslate(ushort defaultEtherType, VlanTag defaultTag,
                                   IEnumerable<TelbezoOnuPortVlanTranslation> translations)
      : this()
    {
      DefaultEtherType = defaultEtherType;
      DefaultTag = defaultTag;
      // Entries are added to the list made by this(), which keeps that list's entry bounds.
      Translations.AddRange(translations);
    }

    public ushort DefaultEtherType
    {
      get { return defaultEtherType; }
      set { defaultEtherType = value; }
    }

    public VlanTag DefaultTag
    {
      get { return defaultTag; }
      set
      {
        if (value == null) throw new ArgumentNullException();
        defaultTag = value;
      }
    }

    public BoundedList<TelbezoOnuPortVlanTranslation> Translations
    {
      get { return translations; }
      set
      {
        if (value == null) throw new ArgumentNullException();
        // A replacement list must have the same minimum and maximum entry counts as the list made
        // in the constructor, so swapping lists cannot change the bounds.
        if ((value.MinimumEntries != translations.MinimumEntries) ||
            (value.MaximumEntries != translations.MaximumEntries))
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        translations = value;
      }
    }
        public override TelbezoOnuPortVlanMode Mode
        {
            get
            {
                return base.Mode;
            }
            set
            {
                if (value != TelbezoOnuPortVlanMode.Translate)
                {
                    throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Translate");
                }
            }
        }

    #region IEquatable<TelbezoOnuPortVlanTranslate> Members

    public bool Equals(TelbezoOnuPortVlanTranslate other)
    {
      if (other == null) return false;
      if (base.Equals(other))
      {
        // The list is compared with EntriesEqual, and only after both defaults match.
        if (DefaultEtherType.Equals(other.DefaultEtherType) &&
            DefaultTag.Equals(other.DefaultTag))
          return Translations.EntriesEqual(other.Translations);
      }
      return false;
    }

    public override bool Equals(TelbezoOnuPortVlanTlv other)
    {
      if ((other == null) || !typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(other.GetType())) return false;
      return Equals((TelbezoOnuPortVlanTranslate)other);
    }

    #endregion

    #region IBytePackable Members

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);
      writer.Write(DefaultEtherType);
      DefaultTag.Pack(writer);
      // No count is written before the entries; on reading, the number of entries is worked out
      // from the bytes left in the stream.
      for (int index = 0; index < Translations.Count; index++)
      {
        Translations[index].Pack(writer);
      }
    }

    #endregion

    #region ICloneable<TelbezoOnuPortVlanTranslate> Members

    public TelbezoOnuPortVlanTranslate CloneSpecific()
    {
      TelbezoOnuPortVlanTranslate clone = new TelbezoOnuPortVlanTranslate();
      clone.DefaultEtherType = DefaultEtherType;
      clone.DefaultTag = DefaultTag.Clone();
      // The list is assigned through the setter, so the cloned list must carry the same bounds as
      // the list of the new instance.
      clone.Translations = Translations.Clone();
      return clone;
    }

    public override object Clone()
    {
      return CloneSpecific();
    }

    #endregion

    #region TelbezoOnuPortVlanTlv Members

    protected override int GetSpecificByteLength()
    {
      // Example: with no translations the result is 2 + 2 = 4; each translation adds its own
      // GetByteLength.
      int length = 0;
      length += 2;  // DefaultEtherType
      length += 2;  // DefaultTag
      for (int index = 0; index < Translations.Count; index++)
      {
        length += Translations[index].GetByteLength();
      }
      return length;
    }

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {
      DefaultEtherType = reader.ReadUInt16();
      DefaultTag.Unpack(reader);
      // Clearing first drops any earlier entries, so unpacking into an object that was already
      // used leaves only the entries from the stream.
      Translations.Clear();
      // Every byte left after the defaults is read as translations, and if nothing is left the
      // list stays empty.
      while (reader.BaseStream.Position < reader.BaseStream.Length)
      {
        TelbezoOnuPortVlanTranslation translation = new TelbezoOnuPortVlanTranslation();
        translation.Unpack(reader);
        Translations.Add(translation);
      }
    }

    #endregion
  }
}
