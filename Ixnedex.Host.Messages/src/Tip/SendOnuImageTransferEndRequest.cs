using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Ends a subscriber-unit image transfer for one link (a MAC address) and reports the total image
  /// size.
  /// </summary>
  public class SendOnuImageTransferEndRequest : PackableNotifyBase, IMessageRequest  , IEquatable<SendOnuImageTransferEndRequest>
  {
    public SendOnuImageTransferEndRequest()
    {
      // Link starts non-null so Pack, Equals and Clone can dereference it.
      link = new Utilities.MacAddress();
      imageSize = 0;
    }

    /// <summary>
    /// Goes through the property setters, so a null link throws ArgumentNullException.
    /// </summary>
    public SendOnuImageTransferEndRequest(Utilities.MacAddress link, uint imageSize)
          : this()
    {
      Link = link;
      ImageSize = imageSize;
    }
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

    #region IMessagePart Implementation
    /// <summary>
    /// Request and response share ID 655.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 655; } }
    #endregion

    /// <summary>
    /// Tries to send this request using the specified communications object
    /// Waits for the default time before returning failure
    /// </summary>
    /// <param name="olt">The communications object to use</param>
    /// <returns>A SendResult object, can be converted to a bool for easy testing</returns>
    public SendResult TrySend(OltCommunication olt)
    {
      // SendResult checks the reply's Link against this request and throws on mismatch.
      return new SendResult(olt.Send(this, new SendOnuImageTransferEndResponse()));
    }
    /// <summary>
    /// <see cref="Send(OltCommunication,int)"/>
    /// </summary>
    /// <param name="olt"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt)
    {
      // Converts a failed result into exceptions; on success the result is returned.
      SendResult ret = TrySend(olt);
      ret.ThrowErrorExceptions();
      return ret;
    }
    /// <summary>
    /// Tries to send this request using the specified communications object
    /// </summary>
    /// <param name="olt">The communications object to use</param>
    /// <param name="timeout">The amount of time to wait for a response</param>
    /// <returns>A SendResult object, can be converted to a bool for easy testing</returns>
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SendOnuImageTransferEndResponse(), timeout));
    }
    /// <summary>
    /// <see cref="Send(OltCommunication,int)"/>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult ret = TrySend(olt, timeout);
      ret.ThrowErrorExceptions();
      return ret;
    }
    /// <summary>
    /// Tries to send this request using the specified communications object
    /// </summary>
    /// <param name="olt">The communications object to use</param>
    /// <param name="timeoutMs">The amount of time to wait for a response in milliseconds</param>
    /// <returns>A SendResult object, can be converted to a bool for easy testing</returns>
    public SendResult TrySend(OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new SendOnuImageTransferEndResponse(), timeoutMs));
    }

    /// <summary>
    /// <see cref="Send(OltCommunication,int)"/>
    /// </summary>
    /// <param name="olt"></param>
    /// <param name="timeoutMs"></param>
    /// <returns></returns>
    public SendResult Send(OltCommunication olt, int timeoutMs)
    {
      SendResult ret = TrySend(olt, timeoutMs);
      ret.ThrowErrorExceptions();
      return ret;
    }
    
    #region IEquatable<SendOnuImageTransferEndRequest> Members

    /// <summary>
    /// Compares every field, Link and ImageSize.
    /// </summary>
    public bool Equals(SendOnuImageTransferEndRequest other)
    {
      if (other == null) return false;
      if (!Link.Equals(other.Link)) return false;
      if (!ImageSize.Equals(other.ImageSize)) return false;
      return true;
    }

    #endregion

    #region IBytePackable Members

    /// <summary>
    /// Wire order is Link then ImageSize; Unpack and GetByteLength must keep that order.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      Link.Pack(writer);
      // BinaryWriter writes the uint as 4 bytes, little-endian.
      writer.Write(ImageSize);
    }

    public override void Unpack(BinaryReader reader)
    {
      try { Link.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Link"); }
      // A short stream is reported as an ImageSize unpack failure, not an end-of-stream error.
      try { ImageSize = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("ImageSize"); }
    }

    public virtual int GetByteLength()
    {
      int byteLength = 0;
      // 6 + 4 = 10 bytes in total; the 6 assumes MacAddress packs as six bytes.
      byteLength += 6;// Link = 6 byte(s) 
      byteLength += 4;// Image Size = 4 byte(s) 
      return byteLength;
    }

    #endregion

    #region ICloneable Members

    public SendOnuImageTransferEndRequest Clone()
    {
      SendOnuImageTransferEndRequest clone = new SendOnuImageTransferEndRequest();
      // The link is cloned; ImageSize is a value and is copied.
      clone.Link = (Utilities.MacAddress)Link.Clone();
      clone.ImageSize = ImageSize;
      return clone;
    }

    object System.ICloneable.Clone()
    {
      return Clone();
    }

    #endregion

    #region Nested type: SendResult

    public class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
        // A successful reply must name the same link as the request, otherwise
        // IDFieldMismatchException is thrown during construction.
        if (IsSuccess && !Request.Link.Equals(Response.Link))
        {
          throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}",
                                                           Request.Link, Response.Link));
        }
      }

      public new SendOnuImageTransferEndRequest Request
      {
        get { return (SendOnuImageTransferEndRequest) base.Request; }
      }

      public new SendOnuImageTransferEndResponse Response
      {
        get { return (SendOnuImageTransferEndResponse) base.Response; }
      }
    }

    #endregion
  }
}
