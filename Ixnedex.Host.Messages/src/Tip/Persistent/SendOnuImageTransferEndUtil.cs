/*
 * Keeps an end-of-image-transfer exchange in one reusable object that holds a connection plus
 * Link, ImageSize and RpsCode. Each TrySend builds a fresh SendOnuImageTransferEndRequest from
 * Link and ImageSize and sends it over the stored connection. On success it copies the response's
 * Link and RpsCode back into this object. Send does the same but turns a failed result into
 * exceptions. After the parameterless constructor the connection is null, so
 * ReInitializeOltConnection must supply one before sending, because the request passes it straight
 * to olt.Send.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  public class SendOnuImageTransferEndUtil : PackableNotifyBase, ICloneable, IEquatable<SendOnuImageTransferEndUtil>
  {
    /// <summary>
    /// This connection reference is shared with every clone made from this object.
    /// </summary>
    private OltCommunication olt;

    public SendOnuImageTransferEndUtil(OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      link = new Utilities.MacAddress();
      imageSize = 0;
      rpsCode = 0;
    }

    public SendOnuImageTransferEndUtil()
          : this(null)
    { }

    #region PROPERTY: Link: MacAddress
    private Utilities.MacAddress link;

    public Utilities.MacAddress Link
    {
      get { return link; }
      set
      {
        if (value == Link) return;
        if (value == null) throw new ArgumentNullException();
        link = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Link"));
      }
    }
    #endregion PROPERTY Link

    #region PROPERTY: ImageSize: UInt32
    private uint imageSize;

    public uint ImageSize
    {
      get { return imageSize; }
      set
      {
        if (value == ImageSize) return;
        imageSize = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ImageSize"));
      }
    }
    #endregion PROPERTY ImageSize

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

    #region Public functions
    /// <summary>
    /// Only replaces the stored reference and raises no change notification, so values already set
    /// are kept for the next send.
    /// </summary>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }
    /// <summary>
    /// Attempts to send the end transfer request
    /// and throws any error exceptions of the result
    /// </summary>
    public void Send()
    {
      TrySend().ThrowErrorExceptions();
    }
    /// <summary>
    /// Attempts to send the end transfer request
    /// and returns its SendResult.
    /// </summary>
    /// <returns>Returns an instance that represents the results
    /// of the send attempt.</returns>
    public SendOnuImageTransferEndRequest.SendResult TrySend()
    {
      SendOnuImageTransferEndRequest request = new SendOnuImageTransferEndRequest();
      request.Link = Link;
      request.ImageSize = ImageSize;
      // The result's constructor throws IDFieldMismatchException when a successful response
      // carries a different Link. Copying Link back below therefore swaps in an equal object at
      // most.
      SendOnuImageTransferEndRequest.SendResult ret = request.TrySend(olt);
      if (ret.IsSuccess)
      {
        Link = ret.Response.Link;
        // RpsCode is only updated on success, so after a failure it keeps whatever value it held
        // before.
        RpsCode = ret.Response.RpsCode;
      }
      return ret;
    }
    #endregion
    #region ICloneable Members

    public SendOnuImageTransferEndUtil Clone()
    {
      // The clone gets the same connection but its own copy of Link, so unpacking into one Link
      // does not change the other.
      SendOnuImageTransferEndUtil clone = new SendOnuImageTransferEndUtil(olt);
      clone.Link = (Utilities.MacAddress)Link.Clone();
      clone.ImageSize = ImageSize;
      clone.RpsCode = RpsCode;
      return clone;
    }

    object System.ICloneable.Clone()
    {
      return Clone();
    }

    #endregion

    #region IEquatable<SendOnuImageTransferEndUtil> Members

    public bool Equals(SendOnuImageTransferEndUtil other)
    {
      if (other == null) return false;
      if (!Link.Equals(other.Link)) return false;
      if (!ImageSize.Equals(other.ImageSize)) return false;
      if (!RpsCode.Equals(other.RpsCode)) return false;
      return true;
    }

    #endregion

    #region IBytePackable Members

    /// <summary>
    /// The wire order is Link, then ImageSize as 4 bytes little-endian (BinaryWriter), then one
    /// RpsCode byte. Unpack must read in the same order.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      Link.Pack(writer);
      writer.Write(ImageSize);
      writer.Write(RpsCode);
    }

    public override void Unpack(BinaryReader reader)
    {
      // Each field is read in turn, and any exception is replaced by a MessageUnpackException
      // naming that field. So a stream that ends after Link reports "ImageSize".
      try { Link.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Link"); }
      try { ImageSize = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("ImageSize"); }
      try { RpsCode = reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("RpsCode"); }
    }

    #endregion
  }
}
