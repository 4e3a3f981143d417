#region
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
  /// <summary>
  /// Get or Set the Link encrption mode, and key exchange timeout based on the encryption mode."<p/>Implements a
  /// persistent, pack/unpackable version of the
  /// GetLinkEncryptionMode and SetLinkEncryptionMode messages."
  /// </summary>
  public class LinkEncryptionModeUtil : PackableNotifyBase, System.ICloneable, IEquatable<LinkEncryptionModeUtil>
  {
    /// <summary>
    /// May be null when built through the parameterless constructor; TryGet and TrySet pass it on
    /// unchanged, so one must be set before sending.
    /// </summary>
    OltCommunication olt;
    MacAddress targetLink;
    EncryptMode mode;
    UInt16 keyExchangeTimeout;

    /// <summary>
    /// Create a LinkEncryptionModeUtil object
    /// </summary>
    /// <param name="olt">An OltCommunication object to send commands through</param>
    public LinkEncryptionModeUtil(OltCommunication olt)
    {
      ReInitializeOltConnection(olt);
      // Starts as a new MacAddress rather than null because Pack, Unpack, Clone and Equals all
      // call members on it.
      targetLink = new MacAddress();
      mode = EncryptMode.None;
      keyExchangeTimeout = 0;
    }

    /// <summary>
    /// Create a LinkEncryptionModeUtil object with a default OltCommunication object
    /// </summary>
    public LinkEncryptionModeUtil()
    : this(null)
    {
    }

    ///<summary>The ONU link that is having its mode changed</summary>
    public MacAddress TargetLink
    {
      get
      {
        return targetLink;
      }
      set
      {
        // Returns before the null check, so setting the value it already holds raises no event.
        if (value == TargetLink) return;
        // Rejecting null keeps targetLink always non-null for Pack, Unpack and Clone.
        if (value == null) throw new ArgumentNullException();
        targetLink = (value);
        OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
      }
    }

    ///<summary>Mode to put the link into</summary>
    public EncryptMode Mode
    {
      get
      {
        return mode;
      }
      set
      {
        // Writing the same mode again raises no PropertyChanged event.
        if (value == Mode)
          return;
        mode = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
      }
    }

    ///<summary>Key exchange timeout for mode (seconds)</summary>
    public UInt16 KeyExchangeTimeout
    {
      get
      {
        return keyExchangeTimeout;
      }
      set
      {
        // Writing the same timeout again raises no PropertyChanged event.
        if (value == KeyExchangeTimeout)
          return;
        keyExchangeTimeout = value;
        OnPropertyChanged(new PropertyChangedEventArgs("KeyExchangeTimeout"));
      }
    }

    ///<summary>Reinitialize this object to use a new OltCommuncication</summary>
    /// <param name="olt">the OltCommunication object to use</param>
    public void ReInitializeOltConnection(OltCommunication olt)
    {
      this.olt = olt;
    }

    ///<summary>Send a GetLinkEncryptionModeRequest message through this.OltCommunication and sets this object's
    ///properties based on the GetLinkEncryptionModeResponse response.</summary>
    /// <remarks>This method will block until the response is received. You must set the values in this object 
    /// for whichever parameters don't already have default values as specified by the TIP protocol.</remarks>
    /// <exception cref="OltCommunicationLib.NoResponseException">No response message received.</exception>
    /// <exception cref="OltCommunicationLib.NackResponseException">A Nack response message was received.
    /// </exception>
    /// <exception cref="OltCommunicationLib.SendFailedException">The send did not receive the appropriate 
    /// response. The request was not sent.</exception>
    public void Get()
    {
      // Turns a NoResponse, Nack or SendFailed result into the matching exception.
      TryGet().ThrowErrorExceptions();
    }

    ///<summary>Send a GetLinkEncryptionModeRequest message through this.OltCommunication and sets this object's
    ///properties based on the GetLinkEncryptionModeResponse response.</summary>
    /// <remarks>This method will block until the response is received. Does not require the client to check for
    /// or catch any exceptions that are common to
    /// all requests.You must set the values in this object for whichever parameters don't already have default 
    /// values as specified by the TIP protocol.</remarks>
    /// <returns>GetLinkEncryptionModeRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent successfully and the proper response from the ONU was received),
    /// 1) NoResponse (The ONU did not respond),
    /// 2) Nack (The ONU sent a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// 4) UnhandledException (An unhandled exception occurred).
    /// </returns>
    public GetLinkEncryptionModeRequest.SendResult TryGet()
    {
      var request = new GetLinkEncryptionModeRequest();
      // Only the link goes out; mode and timeout come back in the response.
      request.TargetLink = TargetLink;
      var result = request.TrySend(olt);
      // On any failure the properties are left untouched, so earlier values stay in place.
      if (result.IsSuccess)
      {
        // Each assignment raises PropertyChanged only when the device value differs from the one
        // held.
        this.TargetLink = result.Response.TargetLink;
        this.Mode = result.Response.Mode;
        this.KeyExchangeTimeout = result.Response.KeyExchangeTimeout;
      }
      return result;
    }

    ///<summary>Send a SetLinkEncryptionModeRequest message containing this object's properties through this.OltCommunication</summary>
    /// <remarks>This method will block until the response is received.</remarks>
    /// <exception cref="OltCommunicationLib.NoResponseException">No response message received.</exception>
    /// <exception cref="OltCommunicationLib.NackResponseException">A Nack response message was received.
    /// </exception>
    /// <exception cref="OltCommunicationLib.SendFailedException">The send did not receive the appropriate 
    /// response. The request was not sent.</exception>
    public void Set()
    {
      TrySet().ThrowErrorExceptions();
    }

    ///<summary>Send a SetLinkEncryptionModeRequest message containing this object's properties through this.OltCommunication.</summary>
    /// <remarks>Does not require the client to check for
    /// or catch any exceptions that are common to
    /// all requests.This method will block until the response is received.</remarks>
    /// <returns>SetLinkEncryptionModeRequest.SendResult which has the possible values:
    /// 0) SendSuceess (The request was sent successfully and the proper response from the ONU was received),
    /// 1) NoResponse (The ONU did not respond),
    /// 2) Nack (The ONU sent a Nack response. This means the OLT rejected the request.
    /// Inspect SendResult.Response to determine the hardware error code),
    /// 3) SendFailed (Sending the command failed),
    /// 4) UnhandledException (An unhandled exception occurred).
    /// </returns>
    public SetLinkEncryptionModeRequest.SendResult TrySet()
    {
      var request = new SetLinkEncryptionModeRequest();
      request.TargetLink = TargetLink;
      request.Mode = Mode;
      request.KeyExchangeTimeout = KeyExchangeTimeout;
      var result = request.TrySend(olt);
      // On success only the link is echoed back; mode and timeout keep the values that were sent.
      if (result.IsSuccess)
      {
        this.TargetLink = result.Response.TargetLink;
      }
      return result;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>A copy of this object</returns>
    public LinkEncryptionModeUtil Clone()
    {
      var ret = new LinkEncryptionModeUtil(olt);
      // The link is cloned so that unpacking into the copy cannot change this object's address.
      ret.TargetLink = this.TargetLink.Clone();
      // The olt connection is shared with the copy, not cloned.
      ret.Mode = this.Mode;
      ret.KeyExchangeTimeout = this.KeyExchangeTimeout;
      return ret;
    }

    /// <summary>
    /// Creates a deep copy of this object
    /// </summary>
    /// <returns>A copy of this object</returns>
    object System.ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Indicates whether this object is equal to another LinkEncryptionModeUtil object
    /// </summary>
    /// <param name="other">Another LinkEncryptionModeUtil object to compare to</param>
    /// <returns>True if the objects are equal, false otherwise</returns>
    public bool Equals(LinkEncryptionModeUtil other)
    {
      // Equals compares link, mode and timeout only; the olt connection is not part of equality.
      if (other == null)
        return false;
      return (this.TargetLink.Equals(other.TargetLink))
      && (this.Mode.Equals(other.Mode))
      && (this.KeyExchangeTimeout.Equals(other.KeyExchangeTimeout));
    }

    /// <summary>
    /// Serialize to bytes
    /// </summary>
    /// <param name="writer">A BinaryWriter object to write serialized bytes to</param>
    public override void Pack(BinaryWriter writer)
    {
      // Byte layout: the link, then the mode as one byte, then the timeout as a little-endian
      // UInt16. Unpack must read them back in the same order.
      TargetLink.Pack(writer);
      // Mode must fit in one byte; the cast drops any higher bits.
      writer.Write((byte)Mode);
      writer.Write(KeyExchangeTimeout);
    }

    /// <summary>
    /// Deserialize from bytes
    /// </summary>
    /// <param name="reader">A BinaryReader object to read bytes from</param>
    public override void Unpack(BinaryReader reader)
    {
      try
      {
        // Reads into the existing link object instead of going through the setter.
        TargetLink.Unpack(reader);
      }
      catch (Exception)
      {
        // Each field gets its own catch so the exception names the field that failed, for example
        // a stream that ends in the middle of the link.
        throw new MessageUnpackException("TargetLink");
      }
      try
      {
        // A byte is cast straight to EncryptMode, so a value with no named member is accepted as
        // it is.
        Mode = (Ixnedex.Host.Messages.Tip.Structures.EncryptMode)reader.ReadByte();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("Mode");
      }
      try
      {
        KeyExchangeTimeout = reader.ReadUInt16();
      }
      catch (Exception)
      {
        throw new MessageUnpackException("KeyExchangeTimeout");
      }
    }
  }
}
