/*
 * Holds the legacy set-multicast-link request 0x0105, which is a link address plus a bounded list
 * of 16-bit required queue sizes. It packs as the link, then a 16-bit count, then each size in
 * list order. Send passes the request to an OltCommunication together with a fresh response object
 * and wraps the outcome in SendResult, which checks that the reply names the same link.
 * ToGetResponse copies the same data into the Get legacy response shape for the descriptor's
 * request converter.
 */
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// SetMulticastLinkConfiguration Request
    /// </summary>
    /// <remarks>Part of the <see cref="SetMulticastLinkConfigurationLegacyDescriptor"/> message, See that class for more info</remarks>
    public sealed class SetMulticastLinkConfigurationLegacyRequest : PackableBase, IMessageRequest, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetMulticastLinkConfigurationLegacyRequest>
    {
        private MacAddress link;
        private BoundedList<ushort> reqQueueSizes;

        #region Constructors
        public SetMulticastLinkConfigurationLegacyRequest()
            : base()
        {
            link = new MacAddress();
            // The list starts empty with BoundedList's default bounds. Later replacements through
            // the setter must keep these same bounds.
            reqQueueSizes = new BoundedList<ushort>();
        }
        public SetMulticastLinkConfigurationLegacyRequest(
                MacAddress link, IEnumerable<ushort> reqQueueSizes)
            : this()
        {
            this.Link = link;
            // The sizes are appended to the existing list, so the list instance and its bounds set
            // in the parameterless constructor are kept.
            this.ReqQueueSizes.AddRange(reqQueueSizes);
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
        /// The count is derived from the list each time, cast to ushort, and it is the value Pack
        /// writes ahead of the entries.
        /// </summary>
        public ushort ReqQueueSizesCount { get { return (ushort)ReqQueueSizes.Count; } }
        public BoundedList<ushort> ReqQueueSizes
        {
            get { return reqQueueSizes; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list is accepted only with identical MinimumEntries and
                // MaximumEntries, so the bounds fixed at construction carry over.
                if (value.MinimumEntries != reqQueueSizes.MinimumEntries ||
                    value.MaximumEntries != reqQueueSizes.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                reqQueueSizes = value;
            }
        }
        ushort IMessagePart.MessageID { get { return 0x0105; } }
        #endregion

        #region Send
        /// <summary>
        /// Sends this message.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <returns>The response from the OLT.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A new empty response is passed in to receive the reply, and SendResult then checks
            // its Link.
            return new SendResult(olt.Send(this, new SetMulticastLinkConfigurationLegacyResponse()));
        }

        /// <summary>
        /// Sends this message with a timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeout">Time to attempt the request for.</param>
        /// <returns>The response from the OLT.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetMulticastLinkConfigurationLegacyResponse(), timeout));
        }

        /// <summary>
        /// Sends this message with a timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeoutMs">Time to attempt the request for in milliseconds.</param>
        /// <returns>The response from the OLT.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetMulticastLinkConfigurationLegacyResponse(), timeoutMs));
        }
        #endregion

        #region Equals
        public bool Equals(SetMulticastLinkConfigurationLegacyRequest other)
        {
            if (other == null) { return false; }
            // Two requests are equal when their links are equal and EntriesEqual holds for their
            // queue size lists.
            return
                this.Link.Equals(other.Link) &&
                this.ReqQueueSizes.EntriesEqual(other.ReqQueueSizes);
        }
        #endregion

        #region Pack
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            // The count goes before the entries so that Unpack knows how many sizes to read.
            writer.Write(ReqQueueSizesCount);
            for (int iii = 0; iii < ReqQueueSizes.Count; ++iii) { writer.Write((ushort)ReqQueueSizes[iii]); }
        }
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
            ushort reqQueueSizesCount = reader.ReadUInt16();
            // Clearing first makes unpacking into a reused object replace the list rather than
            // append to it. The loop then reads exactly the count that was read just before. For
            // example, a count of 2 reads two more ushorts, and a count of 0 leaves the list
            // empty.
            ReqQueueSizes.Clear();
            while (ReqQueueSizes.Count < reqQueueSizesCount) { ushort reqQueueSizesItem = reader.ReadUInt16(); ReqQueueSizes.Add((ushort)reqQueueSizesItem); }
        }
        public int GetByteLength()
        {
            int result = 0;
            result += 6;
            result += 2;
            // Each size adds 2 bytes to the 6-byte link and 2-byte count. For example, three sizes
            // give 6 + 2 + 6 = 14 bytes.
            result += 2 * ReqQueueSizes.Count;
            return result;
        }
        #endregion
        #region Clone
        public SetMulticastLinkConfigurationLegacyRequest Clone()
        {
            SetMulticastLinkConfigurationLegacyRequest result = new SetMulticastLinkConfigurationLegacyRequest();
            result.Link = Link.Clone();
            // The cloned list is assigned through the ReqQueueSizes setter, so its MinimumEntries
            // and MaximumEntries must match those of the new object's list.
            result.ReqQueueSizes = ReqQueueSizes.Clone();
            return result;
        }
        object ICloneable.Clone() { return this.Clone(); }
        #endregion

        /// <summary>
        /// Only the link and the list are copied, because the count on either side is read from the
        /// list.
        /// </summary>
        public GetMulticastLinkConfigurationLegacyResponse ToGetResponse()
        {
            GetMulticastLinkConfigurationLegacyResponse result = new GetMulticastLinkConfigurationLegacyResponse();
            result.Link = Link.Clone();
            result.ReqQueueSizes = ReqQueueSizes.Clone();
            return result;
        }

        #region SendResult Class
        /// <summary>
        /// Result of attempting to send a <see cref="SetMulticastLinkConfigurationLegacyRequest"/>.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success. A reply naming a different link raises
                // IDFieldMismatchException with both values, and no result is returned.
                if (IsSuccess)
                {
                    if (!Request.Link.Equals(Response.Link)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link)); }
                }
            }

            /// <summary>
            /// The request that was sent.
            /// </summary>
            public new SetMulticastLinkConfigurationLegacyRequest Request
            {
                // The cast goes through object to the concrete classes that Send handed to
                // OltCommunication.
                get { return (SetMulticastLinkConfigurationLegacyRequest)(object)base.Request; }
            }
            /// <summary>
            /// The response from the device.
            /// </summary>
            public new SetMulticastLinkConfigurationLegacyResponse Response
            {
                get { return (SetMulticastLinkConfigurationLegacyResponse)(object)base.Response; }
            }
        }
        #endregion
    }
}
