using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage static bridging entry to a link
    /// </summary>
    public sealed class DeleteOltStaticBridgingEntryRequest : PackableBase, IMessageRequest
    {
        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is given to the send, and the wrapper checks the Link echo.
            return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse()));
        }

        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <param name="timeout">The timeout to wait for a respond</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse(), timeout));
        }

        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <param name="timeoutMs">The timeout, in milliseconds to wait for a response.</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteOltStaticBridgingEntryResponse(), timeoutMs));
        }

        private MacAddress link;
        private MacAddress targetMac;

        /// <summary>
        /// Create new DeleteOltStaticBridgingEntryRequest
        /// </summary>
        public DeleteOltStaticBridgingEntryRequest()
        {
            // New MacAddress objects mean neither field is ever null.
            link = new Utilities.MacAddress();
            targetMac = new Utilities.MacAddress();
        }

        /// <summary>
        /// Create new DeleteOltStaticBridgingEntryRequest
        /// </summary>
        /// <param name="link">Link to add bridging entry to</param>
        /// <param name="targetMac">Static bridigng to add/delete</param>
        public DeleteOltStaticBridgingEntryRequest(MacAddress link, MacAddress targetMac)
            : this()
        {
            // Set through the setters, so null arguments throw ArgumentNullException.
            Link = link;
            TargetMac = targetMac;
        }

        /// <summary>
        /// Link to add bridging entry to
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }

            set
            {
                // This null check is what lets Pack, Equals and Clone use Link without testing it.
                if (value == null) { throw new ArgumentNullException(); }
                link = value;
            }
        }

        /// <summary>
        /// Static bridigng to add/delete
        /// </summary>
        public MacAddress TargetMac
        {
            get
            {
                return targetMac;
            }

            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                targetMac = value;
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 38; } }

        #endregion

        /// <summary>
        /// Compare this message with another request
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if the request messages match</returns>
        public bool Equals(DeleteOltStaticBridgingEntryRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Both fields are compared, so the same link with a different target counts as a
            // different request.
            return Link.Equals(other.Link)
                && TargetMac.Equals(other.TargetMac);
        }

        #region IMessagePart Members

        /// <summary>
        /// The layout is identical to the add request, Link then TargetMac, only the message ID
        /// differs. Unpack reads in this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            TargetMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The existing MacAddress objects are overwritten in place.
            Link.Unpack(reader);
            TargetMac.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Six bytes for each of the two MacAddress fields, 12 in total.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 6;
            return length;
        }

        #endregion

        #region ICloner<DeleteOltStaticBridgingEntryRequest> Members

        /// <summary>
        /// Copies data to another message part
        /// </summary>
        /// <returns>New copy of this message part</returns>
        public DeleteOltStaticBridgingEntryRequest Clone()
        {
            // Deep copy: each MacAddress is cloned.
            DeleteOltStaticBridgingEntryRequest myClone = new DeleteOltStaticBridgingEntryRequest();
            myClone.Link = Link.Clone();
            myClone.TargetMac = TargetMac.Clone();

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
        /// Builds message 37 from the same link and target, with the MACs cloned so the two share
        /// no objects.
        /// </summary>
        public AddOltStaticBridgingEntryRequest ToAddRequest()
        {
            AddOltStaticBridgingEntryRequest myClone = new AddOltStaticBridgingEntryRequest();
            myClone.Link = Link.Clone();
            myClone.TargetMac = TargetMac.Clone();

            return myClone;
        }





        /// <summary>
        /// Results from sending a DeleteOltStaticBridgingEntryRequest
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // On success a reply whose Link differs from the request's throws
                // IDFieldMismatchException.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }

            /// <summary>
            /// The request message sent to OLT
            /// </summary>
            public new DeleteOltStaticBridgingEntryRequest Request
            {
                get { return (DeleteOltStaticBridgingEntryRequest)base.Request; }
            }

            /// <summary>
            /// The response message sent by the OLT.  Null if failed.
            /// </summary>
            public new DeleteOltStaticBridgingEntryResponse Response
            {
                get { return (DeleteOltStaticBridgingEntryResponse)base.Response; }
            }
        }
    }
}
