/*
 * Models one OAM extension set entry as five properties that raise change notifications, and maps
 * it to a fixed 7-byte wire record. The order is type, length and version as single bytes, then a
 * 3-byte OUI, then state. Pack and Unpack use the same order. Unpack names the field that failed
 * in a MessageUnpackException, and for the Oui it prefixes the nested failure path. Equals, Clone
 * and GetByteLength cover the same five fields, so adding a field means updating all of them.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
namespace Ixnedex.Host.Messages.Tip.Structures
{
  public partial class OamExtensionSetInfo: PackableNotifyBase, ICloneable, IEquatable<OamExtensionSetInfo>
  {
    private OamExtensionSetType type;
    private byte length;
    private byte version;
    /// <summary>
    /// The Oui is never null: the constructor creates one and the setter rejects null. Pack,
    /// Unpack, Equals and Clone therefore call it directly.
    /// </summary>
    private Oui oui;
    private OamExtensionSetState state;
    public OamExtensionSetInfo()
    {
      type = default(OamExtensionSetType);
      length = default(byte);
      version = default(byte);
      oui = new Oui();
      state = default(OamExtensionSetState);
    }
    /// <summary>
    /// Chains to this() so the Oui exists before the setters run. A setter given a value equal to
    /// the default raises no notification.
    /// </summary>
    public OamExtensionSetInfo(
      OamExtensionSetType type,
      byte length,
      byte version,
      Oui oui,
      OamExtensionSetState state): this()
    {
      this.Type = type;
      this.Length = length;
      this.Version = version;
      this.Oui = oui;
      this.State = state;
    }
    public OamExtensionSetType Type
    {
      get
      {
        return type;
      }
      set
      {
        // The early return suppresses PropertyChanged when the value does not change. The other
        // setters in this file use the same pattern.
        if (value == Type)
        {
          return;
        }
        type = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Type"));
      }
    }
    public byte Length
    {
      get
      {
        return length;
      }
      set
      {
        if (value == Length)
        {
          return;
        }
        length = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Length"));
      }
    }
    public byte Version
    {
      get
      {
        return version;
      }
      set
      {
        if (value == Version)
        {
          return;
        }
        version = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Version"));
      }
    }
    public Oui Oui
    {
      get
      {
        return oui;
      }
      set
      {
        // The equality test runs before the null check, so assigning the current Oui again is a
        // no-op.
        if (value == this.Oui)
        {
          return;
        }
        if (null == value)
        {
          throw new ArgumentNullException();
        }
        oui = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
      }
    }
    public OamExtensionSetState State
    {
      get
      {
        return state;
      }
      set
      {
        if (value == State)
        {
          return;
        }
        state = value;
        OnPropertyChanged(new PropertyChangedEventArgs("State"));
      }
    }
    public bool Equals(OamExtensionSetInfo other)
    {
      if (null == other)
      {
        return false;
      }
      return this.Type.Equals(other.Type) && this.Length.Equals(other.Length) && this.Version.Equals(other.Version) && this.Oui.Equals(other.Oui) && this.State.Equals(other.State);
    }
    public override void Pack(BinaryWriter writer)
    {
      // Type and State go on the wire as one byte each, through a cast of the enum value.
      writer.Write((byte)this.Type);
      writer.Write(this.Length);
      writer.Write(this.Version);
      // The Oui writes its own bytes. GetByteLength counts 3 for it, so the two must stay in step.
      this.Oui.Pack(writer);
      writer.Write((byte)this.State);
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }
    public OamExtensionSetInfo Clone()
    {
      OamExtensionSetInfo result = new OamExtensionSetInfo();
      result.Type = this.Type;
      result.Length = this.Length;
      result.Version = this.Version;
      // The Oui is cloned so the copy does not share the mutable instance with the original.
      result.Oui = this.Oui.Clone();
      result.State = this.State;
      return result;
    }
    /// <summary>
    /// Returns a constant 1+1+1+3+1 = 7 bytes, whatever the field values are.
    /// </summary>
    public int GetByteLength()
    {
      int length = 0;
      length += 1; // Type
      length += 1; // Length
      length += 1; // Version
      length += 3; // Oui
      length += 1; // State
      return length;
    }
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Reading past the end throws, and that exception is replaced by one naming "Type",
        // dropping the original. The cast accepts any byte, including ones that match no enum
        // member.
        this.Type = (OamExtensionSetType)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Type");
      }
      try
      {
        // Length is stored exactly as read and is not used to decide how many bytes follow.
        this.Length = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Length");
      }
      try
      {
        this.Version = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Version");
      }
      try
      {
        // Unpacks into the existing Oui instance. Only MessageUnpackException is caught and
        // re-rooted under "Oui"; any other exception passes through as is.
        this.Oui.Unpack(reader);
      }
      catch (MessageUnpackException ex)
      {
        throw new MessageUnpackException("Oui", ex.FailurePath);
      }
      try
      {
        this.State = (OamExtensionSetState)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("State");
      }
    }
  }
}
