/*
 * Models the reply to message 655, which carries a Link that should echo the request's and a
 * one-byte RpsCode. The wire layout is Link followed by the RpsCode byte, and GetByteLength
 * assumes 6 + 1 = 7 bytes. A new instance starts with an empty MacAddress and code 0. Unpack fills
 * the existing objects in the order Pack writes them.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  public class SendOnuImageTransferEndResponse : PackableNotifyBase, IMessageResponse, IEquatable<SendOnuImageTransferEndResponse>
  {
    public SendOnuImageTransferEndResponse()
    {
      link = new Utilities.MacAddress();
      rpsCode = 0;
    }

    #region PROPERTY: Link: MacAddress
    private Utilities.MacAddress link;

    public Utilities.MacAddress Link
    {
      get { return link; }
      set
      {
        // The == check comes first, but the field is never null, so a null value still throws.
        if (value == Link) return;
        if (value == null) throw new ArgumentNullException();
        link = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Link"));
      }
    }
    #endregion PROPERTY Link

    #region PROPERTY: RpsCode: UInt8
    private byte rpsCode;

    public byte RpsCode
    {
      get { return rpsCode; }
      set
      {
        if (value == RpsCode) return;
        rpsCode = value;
        OnPropertyChanged(new PropertyChangedEventArgs("RpsCode"));
      }
    }
    #endregion PROPERTY RpsCode

    #region IMessagePart Implementation
    /// <summary>
    /// This uses the same ID, 655, as the request and the descriptor.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 655; } }
    #endregion

    #region IEquatable<SendOnuImageTransferEndResponse> Members

    public bool Equals(SendOnuImageTransferEndResponse other)
    {
      if (other == null) return false;
      if (!this.Link.Equals(other.Link)) return false;
      if (!this.RpsCode.Equals(other.RpsCode)) return false;
      return true;
    }

    #endregion

    #region IBytePackable Members

    public override void Pack(BinaryWriter writer)
    {
      Link.Pack(writer);
      writer.Write(RpsCode);
    }

    public override void Unpack(BinaryReader reader)
    {
      // Link is unpacked into the existing MacAddress in place. Any exception becomes a
      // MessageUnpackException naming the field, so a stream that ends after Link reports
      // "RpsCode".
      try { Link.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Link"); }
      try { RpsCode = reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("RpsCode"); }
    }

    public virtual int GetByteLength()
    {
      int byteLength = 0;
      // Fixed sizes are added rather than asked of the parts: 6 for Link plus 1 for RpsCode gives
      // 7.
      byteLength += 6;// Link = 6 byte(s) 
      byteLength += 1;// RpsCode = 1 byte(s) 
      return byteLength;
    }

    #endregion

    #region ICloneable Members

    public SendOnuImageTransferEndResponse Clone()
    {
      SendOnuImageTransferEndResponse clone = new SendOnuImageTransferEndResponse();
      // The clone gets its own Link, so later unpacking into one does not change the other.
      clone.Link = (Utilities.MacAddress)Link.Clone();
      clone.RpsCode = RpsCode;
      return clone;
    }

    object System.ICloneable.Clone()
    {
      return Clone();
    }

    #endregion
  }
}
