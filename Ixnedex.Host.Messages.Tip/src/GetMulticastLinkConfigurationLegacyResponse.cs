/*
 * Response half of message 260: the link's MAC address followed by a list of 16-bit required queue
 * sizes. On the wire the list is length-prefixed: Pack writes the link, a UInt16 count, then each
 * entry, and Unpack reads them back in the same order. GetByteLength, Pack and Unpack therefore
 * have to change together. The object can also be cloned, compared entry by entry, or turned into
 * a Set request carrying cloned copies of both fields.
 */
using System;
using System.Linq;
using System.IO;

using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetMulticastLinkConfigurationLegacyResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetMulticastLinkConfigurationLegacyResponse>
    {
        private MacAddress link;
        /// <summary>
        /// Never null: the constructor creates it, and the setter rejects null. The setter also
        /// pins MinimumEntries and MaximumEntries to those of the list created here.
        /// </summary>
        private BoundedList<UInt16> reqQueueSizes;

        #region Constructor

        public GetMulticastLinkConfigurationLegacyResponse()
        {
            link = new MacAddress();
            reqQueueSizes = new BoundedList<UInt16>();
        }

        #endregion

        #region Part Properties

        public MacAddress Link
        {
            get { return link; }
            set
            {
                if( value == null )
                {
                    throw new ArgumentNullException();
                }
                link = value;
            }
        }

        /// <summary>
        /// Computed from the list rather than stored, so there is no separate count to keep in
        /// step.
        /// </summary>
        public UInt16 ReqQueueSizesCount { get { return (UInt16)reqQueueSizes.Count; } }

        public BoundedList<UInt16> ReqQueueSizes
        {
            get { return reqQueueSizes; }
            set
            {
                if( value == null )
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must keep the current list's MinimumEntries and
                // MaximumEntries; Clone assigns through this setter, so the cloned list must pass
                // this check too.
                if( value.MinimumEntries != reqQueueSizes.MinimumEntries || value.MaximumEntries != reqQueueSizes.MaximumEntries )
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                reqQueueSizes = value;
            }
        }

        #endregion

        #region Equals

        ushort IMessagePart.MessageID { get { return 260; } }

        public bool Equals( GetMulticastLinkConfigurationLegacyResponse other )
        {
            if( (Object)other == null )
            {
                return false;
            }

            // Both the link and the list must match; EntriesEqual does the list comparison.
            return this.Link.Equals( other.Link ) && this.ReqQueueSizes.EntriesEqual( other.ReqQueueSizes );
        }

        #endregion

        #region Pack

        public override void Pack( BinaryWriter writer )
        {
            Link.Pack( writer );
            // The count prefix is two bytes; a list of 3 entries packs as 6 link bytes, 2 count
            // bytes and 6 entry bytes.
            writer.Write( (UInt16)this.ReqQueueSizes.Count );
            for( Int32 i = 0; i < ReqQueueSizes.Count; i++ )
            {
                writer.Write( this.ReqQueueSizes[ i ] );
            }
        }

        #endregion

        #region Unpack

        public override void Unpack( BinaryReader reader )
        {
            Link.Unpack( reader );
            UInt16 reqQueueSizesCount;
            {
                reqQueueSizesCount = reader.ReadUInt16();
                // Clearing first means a reused object holds only the entries just read. The loop
                // then reads exactly reqQueueSizesCount values, and none when the count is 0.
                this.ReqQueueSizes.Clear();
                while( this.ReqQueueSizes.Count < reqQueueSizesCount )
                {
                    UInt16 reqQueueSizesItem;
                    reqQueueSizesItem = reader.ReadUInt16();
                    this.ReqQueueSizes.Add( reqQueueSizesItem );
                }
            }
        }

        #endregion

        #region Length

        public int GetByteLength()
        {
            Int32 length = 0;

            length += 6;
            length += 2;
            // Each entry is a two-byte UInt16; for example, 3 entries give 6 + 2 + 6 = 14 bytes,
            // matching what Pack writes.
            length += 2 * this.ReqQueueSizes.Count;
            return length;
        }

        #endregion

        #region Cloning

        public new GetMulticastLinkConfigurationLegacyResponse Clone()
        {
            GetMulticastLinkConfigurationLegacyResponse clone = new GetMulticastLinkConfigurationLegacyResponse();

            clone.Link = this.Link.Clone();
            clone.ReqQueueSizes = this.ReqQueueSizes.Clone();

            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region GetToSetConversion

        /// <summary>
        /// Used by the descriptor's response converter to build a Set request from this response;
        /// both the link and the list are cloned.
        /// </summary>
        public SetMulticastLinkConfigurationLegacyRequest ToSetRequest()
        {
            SetMulticastLinkConfigurationLegacyRequest result = new SetMulticastLinkConfigurationLegacyRequest();

            result.Link = this.Link.Clone();
            result.ReqQueueSizes = this.ReqQueueSizes.Clone();

            return result;
        }

        #endregion
    }
}
