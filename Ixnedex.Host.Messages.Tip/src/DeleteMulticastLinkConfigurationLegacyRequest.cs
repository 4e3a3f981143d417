using System.Net.NetworkInformation;
using System.Linq;
using System.IO;
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// DeleteMulticastLinkConfiguration Request
    /// </summary>
    /// <remarks>Part of the <see cref="DeleteMulticastLinkConfigurationLegacyDescriptor"/> message, See that class for more info</remarks>
    public sealed class DeleteMulticastLinkConfigurationLegacyRequest : PackableBase, IMessageRequest, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteMulticastLinkConfigurationLegacyRequest>
    {
        private MacAddress link;

        #region Constructors
        public DeleteMulticastLinkConfigurationLegacyRequest()
            : base()
        {
            // Starts non-null so Pack and Equals can use it without checks.
            link = new MacAddress();
        }
        public DeleteMulticastLinkConfigurationLegacyRequest(
                MacAddress link)
            : this()
        {
            // Goes through the setter, so a null link throws here.
            this.Link = link;
        }
        #endregion
        #region Fields
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                link = value;
            }
        }
        /// <summary>
        /// Matches the descriptor's 0x0106 so the framework routes the reply to this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0106; } }
        #endregion

        #region Send
        /// <summary>
        /// Sends this message.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <returns>The response from the OLT.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationLegacyResponse()));
        }

        /// <summary>
        /// Sends this message with a timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeout">Time to attempt the request for.</param>
        /// <returns>The response from the OLT.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationLegacyResponse(), timeout));
        }

        /// <summary>
        /// Sends this message with a timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeoutMs">Time to attempt the request for in milliseconds.</param>
        /// <returns>The response from the OLT.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationLegacyResponse(), timeoutMs));
        }
        #endregion

        #region Equals
        public bool Equals(DeleteMulticastLinkConfigurationLegacyRequest other)
        {
            if (other == null) { return false; }
            return
                this.Link.Equals(other.Link);
        }
        #endregion

        #region Pack
        /// <summary>
        /// The whole request is the 6-byte link, matching GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
        }
        public int GetByteLength()
        {
            int result = 0;
            result += 6;
            return result;
        }
        #endregion
        #region Clone
        public DeleteMulticastLinkConfigurationLegacyRequest Clone()
        {
            DeleteMulticastLinkConfigurationLegacyRequest result = new DeleteMulticastLinkConfigurationLegacyRequest();
            result.Link = Link.Clone();
            return result;
        }
        object ICloneable.Clone() { return this.Clone(); }
        #endregion

        #region SendResult Class
        /// <summary>
        /// Result of attempting to send a <see cref="DeleteMulticastLinkConfigurationLegacyRequest"/>.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only successful replies are checked; failed sends skip the link comparison.
                if (IsSuccess)
                {
                    // A reply for another link answers a different request, so it is rejected.
                    if (!Request.Link.Equals(Response.Link)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link)); }
                }
            }

            /// <summary>
            /// The request that was sent.
            /// </summary>
            public new DeleteMulticastLinkConfigurationLegacyRequest Request
            {
                // The cast through object narrows the base request to this message's type.
                get { return (DeleteMulticastLinkConfigurationLegacyRequest)(object)base.Request; }
            }
            /// <summary>
            /// The response from the device.
            /// </summary>
            public new DeleteMulticastLinkConfigurationLegacyResponse Response
            {
                get { return (DeleteMulticastLinkConfigurationLegacyResponse)(object)base.Response; }
            }
        }
        #endregion
    }
}
