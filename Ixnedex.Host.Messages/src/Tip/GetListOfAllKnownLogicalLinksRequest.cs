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
    /// Encapsulates a GetListOfAllKnownLogicalLinks message.
    /// </summary>
    public class GetListOfAllKnownLogicalLinksRequest : PackableNotifyBase, IMessageRequest, System.ICloneable, System.IEquatable<GetListOfAllKnownLogicalLinksRequest>
    {
        #region IMessage Members

        UInt16 IMessagePart.MessageID
        {
            // The request and its response share message ID 0x0076, and the descriptor registers
            // the same value.
            get { return 0x0076; }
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
            // Each send creates a fresh response object for the connection to fill, so results
            // from earlier sends are never reused.
            return new GetListOfAllKnownLogicalLinksRequest.SendResult(olt.Send(this, new GetListOfAllKnownLogicalLinksResponse()));
        }

        /// <summary>
        /// Sends a GetListOfAllKnownLogicalLinks request via the specified OltCommunication object
        /// </summary>
        /// <returns>
        /// A SendResult object containing references to this request and 
        /// the response received from the remote device, as well as success information.
        /// </returns>
        public SendResult Send(OltCommunication olt)
        {
            // The Send overloads wrap the matching TrySend and turn a failed result into an
            // exception; TrySend returns the failure to the caller instead.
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
            // This is the same exchange as the parameterless overload, with the wait bounded by
            // the given timeout.
            return new GetListOfAllKnownLogicalLinksRequest.SendResult(olt.Send(this, new GetListOfAllKnownLogicalLinksResponse(), timeout));
        }

        /// <summary>
        /// Sends a GetListOfAllKnownLogicalLinks request via the specified OltCommunication object, 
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
            // The timeout here is given in milliseconds instead of as a TimeSpan.
            return new GetListOfAllKnownLogicalLinksRequest.SendResult(olt.Send(this, new GetListOfAllKnownLogicalLinksResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends a GetListOfAllKnownLogicalLinks request via the specified OltCommunication object, 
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

        /// <summary>
        /// The request has no fields, so any two non-null instances are equal.
        /// </summary>
        public bool Equals(GetListOfAllKnownLogicalLinksRequest other)
        {
            if (object.ReferenceEquals(other, null)) { return false; }
            return true;
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// The request carries no payload, so nothing is written; this agrees with GetByteLength
        /// returning zero.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }
        #endregion

        #region IHasByteLength Members

        public virtual int GetByteLength()
        {
            int totalLength = 0;
            return totalLength;
        }

        #endregion

        #region ICloneable Members
        /// <summary>
        /// Performs a complete deep copy of this GetListOfAllKnownLogicalLinksRequest.
        /// </summary>
        /// <returns>A copy of this GetListOfAllKnownLogicalLinksRequest.</returns>
        public GetListOfAllKnownLogicalLinksRequest Clone()
        {
            GetListOfAllKnownLogicalLinksRequest clone = new GetListOfAllKnownLogicalLinksRequest();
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

        #region SendMessageResponse Subclass
        /// <summary>
        /// Class that encapsulates a set of references from a GetListOfAllKnownLogicalLinksRequest sent
        /// via this OltCommunication object,and the Response object that was received from the remote system.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Unlike the GetHostOamDebug result, this one has no ID field to check against the
            /// request, so nothing is verified here.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {          
            }

            /// <summary>
            /// Gets a reference to the request object provided to this SendResult
            /// </summary>
            public GetListOfAllKnownLogicalLinksRequest Request
            { get { return (GetListOfAllKnownLogicalLinksRequest)base.Request; } }
            /// <summary>
            /// Gets a reference to the response object created by this SendResult
            /// </summary>
            public GetListOfAllKnownLogicalLinksResponse Response
            { get { return (GetListOfAllKnownLogicalLinksResponse)base.Response; } }            
        }
        #endregion        
    }
}
