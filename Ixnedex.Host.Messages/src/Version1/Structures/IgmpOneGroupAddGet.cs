/*
 * Holds the join mode of a single IGMP group and packs it as one byte. Pack, Unpack and
 * GetByteLength must agree on that one-byte layout. Property changes raise PropertyChanged, and
 * Clone copies the mode into a new instance.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1.Structures
{
  #region ByteRange Check Disable
#pragma warning disable 1591
  /// <summary>
  /// Single IGMP group info for add/get operations
  /// </summary>
  public class IgmpOneGroupAddGet : PackableNotifyBase, ICustomType, IEquatable<IgmpOneGroupAddGet>
  {
    private OltIgmpJoinWay _JoinWay;

    public IgmpOneGroupAddGet()
    {
      // Starts at None, so a freshly built instance packs a defined value.
      _JoinWay = OltIgmpJoinWay.None;
    }

    public IgmpOneGroupAddGet(OltIgmpJoinWay joinWay)
      : this()
    {
      JoinWay = joinWay;
    }

    public OltIgmpJoinWay JoinWay
    {
      get { return this._JoinWay; }
      set
      {
        // An equal value returns early, so a set that changes nothing raises no PropertyChanged
        // event.
        if (value == this.JoinWay)
          return;

        this._JoinWay = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("JoinWay"));
      }
    }

    #region IEquitable<IgmpOneGroupAddGet>

    public bool Equals(IgmpOneGroupAddGet other)
    {
      //test for null
      if ((object)other == null)
        return false;

      // actual checking of members
      return this.JoinWay.Equals(other.JoinWay);
    }

    #endregion

    #region IPackable Members

    /// <see cref="PackableBase.Pack(BinaryWriter)"/>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      // The enum is narrowed to a byte, so only values from 0 to 255 survive a Pack and Unpack
      // round trip.
      writer.Write((byte)this.JoinWay);
    }

    /// <see cref="PackableBase.Unpack(BinaryReader)"/>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        // The byte is cast straight to OltIgmpJoinWay. Any read failure, such as the stream
        // ending, becomes a MessageUnpackException naming JoinWay.
        this.JoinWay = (OltIgmpJoinWay)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("JoinWay");
      }
    }

    #endregion

    #region IByteLength Members

    public int GetByteLength()
    {
      int size = 0;
      size += 1;
      return size;
    }

    #endregion

    #region IClonable<IgmpOneGroupAddGet> Members

    public IgmpOneGroupAddGet Clone()
    {
      var Clone = new IgmpOneGroupAddGet();
      Clone.JoinWay = this.JoinWay;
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
