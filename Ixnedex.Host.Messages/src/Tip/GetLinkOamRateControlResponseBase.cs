/*
 * Holds a link MAC address plus two one-byte rates, all raising property-change notifications. It
 * converts them to and from a binary stream in the fixed order Link, MaxRate, MinRate, which Pack,
 * Unpack and GetByteLength must all share. The default constructor starts with a fresh MacAddress
 * and both rates at zero.
 */
using System;
using System.ComponentModel;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  public class GetLinkOamRateControlResponseBase : PackableNotifyBase, IEquatable<GetLinkOamRateControlResponseBase>
  {
    private MacAddress link;
    private byte maxRate;
    private byte minRate;

    public GetLinkOamRateControlResponseBase()
    {
      link = new MacAddress();
      maxRate = 0;
      minRate = 0;
    }

    public GetLinkOamRateControlResponseBase(MacAddress link, byte maxRate, byte minRate)
      : this()
    {
      Link = link;
      MaxRate = maxRate;
      MinRate = minRate;
    }

    #region Properties

    public MacAddress Link
    {
      get { return link; }
      set
      {
        // A value equal by == to the current one returns early without a change notification;
        // otherwise null is rejected before the field changes.
        if (value == Link)
          return;
        if (value == null)
          throw new ArgumentNullException();
        link = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Link"));
      }
    }

    public byte MaxRate
    {
      get { return maxRate; }
      set
      {
        if (value == MaxRate)
          return;
        maxRate = value;
        OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
      }
    }

    public byte MinRate
    {
      get { return minRate; }
      set
      {
        if (value == MinRate)
          return;
        minRate = value;
        OnPropertyChanged(new PropertyChangedEventArgs("MinRate"));
      }
    }

    #endregion // Properties

    #region Public Methods

    public bool Equals(GetLinkOamRateControlResponseBase other)
    {
      if(other == null)
      {
        return false;
      }
      // Equal only when the links are equal by Equals and both rate bytes match; null gives false.
      return Link.Equals(other.Link) && MaxRate.Equals(other.MaxRate) && MinRate.Equals(other.MinRate);
    }

    #region IPackable Members

    public override void Pack(System.IO.BinaryWriter writer)
    {
      Link.Pack(writer);
      writer.Write(MaxRate);
      writer.Write(MinRate);
    }

    public override void Unpack(System.IO.BinaryReader reader)
    {
      try
      {
        Link.Unpack(reader);
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Link");
      }
      // Each field has its own try block, so the MessageUnpackException names the field that
      // failed. The rates go through their setters, so a changed value raises PropertyChanged.
      try
      {
        MaxRate = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("MaxRate");
      }
      try
      {
        MinRate = reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("MinRate");
      }
    }

    #endregion // IPackable Members

    #region IHasByteLength Members

    public virtual int GetByteLength()
    {
      int length = 0;

      // Example: 6 bytes of Link plus 1 for MaxRate and 1 for MinRate gives 8.
      length += 6;
      length += sizeof(byte); // MaxRate
      length += sizeof(byte); // MinRate
      return length;
    }

    #endregion // IHasByteLength Members

    #endregion // Public Methods

  } // class GetLinkOamRateControlResponseBase
} // namespace Ixnedex.Host.Messages.Tip
