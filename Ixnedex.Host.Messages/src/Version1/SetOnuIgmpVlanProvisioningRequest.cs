using System;
using System.IO;
using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// SetOnuIgmpVlanProvisioningRequest Message Request
    /// </summary>
	public class SetOnuIgmpVlanProvisioningRequest : GetOnuIgmpVlanProvisioningResponseBase, IMessageRequest, IEquatable<SetOnuIgmpVlanProvisioningRequest>
    {

        /// <summary>
        /// Constructs a new SetOnuIgmpVlanProvisioningRequest Message
        /// </summary>
        public SetOnuIgmpVlanProvisioningRequest()
        {
        }

        // Sets the message ID for the request to "SetOnuIgmpVlanProvisioning"
        ushort IMessagePart.MessageID { get { return 212; } }

        /// <summary>
        /// Creates a new SetOnuIgmpVlanProvisioningRequest message from the specific <paramref name="onu"/>, <paramref name="actionForUnmanaged"/>, <paramref name="vlans"/>.
        /// </summary>
		public SetOnuIgmpVlanProvisioningRequest(MacAddress onu, OnuIgmpVlanGroupAction actionForUnmanaged, System.Collections.Generic.IEnumerable<OnuOneIgmpVlan> vlans)
            : this()
        {
            // Onu is the only ID field; ActionForUnmanaged and Vlans are the provisioned values.
            Onu = onu;
            ActionForUnmanaged = actionForUnmanaged;
            // Vlans is appended to, not replaced, so entries already present in the list stay
            // ahead of these.
            Vlans.AddRange(vlans);
        }

        /// <summary>
        /// Creates a new SetOnuIgmpVlanProvisioningRequest message from the specific <paramref name="onu"/>, <paramref name="actionForUnmanaged"/>, <paramref name="vlans"/>.
        /// </summary>
		public SetOnuIgmpVlanProvisioningRequest(MacAddress onu, OnuIgmpVlanGroupAction actionForUnmanaged, params OnuOneIgmpVlan[] vlans)
            : this()
        {
            Onu = onu;
            ActionForUnmanaged = actionForUnmanaged;
            // The params overload lets callers list VLANs inline; no VLANs still gives a valid
            // request with an empty list.
            Vlans.AddRange(vlans);
        }

        /// <summary>
        /// Sends the SetOnuIgmpVlanProvisioningRequest to the <paramref name="olt"/> and returns the response.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is filled from the reply; errors stay on the result rather
            // than being thrown.
            return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse()));
        }

        /// <summary>
        /// Sends the SetOnuIgmpVlanProvisioningRequest to the <paramref name="olt"/> and returns the response.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.Olt.ResponseEntryException{SetOnuIgmpVlanProvisioningResponse}">The response's fields could not be populated from the response data, or there was an error with it's ID fields.</exception>
        /// <exception cref="Oam.Structures.OamResultCodeErrorException{SetOnuIgmpVlanProvisioningResponse}">Result code error condition returned from OLT.</exception>
        /// <exception cref="ExtOam.Structures.ExtOamResultCodeErrorException{SetOnuIgmpVlanProvisioningResponse}">Result code error condition returned from OLT.</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Raises any result code error that TrySend left on the result.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the SetOnuIgmpVlanProvisioningRequest to the <paramref name="olt"/> and returns the response. If the response does not arrive within the specified <paramref name="timeout"/> then a TimeoutException is thrown.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout expired waiting for response. Request was not sent.</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed TrySend but bounded by a TimeSpan timeout.
            return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse(), timeout));
        }

        /// <summary>
        /// Sends the SetOnuIgmpVlanProvisioningRequest to the <paramref name="olt"/> and returns the response. If the response does not arrive within the specified <paramref name="timeout"/> then a TimeoutException is thrown.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout expired waiting for response. Request was not sent.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.Olt.ResponseEntryException{SetOnuIgmpVlanProvisioningResponse}">The response's fields could not be populated from the response data, or there was an error with it's ID fields.</exception>
        /// <exception cref="Oam.Structures.OamResultCodeErrorException{SetOnuIgmpVlanProvisioningResponse}">Result code error condition returned from OLT.</exception>
        /// <exception cref="ExtOam.Structures.ExtOamResultCodeErrorException{SetOnuIgmpVlanProvisioningResponse}">Result code error condition returned from OLT.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the SetOnuIgmpVlanProvisioningRequest to the <paramref name="olt"/> and returns the response. If the response does not arrive within the specified <paramref name="timeoutMs"/> then a TimeoutException is thrown.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout expired waiting for response. Request was not sent.</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout in milliseconds, for example 2000 for two seconds.
            return new SendResult(olt.Send(this, new SetOnuIgmpVlanProvisioningResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the SetOnuIgmpVlanProvisioningRequest to the <paramref name="olt"/> and returns the response. If the response does not arrive within the specified <paramref name="timeoutMs"/> then a TimeoutException is thrown.
        /// </summary>
        /// <exception cref="System.TimeoutException">Timeout expired waiting for response. Request was not sent.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.Olt.ResponseEntryException{SetOnuIgmpVlanProvisioningResponse}">The response's fields could not be populated from the response data, or there was an error with it's ID fields.</exception>
        /// <exception cref="Oam.Structures.OamResultCodeErrorException{SetOnuIgmpVlanProvisioningResponse}">Result code error condition returned from OLT.</exception>
        /// <exception cref="ExtOam.Structures.ExtOamResultCodeErrorException{SetOnuIgmpVlanProvisioningResponse}">Result code error condition returned from OLT.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The result of sending a SetOnuIgmpVlanProvisioningRequest message
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {

                // Only a successful reply is checked; a different ONU address in it throws before
                // a result is returned.
                if (IsSuccess)
                {
                    if (!(Request.Onu.Equals(Response.Onu)))
                    {
                        throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                    }
                }
            }

            /// <summary>
            /// SetOnuIgmpVlanProvisioningRequest request message to be sent
            /// </summary>
            public new SetOnuIgmpVlanProvisioningRequest Request { get { return (SetOnuIgmpVlanProvisioningRequest)base.Request; } }

            /// <summary>
            /// Response message return from Tabula OLT
            /// </summary>
            public new SetOnuIgmpVlanProvisioningResponse Response { get { return (SetOnuIgmpVlanProvisioningResponse)base.Response; } }
        }
        /// <summary>
        /// Indicates if the contents of this SetOnuIgmpVlanProvisioningRequest are equivalent to those of another
        /// </summary>
        /// <param name="other">Another SetOnuIgmpVlanProvisioningRequest object to compare this SetOnuIgmpVlanProvisioningRequest to</param>
        /// <returns>Returns true if the contents of this SetOnuIgmpVlanProvisioningRequest are equivalent to those of another SetOnuIgmpVlanProvisioningRequest</returns>
		public bool Equals(SetOnuIgmpVlanProvisioningRequest other)
        {
            // Equality rests entirely on the base fields.
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        // Packs this message into a binary format suitable for transporting to an OLT
		public override void Pack(BinaryWriter writer)
        {
            // This request derives from the get response base, so it is written with the get
            // response layout carrying the VLAN list.
            base.Pack(writer);
        }

        // Unpacks this message from a binary format suitable for transporting to an OLT
        // Since messages are the final part of a packet, a goal of this method is to read everything
  		public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        // Provides the amount of bytes this message will consume when formatted for Tabula.
        //
        // WARNING: If a field's length cannot be determined from its datum, it will be unpacked
        //          This means if field elements don't have static byte lengths, you can receive unexpected behavior if not all array elements are present
		public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Creates a deep copy of this SetOnuIgmpVlanProvisioningRequest
        /// </summary>
        /// <returns>A deep copy of this SetOnuIgmpVlanProvisioningRequest</returns>
		public SetOnuIgmpVlanProvisioningRequest Clone()
        {
            SetOnuIgmpVlanProvisioningRequest clone = new SetOnuIgmpVlanProvisioningRequest();
            // Onu and Vlans are cloned so the copy shares neither the address nor the list with
            // this request.
            clone.Onu = Onu.Clone();
            clone.ActionForUnmanaged = ActionForUnmanaged;
            clone.Vlans = Vlans.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts the SetOnuIgmpVlanProvisioningRequest to its response counterpart
        /// </summary>
        /// <returns>A GetOnuIgmpVlanProvisioningResponse holding a deep copy of this SetOnuIgmpVlanProvisioningRequest's fields</returns>
        public Version1.GetOnuIgmpVlanProvisioningResponse ToGetResponse()
        {
            // A set request already carries every field of a get response, so it converts directly
            // to one.
            Version1.GetOnuIgmpVlanProvisioningResponse clone = new Version1.GetOnuIgmpVlanProvisioningResponse();
            clone.Onu = Onu.Clone();
            clone.ActionForUnmanaged = ActionForUnmanaged;
            clone.Vlans = Vlans.Clone();
            return clone;

        }
    }
}
