using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get static bridging entries of a link
    /// </summary>
    public sealed class GetOltStaticBridgingEntriesRequest : PackableBase, IMessageRequest
    {
        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object receives the reply, and the wrapper then checks the Link
            // echo.
            return new SendResult(olt.Send(this, new GetOltStaticBridgingEntriesResponse()));
        }

        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <param name="timeout">The timeout to wait for a respond</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltStaticBridgingEntriesResponse(), timeout));
        }

        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <param name="timeoutMs">The timeout, in milliseconds to wait for a response.</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltStaticBridgingEntriesResponse(), timeoutMs));
        }

        private MacAddress link;

        /// <summary>
        /// Create new GetOltStaticBridgingEntriesRequest
        /// </summary>
        public GetOltStaticBridgingEntriesRequest()
        {
            // Starts as a new MacAddress, so Pack always has a value to write.
            link = new Utilities.MacAddress();
        }

        /// <summary>
        /// Create new GetOltStaticBridgingEntriesRequest
        /// </summary>
        /// <param name="link">Destination device address.  Leave all 0's if local OLT.</param>
        public GetOltStaticBridgingEntriesRequest(MacAddress link)
            : this()
        {
            // Set through the setter, so a null link throws ArgumentNullException.
            Link = link;
        }

        /// <summary>
        /// Destination device address.  Leave all 0's if local OLT.
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }

            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                link = value;
            }
        }

        #region IMessagePart Members

        /// <summary>
        /// This must match GetOltStaticBridgingEntriesResponse, which also uses 39.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 39; } }

        #endregion

        /// <summary>
        /// Compare this message with another request
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if the request messages match</returns>
        public bool Equals(GetOltStaticBridgingEntriesRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return Link.Equals(other.Link);
        }

        #region IMessagePart Members

        public override void Pack(BinaryWriter writer)
        {
            // The request body is only the 6-byte Link.
            Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// One MacAddress, so 6 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            return length;
        }

        #endregion

        #region ICloner<GetOltStaticBridgingEntriesRequest> Members

        /// <summary>
        /// Copies data to another message part
        /// </summary>
        /// <returns>New copy of this message part</returns>
        public GetOltStaticBridgingEntriesRequest Clone()
        {
            GetOltStaticBridgingEntriesRequest myClone = new GetOltStaticBridgingEntriesRequest();
            myClone.Link = Link.Clone();

            return myClone;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion





        /// <summary>
        /// Results from sending a GetOltStaticBridgingEntriesRequest
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The reply's Link must equal the request's, otherwise IDFieldMismatchException is
                // thrown even when the call succeeded.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }

            /// <summary>
            /// The request message sent to OLT
            /// </summary>
            public new GetOltStaticBridgingEntriesRequest Request
            {
                get { return (GetOltStaticBridgingEntriesRequest)base.Request; }
            }

            /// <summary>
            /// The response message sent by the OLT.  Null if failed.
            /// </summary>
            public new GetOltStaticBridgingEntriesResponse Response
            {
                get { return (GetOltStaticBridgingEntriesResponse)base.Response; }
            }
        }
    }
}
