/*
 * Defines a request message with ID 0x00B9 whose fields, wire layout and byte length come entirely
 * from GetIgmpVlanProvisioningRequestBase; this class adds the ID, the send helpers, equality and
 * cloning. Each TrySend overload passes this request and a new, empty
 * GetIgmpVlanProvisioningResponse to the OLT connection and wraps what comes back in a SendResult.
 * Each Send overload calls the matching TrySend and then raises any error the result holds.
 * SendResult only narrows the inherited Request and Response to the concrete types.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Provides IGMP Provisioning information on a VLAN Basis.
	/// </summary>
  public class GetIgmpVlanProvisioningRequest :
    GetIgmpVlanProvisioningRequestBase, IMessageRequest, ICloneable, IEquatable<GetIgmpVlanProvisioningRequest>
  {
    #region PackableBase overrides
    #endregion

    #region IMessagePart Implementation
    /// <summary>
    /// Explicit interface implementation, so the ID can be read only through an IMessagePart
    /// reference and not as a public member.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get
      {
        return 0x00B9;
      }
    }

    public SendResult TrySend(OltCommunication olt)
    {
      // The empty response object is handed to olt.Send to be filled, so each send gets its own
      // response instance.
      return new SendResult(olt.Send(this, new GetIgmpVlanProvisioningResponse()));
    }
    public SendResult Send(OltCommunication olt)
    {
      SendResult response = this.TrySend(olt);
      // This call is the only difference from TrySend: an error in the result becomes an exception
      // instead of a returned value.
      response.ThrowErrorExceptions();
      return response;
    }
    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
    {
      // Same as the overload above, but the TimeSpan timeout is passed through to olt.Send.
      return new SendResult(olt.Send(this, new GetIgmpVlanProvisioningResponse(), timeout));
    }
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      SendResult response = this.TrySend(olt, timeout);
      response.ThrowErrorExceptions();
      return response;
    }
    public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
    {
      // Same again, with the Int32 timeout passed through unchanged.
      return new SendResult(olt.Send(this, new GetIgmpVlanProvisioningResponse(), timeoutMs));
    }
    public SendResult Send(OltCommunication olt, Int32 timeoutMs)
    {
      SendResult response = this.TrySend(olt, timeoutMs);
      response.ThrowErrorExceptions();
      return response;
    }
    #endregion

    #region IEquatable Implementation
    public bool Equals(GetIgmpVlanProvisioningRequest other)
    {
      // The cast to object makes this a reference null test that cannot reach any overloaded ==
      // operator; equality otherwise rests wholly on the base class.
      if (((object)other) == null) return false;
			return base.Equals(other);
    }
    #endregion

    #region Byte Packing Functions
    public override void Pack(BinaryWriter writer)
    {
      // No fields of its own are written, so Pack, Unpack and GetByteLength must stay in step with
      // the base class.
      base.Pack(writer);

    }

    public override void Unpack(BinaryReader reader)
    {
      base.Unpack(reader);

    }

    public override Int32 GetByteLength()
    {
			Int32 length = base.GetByteLength();
      return length;
    }
    #endregion

    #region ICloneable Implementation
    object ICloneable.Clone()
    {
      return this.Clone();
    }
    public GetIgmpVlanProvisioningRequest Clone()
    {
      // The clone is a newly constructed request; no state of this instance is copied onto it.
      GetIgmpVlanProvisioningRequest message = new GetIgmpVlanProvisioningRequest();
      return message;
    }
    #endregion

    #region ResultClass

    public class SendResult : SendMessageResponse
    {
      /// <summary>
      /// Internal, so only code in this assembly, such as TrySend, can build one from a raw
      /// SendMessageResponse.
      /// </summary>
      internal SendResult(SendMessageResponse result) : base(result) { }
      public new GetIgmpVlanProvisioningRequest Request
      {
        get
        {
          // Hides the base property with a typed view; the cast throws InvalidCastException if the
          // stored request is of another type.
          return (GetIgmpVlanProvisioningRequest)base.Request;
        }
      }
      public new GetIgmpVlanProvisioningResponse Response
      {
        get
        {
          return (GetIgmpVlanProvisioningResponse)base.Response;
        }
      }
    }
    #endregion

		/// <summary>
		/// Magic function to create a set response from a get request. This is possible because
		/// they should contain exactly the same fields and the ID field should be the only parameter
		/// necessary.
		/// </summary>
		public SetIgmpVlanProvisioningResponse ToSetResponse()
    {
      // Returns a default-constructed set response; nothing is copied into it from this request.
      SetIgmpVlanProvisioningResponse response = new SetIgmpVlanProvisioningResponse();
			return response;
    }
  }
}
