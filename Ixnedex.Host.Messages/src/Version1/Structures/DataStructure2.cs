/*
 * Models a three-byte IEEE OUI as a fixed-size byte list and describes it for the metadata layer.
 * The list is created with both bounds at 3, and the U8 setter accepts only a replacement with the
 * same bounds, so the size stays fixed. Packing writes the bytes with no length prefix, and
 * GetByteLength reports a constant 3. Unpacking overwrites the existing entries in place from the
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Collections;
using System.ComponentModel;

using Ixnedex.Host.MessageAbstractions;
using Ixnedex.Host.MessageConversion;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageMetadata;
using Ixnedex.Host.MessageSerialization;
using Ixnedex.Host.MessageUtilities;

using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  // Structure
  public class Oui
  : PackableNotifyBase, ICustomType, IEquatable<Oui>
  {
    private BoundedList<byte> u8;

    // Default constructor
    public Oui(
    )
    {
      // The minimum and maximum entry counts are both 3; the U8 setter holds every later list to
      // these bounds.
      u8 = new BoundedList<byte>(3, 3);
    }

    // Non-default constructor
    public Oui(
      IList<byte> u8
    )
    :this()
    {
      // The caller's list is not stored; its bytes are set into the list that this() created.
      U8.SetEntries(u8);
    }

    // Properties
    public BoundedList<byte> U8
    {
      get
      {
        return u8;
      }
      set
      {
        // Assigning the current instance is a no-op and raises no event; null lists and lists with
        // different bounds are rejected before anything changes.
        if ((object)value == U8) return;
        if ((object)value == null) throw new ArgumentNullException();
        if ((value.MinimumEntries != u8.MinimumEntries) ||
            (value.MaximumEntries != u8.MaximumEntries))
        {
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        }

        u8 = value;
        OnPropertyChanged(new PropertyChangedEventArgs("U8"));
      }
    }

    // Methods
    public bool Equals(Oui other)
    {
      if ((object)other == null) return false;
      // Compares the byte entries, not list identity.
      return (
        u8.EntriesEqual(other.u8)
        );
    }

    // Packing
    public override void Pack(BinaryWriter writer)
    {
      // No count byte is written, so the reading side must already know the length is 3.
      for (int i = 0; i < U8.Count; i++)
      {
        writer.Write(U8[i]);
      }
    }

    // Cloning
    public Oui Clone()
    {
      Oui value = new Oui();
      value.U8 = U8.Clone();
      return value;
    }

    // GetByteLength
    public int GetByteLength()
    {
      int value = 0;
      value += 3;
      return value;
    }

    // Unpacking
    public override void Unpack(BinaryReader reader)
    {
      
      try
      {
        // Reads one byte per entry the list already holds, so unpacking never changes the count;
        // any read failure, such as the stream ending, becomes a MessageUnpackException naming U8.
        for (int i = 0; i < U8.Count; i++)
        {
          U8[i] = (byte)reader.ReadByte();
        }
      }
      catch (Exception)
      {
        throw new MessageUnpackException(@"U8");
      }

    }
    object ICloneable.Clone()
    {
      return Clone();
    }
  }

  // Descriptor
  internal class OuiDescriptor
  : StructureDescriptor<Oui>
  {
    public OuiDescriptor()
    :base("Oui", "OUI", "3 byte IEEE OUI", Categories.Misc, null)
    {
    }

    // Field Descriptors
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
                        new Oui_U8FieldDescriptor(),
      };
    }

  }

  // Fields
  internal class Oui_U8FieldDescriptor
  : FieldDescriptor<BoundedList<byte>, Oui>
  {
    public Oui_U8FieldDescriptor()
    :base(
      "U8",
      "U8",
      "The 3 byte mac address bytes"
      )
    {
    }

    // Display
    public override FieldDisplayMode DisplayMode
    {
      get
      {
        // The bytes are shown in hexadecimal.
        return FieldDisplayMode.Hex;
      }
    }

    // List
    public override IListFieldInfo GetListInfo()
    {
      // Reports the same 3..3 bounds as the structure's own list.
      return new ListFieldInfo<byte>(3, 3, null, null);
    }

    // Property
    public override BoundedList<byte> GetValue(Oui parent)
    {
      return parent.U8;
    }
    public override void SetValue(Oui parent, BoundedList<byte> value)
    {
      parent.U8 = value;
    }
  }
}
