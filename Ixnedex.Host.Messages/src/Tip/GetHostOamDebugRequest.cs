using System;
using System.Linq;
using System.ComponentModel; //INotifyPropertyChanged

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Encapsulates a GetHostOamDebug message.
    /// </summary>
    public class GetHostOamDebugRequest : GetHostOamDebugRequestBase, IMessageRequest, System.ICloneable, System.IEquatable<GetHostOamDebugRequest>
    {
        #region Construction and Initilaization
        /// <summary>
        /// Creates a new GetHostOamDebugRequest object with all fields initialized to default values
        /// </summary>
        public GetHostOamDebugRequest() : base()
        { }

        /// <summary>
        /// Creates a new GetHostOamDebugRequest object with all fields initialized to the provided values
        /// </summary>
        /// <param name="linkMac">Parameter</param>
        public GetHostOamDebugRequest(MacAddress linkMac) : base(linkMac)
        { }

        #endregion

        #region IMessage Members

        UInt16 IMessagePart.MessageID
        {
            // ID 0x0108 is shared by this request and GetHostOamDebugResponse.
            get { return 0x0108; }
        }

        /// <summary>
        /// Sends this request to the remote system via the specified OltCommunication object
        /// </summary>
        /// <returns>
        /// A SendResult object containing references to this request and 
        /// the response received from the remote device, as well as
        /// success/failure information if the response was not received.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response is created for each send, and the SendResult constructor then
            // checks that the addresses in the request and response agree.
            return new GetHostOamDebugRequest.SendResult(olt.Send(this, new GetHostOamDebugResponse()));
        }

        /// <summary>
        /// Sends a GetHostOamDebug request via the specified OltCommunication object
        /// </summary>
        /// <returns>
        /// A SendResult object containing references to this request and 
        /// the response received from the remote device, as well as success information.
        /// </returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request to the remote system via the specified OltCommunication object, 
        /// and waits for confirmation for the specified time period.
        /// </summary>
        /// <returns>
        /// A SendResult object containing references to this request and 
        /// the response received from the remote device, as well as
        /// success/failure information if the response was not received.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetHostOamDebugRequest.SendResult(olt.Send(this, new GetHostOamDebugResponse(), timeout));
        }

        /// <summary>
        /// Sends a GetHostOamDebug request via the specified OltCommunication object, 
        /// and waits for confirmation for the specified time period.
        /// </summary>
        /// <returns>
        /// A SendResult object containing references to this request and 
        /// the response received from the remote device, as well as success information.
        /// </returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Sends this request to the remote system via the specified OltCommunication object, 
        /// and waits for confirmation for the specified time period.
        /// </summary>
        /// <returns>
        /// A SendResult object containing references to this request and 
        /// the response received from the remote device, as well as
        /// success/failure information if the response was not received.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetHostOamDebugRequest.SendResult(olt.Send(this, new GetHostOamDebugResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends a GetHostOamDebug request via the specified OltCommunication object, 
        /// and waits for confirmation for the specified time period.
        /// </summary>
        /// <returns>
        /// A SendResult object containing references to this request and 
        /// the response received from the remote device, as well as success information.
        /// </returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<Message> Members

        public bool Equals(GetHostOamDebugRequest other)
        {
            if (object.ReferenceEquals(other, null)) { return false; }
            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The request and the base class share the same layout, which is only the 6-byte link
            // address.
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int totalLength = base.GetByteLength();
            return totalLength;
        }

        #endregion

        #region ICloneable Members
        /// <summary>
        /// Performs a complete deep copy of this GetHostOamDebugRequest.
        /// </summary>
        /// <returns>A copy of this GetHostOamDebugRequest.</returns>
        public GetHostOamDebugRequest Clone()
        {
            GetHostOamDebugRequest clone = new GetHostOamDebugRequest();
            // The address is cloned so that changing the clone does not change this request.
            clone.LinkMac = this.LinkMac.Clone();
            return clone;
        }
        /// <summary>
        /// Implements ICloneable non-generic interface. Calls typesafe method.
        /// </summary>
        /// <returns>A copy of this message.</returns>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Creates a SetHostOamDebugResponse initialized to this request's value.
        /// </summary>
        /// <returns>A SetHostOamDebugResponse initialized to this request's value.</returns>
        public SetHostOamDebugResponse ToSetResponse()
        {
            // Only the link address is carried across; the response keeps its own defaults for
            // everything else.
            SetHostOamDebugResponse response = new SetHostOamDebugResponse();
            response.LinkMac = this.LinkMac.Clone();
            return response;
        }

        #region SendMessageResponse Subclass
        /// <summary>
        /// Class that encapsulates a set of references from a GetHostOamDebugRequest sent
        /// via this OltCommunication object,and the Response object that was received from the remote system.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                //Confirm that LinkMac values match
                if (this.IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))
                {
                    // Throwing here means a reply for a different link never reaches the caller as
                    // a result, even when TrySend was used.
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! LinkMac value was {0}, is now {1}", Request.LinkMac, Response.LinkMac));
                }
            }

            /// <summary>
            /// Gets a reference to the request object provided to this SendResult
            /// </summary>
            public GetHostOamDebugRequest Request
            { get { return (GetHostOamDebugRequest)base.Request; } }
            /// <summary>
            /// Gets a reference to the response object created by this SendResult
            /// </summary>
            public GetHostOamDebugResponse Response
            { get { return (GetHostOamDebugResponse)base.Response; } }
        }
        #endregion
    }
}
