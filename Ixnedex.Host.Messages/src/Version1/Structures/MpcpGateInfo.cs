/*
 * Describes one gate in an MPCP sequence: a delay before it is sent and flags attached to it, as
 * the field descriptions state. It packs to five bytes, UsDelayBefore as a UInt32 followed by
 * Flags as one byte, and Unpack reads them back in that order. Setters raise PropertyChanged only
 * on a real change. Clone copies both values into a new instance.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1.Structures
{
  #region ByteRange Check Disable
#pragma warning disable 1591
  /// <summary>
  /// Mpcp gate info
  /// </summary>
  public class MpcpGateInfo : PackableNotifyBase, ICustomType, IEquatable<MpcpGateInfo>
  {
    private uint _UsDelayBefore;
    private MpcpRegGateFlag _Flags;

    public MpcpGateInfo()
    {
      _UsDelayBefore = 0;
      _Flags = MpcpRegGateFlag.None;
    }

    public MpcpGateInfo(uint usDelayBefore, MpcpRegGateFlag flags)
      : this()
    {
      UsDelayBefore = usDelayBefore;
      Flags = flags;
    }

    public uint UsDelayBefore
    {
      get { return this._UsDelayBefore; }
      set
      {
        if (value == this.UsDelayBefore)
          return;

        this._UsDelayBefore = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("UsDelayBefore"));
      }
    }

    public MpcpRegGateFlag Flags
    {
      get { return this._Flags; }
      set
      {
        if (value == this.Flags)
          return;

        this._Flags = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
      }
    }

    #region IEquitable<MpcpGateInfo>

    public bool Equals(MpcpGateInfo other)
    {
      //test for null
      if ((object)other == null)
        return false;

      // actual checking of members
      return this.UsDelayBefore.Equals(other.UsDelayBefore) &&
                          this.Flags.Equals(other.Flags);
    }

    #endregion

    #region IPackable Members

    /// <see cref="PackableBase.Pack(BinaryWriter)"/>
    public override void Pack(BinaryWriter writer)
    {
      // BinaryWriter writes the UInt32 little-endian, so a delay of 1000 goes out as the bytes E8
      // 03 00 00.
      writer.Write(this.UsDelayBefore);
      // Flags is narrowed to a single byte, so only flag values from 0 to 255 are kept on the
      // wire.
      writer.Write((byte)this.Flags);
    }

    /// <see cref="PackableBase.Unpack(BinaryReader)"/>
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Each read is wrapped separately so a short stream reports which field failed. For
        // example, a stream holding only four bytes yields a MessageUnpackException naming Flags.
        this.UsDelayBefore = reader.ReadUInt32();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("UsDelayBefore");
      }
      try
      {
        this.Flags = (MpcpRegGateFlag)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Flags");
      }
    }

    #endregion

    #region IByteLength Members

    public int GetByteLength()
    {
      int size = 0;
      // Four bytes for UsDelayBefore plus one for Flags gives five, matching what Pack writes.
      size += 4;
      size += 1;
      return size;
    }

    #endregion

    #region IClonable<MpcpGateInfo> Members

    public MpcpGateInfo Clone()
    {
      var Clone = new MpcpGateInfo();
      Clone.UsDelayBefore = this.UsDelayBefore;
      Clone.Flags = this.Flags;
      return Clone;
    }

    #endregion

    #region IClonable Members

    object ICloneable.Clone()
    {
      return Clone();
    }

    #endregion
  }
#pragma warning restore 1591
  #endregion ByteRange Check Reenable
}
