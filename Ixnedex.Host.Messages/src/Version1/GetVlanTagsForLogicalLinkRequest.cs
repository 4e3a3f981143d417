using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    #pragma warning disable 1591

    /// <summary>
    /// Get VLAN tags for logical link
    /// </summary>
    public class GetVlanTagsForLogicalLinkRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetVlanTagsForLogicalLinkRequest>
    {
        #region Constructors / de-serializers. Add code directly above this line.
        /// <summary>
        /// Never null: the constructor creates a default link and the setter rejects null.
        /// </summary>
        private LogLink link;


        public GetVlanTagsForLogicalLinkRequest()
        {
            // Initialize all member variables
            link = new LogLink();
        }

        public GetVlanTagsForLogicalLinkRequest(LogLink link) : this()
        {
            Link = link;
        }

        #endregion

        #region Public methods / properties. Add code directly above this line.
        /// <summary>
        /// Link
        /// </summary>
        public LogLink Link 
        {
            get { return link; }
            set
            {
                if (ReferenceEquals(value, Link))
                {
                    return;
                }

                if (ReferenceEquals(value, null))
                {
                    throw new ArgumentNullException();
                }

                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        #endregion

        #region Data transmission methods.
        
        /// <summary>
        /// Message ID of this packet
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This ID identifies the request type on the wire. It must match what the OLT
                // expects for this message.
                return 0x2a;
            }
        }

        /// <summary>
        /// Send this GetVlanTagsForLogicalLinkRequest and block until GetVlanTagsForLogicalLinkResponse is
        /// received or the message send times out
        /// </summary>
        /// <param name="olt">OLT send through</param>
        /// <returns>Send result (with success/failure and possibly the response packet)</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed in for the connection to fill. Throws
            // NullReferenceException if olt is null.
            return new SendResult(olt.Send(this, new GetVlanTagsForLogicalLinkResponse()));
        }

        /// <summary>
        /// Send this GetVlanTagsForLogicalLinkRequest and block until GetVlanTagsForLogicalLinkResponse is
        /// received or the message send times out.  Throws an exception if anything goes wrong.
        /// </summary>
        /// <param name="olt">OLT send through</param>
        /// <returns>Send result (with the response packet)</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// An overloaded version of TrySend() that accepts a TimeSpan.  See TrySend() for full details.
        /// </summary>
        /// <param name="olt">OLT send through</param>
        /// <param name="timeout">Message timeout</param>
        /// <returns>Send result (with success/failure and possibly the response packet)</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetVlanTagsForLogicalLinkResponse(), timeout));
        }

        /// <summary>
        /// An overloaded version of Send() that accepts a TimeSpan and throws an exception if
        /// unsuccessful.  See Send() for full details.
        /// </summary>
        /// <param name="olt">OLT send through</param>
        /// <param name="timeout">Message timeout</param>
        /// <returns>Send result (with the response packet)</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// An overloaded version of TrySend() that accepts a millisecond timeout.  See TrySend() for full details.
        /// </summary>
        /// <param name="olt">OLT send through</param>
        /// <param name="timeoutMs">Message timeout (in ms)</param>
        /// <returns>Send result (with success/failure and possibly the response packet)</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetVlanTagsForLogicalLinkResponse(), timeoutMs));
        }

        /// <summary>
        /// An overloaded version of Send() that accepts a millisecond timeout and throws an exception if
        /// unsuccessful.
        /// </summary>
        /// <param name="olt">OLT send through</param>
        /// <param name="timeoutMs">Message timeout (in ms)</param>
        /// <returns>Send result (with the response packet)</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// This wraps up a generic response and exposes the typed request and response
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs for every send; a successful reply whose Link differs from the request's throws
            /// IDFieldMismatchException even from TrySend. Failed sends skip the check because
            /// Response may be null.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Add any special ID validity checks
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! Link value was {0}, is now {1}",
                                      Request.Link, Response.Link));
                }
            }

            /// <summary>
            /// The outbound request that was sent.  This is the same as just keeping track of the request
            /// that you built yourself.
            /// </summary>
            public new GetVlanTagsForLogicalLinkRequest Request
            {
                get
                {
                    return (GetVlanTagsForLogicalLinkRequest)base.Request;
                }
            }
            
            /// <summary>
            /// The inbound response that was received (or null if no response was received)
            /// </summary>
            public new GetVlanTagsForLogicalLinkResponse Response
            {
                get
                {
                    // This is a plain cast, so a result built from a response of another type
                    // throws InvalidCastException here.
                    return (GetVlanTagsForLogicalLinkResponse)base.Response;
                }
            }
        }
        #endregion

        #region Utility generated methods.
        public bool Equals(GetVlanTagsForLogicalLinkRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return
                Link.Equals(other.Link);
        }

        /// <summary>
        /// Packs this message into a byte array representation
        /// </summary>
        /// <param name="writer">Byte stream to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request body is only the link; its size is assumed to be 10 bytes in
            // GetByteLength.
            Link.Pack(writer);
        }

        /// <summary>
        /// Unpacks this message from a byte array representation
        /// </summary>
        /// <param name="reader">Byte stream to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (MessageUnpackException ue)
            {
                throw new MessageUnpackException("Link", ue.FailurePath);
            }
        }

        /// <summary>
        /// Returns the number of bytes required to send this message
        /// </summary>
        /// <returns>Number of bytes this message requires to transmit all information</returns>
        public virtual int GetByteLength()
        {
            int totalLen = 0;
            // Fixed at 10 bytes for the packed LogLink; this must stay equal to what LogLink.Pack
            // writes.
            totalLen += 10; // Link
            return totalLen;
        }

        /// <summary>
        /// Overloaded Clone() method to do a deep copy of this message (copies via value rather than reference when possible).
        /// </summary>
        /// <returns>A GetVlanTagsForLogicalLinkRequest with its member variables copied from this one.</returns>
        public GetVlanTagsForLogicalLinkRequest Clone()
        {
            GetVlanTagsForLogicalLinkRequest clone = new GetVlanTagsForLogicalLinkRequest();
            // The link is cloned so that editing the clone's link cannot change this request.
            clone.Link = Link.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
