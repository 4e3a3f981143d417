using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Get OLT IP Multicast Global Provisioning Request
  /// </summary>
  public class GetOltIPMulticastGlobalProvisioningRequest : GetOltIPMulticastGlobalProvisioningRequestBase, IMessageRequest, IEquatable<GetOltIPMulticastGlobalProvisioningRequest>
  {
    /// <summary>
    /// Constructs a new instance
    /// </summary>
    public GetOltIPMulticastGlobalProvisioningRequest()
      : base()
    {
    }

    /// <summary>
    /// The request and the response carry the same message ID.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get { return 0x014e; }
    }

    /// <summary>
    /// Upon sending a message, these values provide the response and further status details.
    /// </summary>
    public new class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result)
        : base(result)
      {
      }

      /// <summary>
      /// The request instance
      /// </summary>
      new public GetOltIPMulticastGlobalProvisioningRequest Request
      {
        // The cast holds because TrySend always builds the result from this request type.
        get { return (GetOltIPMulticastGlobalProvisioningRequest)base.Request; }
      }

      /// <summary>
      /// The response instance
      /// </summary>
      new public GetOltIPMulticastGlobalProvisioningResponse Response
      {
        // The cast holds because TrySend always passes a new response of this type to Send.
        get { return (GetOltIPMulticastGlobalProvisioningResponse)base.Response; }
      }
    }

    /// <summary>
    /// Sends the default message to the remote device with the default timeout and returns a result instance
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <returns>Result</returns>
    public new SendResult TrySend(OltCommunication olt)
    {
      // A fresh response is created for every send, so results never share response instances.
      return new SendResult(olt.Send(this, new GetOltIPMulticastGlobalProvisioningResponse()));
    }

    /// <summary>
    /// Sends the default message to the remote device with the default timeout, and throws exceptions on errors.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <returns>Result</returns>
    public new SendResult Send(OltCommunication olt)
    {
      // TrySend runs first and the error check follows, so the result is already built when an
      // exception is thrown.
      SendResult rslt = TrySend(olt);
      rslt.ThrowErrorExceptions();
      return rslt;
    }

    /// <summary>
    /// Sends the default message to the remote device with the specified timeout, and returns a result instance.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <param name="timeout">Timeout value</param>
    /// <returns>Result</returns>
    public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new GetOltIPMulticastGlobalProvisioningResponse(), timeout));
    }

    /// <summary>
    /// Sends the default message to the remote device with the specified timeout, and throws exceptions on errors.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <param name="timeout">Timeout value</param>
    /// <returns>Result</returns>
    public new SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult rslt = TrySend(olt, timeout);
      rslt.ThrowErrorExceptions();
      return rslt;
    }

    /// <summary>
    /// Sends the default message to the remote device with the specified timeout in milliseconds, and returns a result instance.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <param name="timeoutMs">Timeout value</param>
    /// <returns>Result</returns>
    public new SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
    {
      return new SendResult(olt.Send(this, new GetOltIPMulticastGlobalProvisioningResponse(), timeoutMs));
    }

    /// <summary>
    /// Sends the default message to the remote device with the specified timeout in milliseconds, and throws exceptions on errors.
    /// </summary>
    /// <param name="olt">Comm object</param>
    /// <param name="timeoutMs">Timeout value</param>
    /// <returns>Result</returns>
    public new SendResult Send(OltCommunication olt, Int32 timeoutMs)
    {
      SendResult rslt = TrySend(olt, timeoutMs);
      rslt.ThrowErrorExceptions();
      return rslt;
    }

    /// <summary>
    /// Determines wether this instance is equal to another instance
    /// </summary>
    /// <param name="other">Other instance</param>
    /// <returns>True of equal, false otherwise</returns>
    public bool Equals(GetOltIPMulticastGlobalProvisioningRequest other)
    {
      if (other == null) return false;
      // This request adds no fields of its own, so equality is decided entirely by the base class.
      if (!base.Equals(other)) return false;

      return true;
    }

    /// <summary>
    /// Packs the object binary format
    /// </summary>
    /// <param name="writer">Binary writer</param>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    /// <summary>
    /// Unpacks the object binary format
    /// </summary>
    /// <param name="reader">Binary reader</param>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    /// <summary>
    /// Returns the byte length of this instance
    /// </summary>
    /// <returns>Byte length</returns>
    public override Int32 GetByteLength()
    {
      // No fields are added here, so the length is exactly the base length.
      var length = base.GetByteLength();
      return length;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    public new GetOltIPMulticastGlobalProvisioningRequest Clone()
    {
      // The request has no fields to copy, so a new instance is a full clone.
      GetOltIPMulticastGlobalProvisioningRequest clone = new GetOltIPMulticastGlobalProvisioningRequest();
      return clone;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    Object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Determines an appropriate set response for this message
    /// </summary>
    /// <returns>Set/device response</returns>
    public SetOltIPMulticastGlobalProvisioningResponse ToSetResponse()
    {
      // The set response is created empty because the get request carries no values to copy into
      // it.
      SetOltIPMulticastGlobalProvisioningResponse newMessage = new SetOltIPMulticastGlobalProvisioningResponse();
      return newMessage;
    }
  }

  /// <summary>
  /// Get OLT IP Multicast Global Provisioning Response
  /// </summary>
  public class GetOltIPMulticastGlobalProvisioningResponse : GetOltIPMulticastGlobalProvisioningResponseBase, IMessageResponse, IEquatable<GetOltIPMulticastGlobalProvisioningResponse>
  {
    /// <summary>
    /// Constructs a new instance
    /// </summary>
    public GetOltIPMulticastGlobalProvisioningResponse()
      : base()
    {
    }

    /// <summary>
    /// This matches the request's ID, so a response pairs with its request by ID.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get { return 0x014e; }
    }

    /// <summary>
    /// Determines wether this instance is equal to another instance
    /// </summary>
    /// <param name="other">Other instance</param>
    /// <returns>True of equal, false otherwise</returns>
    public bool Equals(GetOltIPMulticastGlobalProvisioningResponse other)
    {
      if (other == null) return false;
      if (!base.Equals(other)) return false;

      return true;
    }

    /// <summary>
    /// Packs the object binary format
    /// </summary>
    /// <param name="writer">Binary writer</param>
    public override void Pack(System.IO.BinaryWriter writer)
    {
      base.Pack(writer);
    }

    /// <summary>
    /// Unpacks the object binary format
    /// </summary>
    /// <param name="reader">Binary reader</param>
    public override void Unpack(System.IO.BinaryReader reader)
    {
      base.Unpack(reader);
    }

    /// <summary>
    /// Returns the byte length of this instance
    /// </summary>
    /// <returns>Byte length</returns>
    public override Int32 GetByteLength()
    {
      var length = base.GetByteLength();
      return length;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    public new GetOltIPMulticastGlobalProvisioningResponse Clone()
    {
      GetOltIPMulticastGlobalProvisioningResponse clone = new GetOltIPMulticastGlobalProvisioningResponse();
      // The clone copies exactly the three provisioning values, the same set that ToSetRequest
      // carries over.
      clone.MaxGroups = this.MaxGroups;
      clone.GlobalBwPool = this.GlobalBwPool;
      clone.Options = this.Options;
      return clone;
    }

    /// <summary>
    /// Clones this instance
    /// </summary>
    /// <returns>Cloned</returns>
    Object ICloneable.Clone()
    {
      return Clone();
    }

    /// <summary>
    /// Determines an appropriate set request for this message
    /// </summary>
    /// <returns>Set/host request</returns>
    public SetOltIPMulticastGlobalProvisioningRequest ToSetRequest()
    {
      SetOltIPMulticastGlobalProvisioningRequest newMessage = new SetOltIPMulticastGlobalProvisioningRequest();
      // The fields read from the device are copied into a set request, so the current settings can
      // be written back unchanged or after edits.
      newMessage.MaxGroups = this.MaxGroups;
      newMessage.GlobalBwPool = this.GlobalBwPool;
      newMessage.Options = this.Options;
      return newMessage;
    }
  }
}
