/*
 * Defines the request and response messages for ID 129, which set the auto-negotiation
 * capabilities of an ONU port. The request carries OnuPort and CurrentCaps, while the response
 * carries only OnuPort. Field storage, packing and byte length come from the base classes. Each
 * TrySend overload hands the request and a new empty response to olt.Send and wraps what comes
 * back in SendResult, which checks that the reply names the same port. Each Send overload does the
 * same and then raises on failure. ToGetResponse and ToGetRequest map these messages onto the Get
 * messages for the descriptor's converters.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request message for Set Port Auto Negotiation Capabilities
    /// </summary>
    public class SetPortAutoNegotiationCapabilitiesRequest : 
        SetPortAutoNegotiationCapabilitiesRequestBase, IMessageRequest,
        ICloneable, IEquatable<SetPortAutoNegotiationCapabilitiesRequest>
    {
        /// <summary>
        /// Constructs a new blank structure.
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesRequest() { }

        /// <summary>
        /// Convenience constructor that fills both request fields in one step, using the same
        /// properties as the blank form.
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesRequest(PortLabel onuPort, OnuAutoNegoCaps currentCaps)
            : this()
        {
            OnuPort = onuPort;
            CurrentCaps = currentCaps;
        }

        #region IMessagePart Members

        /// <summary>
        /// The same ID, 129, is returned by the response class and passed to the descriptor, which
        /// keeps request, response and descriptor paired.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return (ushort)129; }
        }

        #endregion

        /// <summary>
        /// Send the message to the OLT. This method returns the raw send and
        /// response messages if you need full control.
        /// </summary>
        /// <param name="olt">Destination Olt</param>    
        /// <returns>
        /// SendMessageResponse corresponding to the actual Send result.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // olt must not be null, because it is dereferenced here. The fresh response object is
            // the one that olt.Send fills in and SendResult later exposes as Response.
            return new SendResult(
                olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse())
                );
        }

        /// <summary>
        /// Throwing variant of TrySend. It makes the same call, then ThrowErrorExceptions raises
        /// for a failed result, so only successful results are returned.
        /// </summary>
        public SendResult Send(OltCommunication olt) 
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Same as TrySend(olt), but passes an explicit TimeSpan timeout on to olt.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse(), timeout)
                );
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) 
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Same again, with the timeout given as a whole number of milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new SetPortAutoNegotiationCapabilitiesResponse(), timeoutMs)
                );
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) 
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
    
        /// <summary>
        /// Result of a Send operation.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The base constructor runs first, so IsSuccess, Request and Response are usable here.
            /// A successful reply whose OnuPort differs from the sent one throws
            /// IDFieldMismatchException from this constructor, so TrySend throws instead of
            /// returning a result. Failed results skip the comparison.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                {
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! OnuPort value was {0}, is now {1}",
                        Request.OnuPort,
                        Response.OnuPort)
                        );
                }
            }
            /// <summary>Copy of the sent message</summary>
            public new SetPortAutoNegotiationCapabilitiesRequest Request
            {
                get { return (SetPortAutoNegotiationCapabilitiesRequest)base.Request; }
            }
            /// <summary>Copy of the received message</summary>
            public new SetPortAutoNegotiationCapabilitiesResponse Response
            {
                get { return (SetPortAutoNegotiationCapabilitiesResponse)base.Response; }
            }
        }

        /// <summary>
        /// Null gives false; otherwise the fields held in the base class decide equality.
        /// </summary>
        public bool Equals(SetPortAutoNegotiationCapabilitiesRequest other)
        {
            if(other == null) return false;
            return base.Equals(other);
        }
        /// <summary>
        /// The class adds no fields of its own, so Pack, Unpack and GetByteLength all defer to the
        /// base.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// OnuPort is deep-copied through its own Clone so the copy does not share the port object;
        /// CurrentCaps is copied by assignment.
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesRequest Clone()
        {
            SetPortAutoNegotiationCapabilitiesRequest copy = new SetPortAutoNegotiationCapabilitiesRequest();
            copy.OnuPort = OnuPort.Clone();
            copy.CurrentCaps = CurrentCaps;
            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Feeds the descriptor's request converter: the Get response takes this request's port
        /// (cloned) and capabilities, and PhysicalCaps is not set here.
        /// </summary>
        public GetPortAutoNegotiationCapabilitiesResponse ToGetResponse()
        {
            GetPortAutoNegotiationCapabilitiesResponse rsp = new GetPortAutoNegotiationCapabilitiesResponse();
            rsp.OnuPort = OnuPort.Clone();
            rsp.CurrentCaps = CurrentCaps;
            return rsp;
        }
    }

    /// <summary>
    /// Response message for Set Port Auto Negotiation Capabilities
    /// </summary>
    public class SetPortAutoNegotiationCapabilitiesResponse : 
        SetPortAutoNegotiationCapabilitiesResponseBase, IMessageResponse,
        ICloneable, IEquatable<SetPortAutoNegotiationCapabilitiesResponse>
    {
        /// <summary>
        /// Constructs a new blank structure.
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesResponse() { }


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return (ushort)129; }
        }

        #endregion


        /// <summary>
        /// Null gives false; otherwise base-class equality decides.
        /// </summary>
        public bool Equals(SetPortAutoNegotiationCapabilitiesResponse other)
        {
            if(other == null) return false;
            return base.Equals(other);
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Only OnuPort is copied, matching the single field the descriptor lists for this
        /// response.
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesResponse Clone()
        {
            SetPortAutoNegotiationCapabilitiesResponse copy = new SetPortAutoNegotiationCapabilitiesResponse();
            copy.OnuPort = OnuPort.Clone();
            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Feeds the descriptor's response converter: builds a Get request addressed to a clone of
        /// the same port.
        /// </summary>
        public GetPortAutoNegotiationCapabilitiesRequest ToGetRequest()
        {
            GetPortAutoNegotiationCapabilitiesRequest req = new GetPortAutoNegotiationCapabilitiesRequest();
            req.OnuPort = OnuPort.Clone();
            return req;
        }
    }
}
