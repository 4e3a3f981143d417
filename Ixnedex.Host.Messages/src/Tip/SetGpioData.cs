/*
 * Defines the request and response pair for message 0x005E, which sets GPIO data on an ONU
 * addressed by a MAC address. The request takes its fields from the Get GPIO response base (Onu,
 * RequestPorts, ReqPortsStatus), and the response takes its fields from the Get GPIO request base.
 * Packing, length and equality therefore come entirely from those bases. Sending passes the
 * request and a new empty response to OltCommunication.Send, then wraps the outcome in SendResult,
 * which checks on success that the echoed ID fields still match. ToGetResponse and ToGetRequest
 * rebuild each side as its Get counterpart.
 */
#region


using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Because it derives from the Get response base, this request carries the same data fields a
    /// Get reply carries, ReqPortsStatus included.
    /// </summary>
    public class SetOnuGpioDataRequest : GetOnuGpioDataResponseBase, IMessageRequest
    {
        #region Construction
        /// <summary>
        /// Leaves every field at its default; Clone and Unpack rely on this and then fill the
        /// fields one by one.
        /// </summary>
        public SetOnuGpioDataRequest()
        {
        }

        /// <summary>
        /// Sets Onu and RequestPorts, which SendResult later compares against the reply, plus
        /// ReqPortsStatus, which is not compared.
        /// </summary>
        public SetOnuGpioDataRequest(
                                   MacAddress onu,
                                   UInt32 requestPorts,
                                   UInt32 reqPortsStatus)
        {
            Onu = onu;
            RequestPorts = requestPorts;
            ReqPortsStatus = reqPortsStatus;
        }
        #endregion Construction

        #region IMessagePart Support
        /// <summary>
        /// Implemented explicitly, so the ID can only be read through an IMessagePart reference;
        /// SetOnuGpioDataResponse returns the same 0x005E.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x005E; }
        }

        #endregion IMessagePart Support

        #region Sending
        /// <summary>
        /// Does not raise error exceptions for a failed exchange, but the SendResult constructor
        /// can still throw IDFieldMismatchException when a successful reply changes an ID field.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuGpioDataResponse()));
        }

        /// <summary>
        /// TrySend followed by ThrowErrorExceptions, so failures surface as exceptions and the
        /// result is returned only when none is thrown.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Same exchange with an explicit TimeSpan timeout handed straight to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt,
                                  TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuGpioDataResponse(),
                           timeout));
        }

        public SendResult Send(OltCommunication olt,
                                  TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Same as the TimeSpan overload, but takes the timeout as an Int32 count of milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt,
                                  Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuGpioDataResponse(), 
                           timeoutMs));
        }

        public SendResult Send(OltCommunication olt,
                                  Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
                return result;
        }

        /// <summary>
        /// Wraps the framework response and narrows Request and Response to this message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            #region Construction
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // ID checks run only when IsSuccess is true; failed exchanges are left to
                // ThrowErrorExceptions or the caller.
                if (IsSuccess)
                {
                    // Onu is checked first. For example, sending to MAC A and getting a reply for
                    // MAC B throws "Onu value was A, is now B" before RequestPorts is compared.
                    if (!Request.Onu.Equals(Response.Onu))
                    {
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Onu value was {0}, is now {1}",
                                Request.Onu, Response.Onu)
                        );
                    }
                    // RequestPorts is compared with Equals on the two UInt32 values; a reply for a
                    // different port mask is rejected the same way.
                    if (!Request.RequestPorts.Equals(Response.RequestPorts))
                    {
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! RequestPorts value was {0}, is now {1}",
                                Request.RequestPorts, Response.RequestPorts)
                        );
                    }
                            }
            }
            #endregion Construction

            #region Public Properties
            /// <summary>
            /// The casts hold for results built by TrySend, which always pairs this request with a
            /// SetOnuGpioDataResponse.
            /// </summary>
            public new SetOnuGpioDataRequest Request
            {
                get { return (SetOnuGpioDataRequest) base.Request; }
            }

            public new SetOnuGpioDataResponse Response
            {
                get { return (SetOnuGpioDataResponse) base.Response; }
            }
            #endregion Public Properties
        }
        #endregion Sending

        #region IPackable Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        /// <summary>
        /// Adds no members of its own, so the wire layout, Unpack and GetByteLength match the Get
        /// response base exactly.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
                        base.Unpack(reader);
        }
        #endregion IPackable Support

        #region IHasByteLength Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        public override Int32 GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        #endregion IHasByteLength Support

        #region IEquatable<SetOnuGpioDataRequest> Support

        /// <summary>
        /// A null argument gives false; otherwise the result is decided entirely by the base class
        /// comparison.
        /// </summary>
        public bool Equals(
            SetOnuGpioDataRequest other)
        {
            //Check for null.
            if (ReferenceEquals(other, null)) return false;

            //Check that fields are equal.
            return base.Equals(other);
        }

        #endregion IEquatable<SetOnuGpioDataRequest> Support

        #region ICloneable Support
        /// <summary>
        /// Onu goes through Clone so the copy gets its own MacAddress; the two UInt32 fields are
        /// copied by value.
        /// </summary>
        public new SetOnuGpioDataRequest Clone()
        {
            var result = new SetOnuGpioDataRequest();
            result.Onu = Onu.Clone();
                        result.RequestPorts = RequestPorts;
            result.ReqPortsStatus = ReqPortsStatus;
            return result;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Support

        /// <summary>
        /// Builds a GetOnuGpioDataResponse holding the same three values, cloning Onu just as Clone
        /// does.
        /// </summary>
        public GetOnuGpioDataResponse ToGetResponse()
        {
            var result = new GetOnuGpioDataResponse();
            result.Onu = Onu.Clone();
                        result.RequestPorts = RequestPorts;
            result.ReqPortsStatus = ReqPortsStatus;
            return result;
        }
    }

    /// <summary>
    /// Derives from the Get request base; Clone and ToGetRequest copy only Onu and RequestPorts.
    /// </summary>
    public class SetOnuGpioDataResponse : GetOnuGpioDataRequestBase,
                                       IMessageResponse
    {
        #region Construction
        public SetOnuGpioDataResponse()
        {
        }

        #endregion Construction

        #region IMessagePart support
        UInt16 IMessagePart.MessageID
        {
            get {
                                return 0x005E;
            }
        }
        #endregion IMessagePart support

        #region IPackable Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
                        base.Unpack(reader);
        }
        #endregion IPackable Support

        #region IHasByteLength Support
        #region Single Members
        #endregion Single Members

        #region Composite Members
        #endregion Composite Members

        public override Int32 GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }
        #endregion IHasByteLength Support

        #region IEquatable<SetOnuGpioDataResponse> Support
        public bool Equals(SetOnuGpioDataResponse other)
        {
            //Check for null.
            if (ReferenceEquals(other, null)) return false;

            //Check that fields are equal.
            return base.Equals(other);
        }
        #endregion IEquatable<SetOnuGpioDataResponse> Support

        #region ICloneable Support
        /// <summary>
        /// Copies only Onu (cloned) and RequestPorts, the same two values SendResult compares.
        /// </summary>
        public new SetOnuGpioDataResponse Clone()
        {
            var result = new SetOnuGpioDataResponse();
            result.Onu = Onu.Clone();   result.RequestPorts = RequestPorts;   return result;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Support

        /// <summary>
        /// Builds a GetOnuGpioDataRequest for the same Onu and RequestPorts.
        /// </summary>
        public GetOnuGpioDataRequest ToGetRequest()
        {
            var result = new GetOnuGpioDataRequest();
            result.Onu = Onu.Clone();
            result.RequestPorts = RequestPorts;            return result;
        }
    }
}
