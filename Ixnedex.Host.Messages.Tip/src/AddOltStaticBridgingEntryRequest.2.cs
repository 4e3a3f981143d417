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
    public sealed class AddOltStaticBridgingEntryRequest : PackableBase, IMessageRequest
    {
        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is handed to the send, and the result is wrapped so the Link
            // echo gets checked.
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse()));
        }

        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <param name="timeout">The timeout to wait for a respond</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse(), timeout));
        }

        /// <summary>
        /// Send request and receive a response
        /// </summary>
        /// <param name="olt">The OLT communication object to use</param>
        /// <param name="timeoutMs">The timeout, in milliseconds to wait for a response.</param>
        /// <returns>The results from sending the request and waiting for a response</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse(), timeoutMs));
        }

        private MacAddress link;
        private MacAddress targetMac;

        /// <summary>
        /// Create new AddOltStaticBridgingEntryRequest
        /// </summary>
        public AddOltStaticBridgingEntryRequest()
        {
            // Both fields start as new MacAddress objects, so Pack and Unpack never meet a null
            // field.
            link = new Utilities.MacAddress();
            targetMac = new Utilities.MacAddress();
        }

        /// <summary>
        /// Create new AddOltStaticBridgingEntryRequest
        /// </summary>
        /// <param name="link">Link to add bridging entry to</param>
        /// <param name="targetMac">Static bridigng to add/delete</param>
        public AddOltStaticBridgingEntryRequest(MacAddress link, MacAddress targetMac)
            : this()
        {
            // These assignments go through the setters, so a null argument throws
            // ArgumentNullException.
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
                // Neither field can be null, which keeps Pack, Equals and Clone free of null
                // checks.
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

        ushort IMessagePart.MessageID { get { return 37; } }

        #endregion

        /// <summary>
        /// Compare this message with another request
        /// </summary>
        /// <param name="other">Other message to compare to</param>
        /// <returns>True if the request messages match</returns>
        public bool Equals(AddOltStaticBridgingEntryRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }

            // Both fields take part. Two requests for the same link but different target MACs are
            // not equal.
            return Link.Equals(other.Link)
                && TargetMac.Equals(other.TargetMac);
        }

        #region IMessagePart Members

        /// <summary>
        /// Wire order is Link, then TargetMac, with no length or count prefix. Unpack must read in
        /// the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            TargetMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpack fills the existing MacAddress objects in place, so anyone holding a reference
            // to Link sees the new value.
            Link.Unpack(reader);
            TargetMac.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Each MacAddress is 6 bytes, so the total is 6 + 6 = 12. This must change if Pack
        /// changes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 6;
            return length;
        }

        #endregion

        #region ICloner<AddOltStaticBridgingEntryRequest> Members

        /// <summary>
        /// Copies data to another message part
        /// </summary>
        /// <returns>New copy of this message part</returns>
        public AddOltStaticBridgingEntryRequest Clone()
        {
            // Each field is cloned, so changing the copy's MAC objects leaves this request
            // untouched.
            AddOltStaticBridgingEntryRequest myClone = new AddOltStaticBridgingEntryRequest();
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
        /// Builds message 38 with the same link and target. The MACs are cloned so the two messages
        /// share no objects.
        /// </summary>
        public DeleteOltStaticBridgingEntryRequest ToDeleteRequest()
        {
            DeleteOltStaticBridgingEntryRequest myClone = new DeleteOltStaticBridgingEntryRequest();
            myClone.Link = Link.Clone();
            myClone.TargetMac = TargetMac.Clone();

            return myClone;
        }





        /// <summary>
        /// Results from sending a AddOltStaticBridgingEntryRequest
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // On success the OLT must echo back the Link it was sent. A mismatch throws
                // instead of returning a result that looks good.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }

            /// <summary>
            /// The request message sent to OLT
            /// </summary>
            public new AddOltStaticBridgingEntryRequest Request
            {
                get { return (AddOltStaticBridgingEntryRequest)base.Request; }
            }

            /// <summary>
            /// The response message sent by the OLT.  Null if failed.
            /// </summary>
            public new AddOltStaticBridgingEntryResponse Response
            {
                get { return (AddOltStaticBridgingEntryResponse)base.Response; }
            }
        }
    }
}
