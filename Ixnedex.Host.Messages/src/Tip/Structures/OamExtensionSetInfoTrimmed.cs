/*
 * Carries the two-byte header of an OAM extension set: its type code and the length of the data
 * that follows. Pack writes the type as a single byte and then the length. Unpack reads them back
 * in the same order. Neither method reads or writes the data that the length counts.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  public class OamExtensionSetInfoTrimmed : PackableNotifyBase, ICustomType, IEquatable<OamExtensionSetInfoTrimmed>
  {
    private OamExtensionSetType type;
    private Byte length;

    public OamExtensionSetInfoTrimmed()
    {
      type = OamExtensionSetType.Unused;
      length = 0;
    }
    public OamExtensionSetInfoTrimmed(OamExtensionSetType type, Byte length) : this()
    {
      Type = type;
      Length = length;
    }

    public OamExtensionSetType Type
    {
      get { return type; }
      set
      {
        if (value == Type)
          return;
        type = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Type"));
      }
    }
    public Byte Length
    {
      get { return length; }
      set
      {
        if (value == Length)
          return;
        length = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Length"));
      }
    }

    public bool Equals(OamExtensionSetInfoTrimmed other)
    {
      if (other == null)
        return false;
      if (!Type.Equals(other.Type))
        return false;
      if (!Length.Equals(other.Length))
        return false;
      return true;
    }

    public override void Pack(BinaryWriter writer)
    {
      // The type goes out as one byte, matching the single ReadByte in Unpack.
      writer.Write((Byte)Type);
      writer.Write(Length);
    }
    public OamExtensionSetInfoTrimmed Clone()
    {
      var result = new OamExtensionSetInfoTrimmed();
      result.Type = Type;
      result.Length = Length;
      return result;
    }

    /// <summary>
    /// Always 2: one byte for the type and one for the length, whatever value Length holds.
    /// </summary>
    public int GetByteLength()
    {
      var result = 0;
      result += 1;
      result += 1;
      return result;
    }

    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Casting a byte to an enum does not check it, so a code with no named member is kept as
        // it is.
        Type = (OamExtensionSetType)reader.ReadByte();
      }
      catch(Exception)
      {
        // Any read failure, such as an empty stream, becomes a MessageUnpackException naming the
        // field.
        throw new MessageUnpackException("Type");
      }
      try
      {
        Length = reader.ReadByte();
      }
      catch(Exception)
      {
        throw new MessageUnpackException("Length");
      }
    }

    object ICloneable.Clone()
    {
      return Clone();
    }
  }
}
