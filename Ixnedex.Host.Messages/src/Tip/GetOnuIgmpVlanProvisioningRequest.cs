using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// One FN sends request to other FN to get IGMP VLAN provisioning for specified ONU. FN receives the request, check the IGMP VLAN provision data locally and send response to the sender. This message is valid for both Functions.
	/// </summary>
	public class GetOnuIgmpVlanProvisioningRequest : GetOnuIgmpVlanProvisioningRequestBase, IMessageRequest, IEquatable<GetOnuIgmpVlanProvisioningRequest>, ICloneable
	{
		/// <summary>
		/// Creates a new instance of the GetOnuIgmpVlanProvisioningRequest message type.
		/// </summary>
		public GetOnuIgmpVlanProvisioningRequest() : base() {}

		/// <summary>
        /// Creates a new instance of the GetOnuIgmpVlanProvisioningRequest message type.
        /// </summary>
		public GetOnuIgmpVlanProvisioningRequest(MacAddress onu) : this()
        {
			this.Onu = onu;
		}

		#region IMessageRequest implementation
		/// <summary>
		/// The request and the response share ID 0xD3, and the descriptor registers the same ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0xD3; } }

		/// <summary>
        /// Sends the message using the given OltCommunication.
        /// Return an object that can determine the success or
        /// failure of the request, report errrors, or extract
        /// the respose. Return value will not be null.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response object is passed in for the connection to fill from the reply.
            return new SendResult(olt.Send(this, new GetOnuIgmpVlanProvisioningResponse()));
        }

        /// <summary>
        /// Sends the message using the given OltCommunication and
        /// returns the requested response.
        /// Throws an exception if there is an error
        /// i.e. if TrySend().IsSuccess == false
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // The same as TrySend, except that a failed result is turned into an exception.
            SendResult sendReturn = this.TrySend(olt);
            sendReturn.ThrowErrorExceptions();
            return sendReturn;
        }

        /// <summary>
        /// Sends the message using the given OltCommunication.
        /// Return an object that can determine the success or
        /// failure of the request, report errrors, or extract
        /// the respose. Return value will not be null.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // This overload passes the timeout to the connection; the one without a timeout uses
            // the connection's own default.
            return new SendResult(olt.Send(this, new GetOnuIgmpVlanProvisioningResponse(), timeout));
        }

        /// <summary>
        /// Sends the message using the given OltCommunication and
        /// returns the requested response.
        /// Throws an exception if there is an error
        /// i.e. if TrySend().IsSuccess == false
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult sendReturn = this.TrySend(olt, timeout);
            sendReturn.ThrowErrorExceptions();
            return sendReturn;
        }

        /// <summary>
        /// Sends the message using the given OltCommunication.
        /// Return an object that can determine the success or
        /// failure of the request, report errrors, or extract
        /// the respose. Return value will not be null.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout here is in milliseconds.
            return new SendResult(olt.Send(this, new GetOnuIgmpVlanProvisioningResponse(), timeoutMs));
        }
    
        /// <summary>
        /// Sends the message using the given OltCommunication and
        /// returns the requested response.
        /// Throws an exception if there is an error
        /// i.e. if TrySend().IsSuccess == false
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult sendReturn = this.TrySend(olt, timeoutMs);
            sendReturn.ThrowErrorExceptions();
            return sendReturn;
        }

		/// <summary>
        /// SendResult is an extended form of the SendMessageResponse object. It stores the
        /// original request that created its response and the response
        /// itself, and checks that the ID fields of both match.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) 
            {
				// The check runs only on success, because on failure the response may be missing.
				// A reply for a different ONU throws from the constructor, so even TrySend can
				// throw.
				if (this.IsSuccess && (!(this.Request.Onu.Equals(this.Response.Onu)))) 
				{ throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu)); }
			}
            
			/// <summary>
            /// Gets the Request object as a GetOnuIgmpVlanProvisioningRequest.
            /// </summary>
            public new GetOnuIgmpVlanProvisioningRequest Request { get { return (GetOnuIgmpVlanProvisioningRequest)base.Request; } }

			/// <summary>
            /// Gets the response object as a GetOnuIgmpVlanProvisioningResponse.
            /// </summary>
            public new GetOnuIgmpVlanProvisioningResponse Response { get { return (GetOnuIgmpVlanProvisioningResponse)base.Response; } }
        }
		#endregion

		#region GetOnuIgmpVlanProvisioningRequest Equals methods

		/// <summary>
		/// Compares a <see cref="GetOnuIgmpVlanProvisioningRequest"/> object with another for equality.
		/// </summary>
		public bool Equals(GetOnuIgmpVlanProvisioningRequest other)
		{
			if (other == null) {return false;}
			// There are no fields beyond the base ones, so equality is the base comparison of Onu.
			return (base.Equals(other));
		}
		#endregion

		/// <summary>
		/// Serializes this object's values into a binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes binary reader's values into this object.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
        /// It Retrieves the total number of byte arrays that can be packed thas message
        /// </summary>
        public override	int GetByteLength()
        {
			// The request adds no fields, so its length is the base 6 bytes.
			int l = base.GetByteLength();
			return l;
		}

		#region ICloneable Members

		/// <summary>
		/// Creates an exact replica of this object. All members are cloned.
		/// </summary>
		public GetOnuIgmpVlanProvisioningRequest Clone()
		{
			GetOnuIgmpVlanProvisioningRequest obj = new GetOnuIgmpVlanProvisioningRequest();
			// The MAC is cloned so that changing the copy does not change this request.
			obj.Onu = this.Onu.Clone();
			return obj;
		}
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
        /// It converts this message to an equal response message
        /// </summary>
        public SetOnuIgmpVlanProvisioningResponse ToSetResponse()
        {
			// A Get request carries only the ONU, so the Set response built from it holds only
			// Onu; its other fields keep their defaults.
			SetOnuIgmpVlanProvisioningResponse ret = new SetOnuIgmpVlanProvisioningResponse();
			ret.Onu = this.Onu.Clone();
			return ret;
		}
	} // end of class GetOnuIgmpVlanProvisioningRequest
} // end of namespace Ixnedex.Host.Messages.Tip
