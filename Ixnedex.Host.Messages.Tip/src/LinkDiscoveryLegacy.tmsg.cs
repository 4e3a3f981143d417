/*
 * Defines LinkDiscoveryLegacyMessage, message 32770, which carries a link MAC address followed by
 * a LegacyLinkInformationBase block. It implements only the response side, with no Send method or
 * descriptor alongside it. Pack, Unpack, GetByteLength and Clone all handle LinkMac first, then
 * Info.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class LinkDiscoveryLegacyMessage
        : PackableBase, IMessageResponse, System.IEquatable<LinkDiscoveryLegacyMessage>
    {
        private MacAddress linkMac;

        private LegacyLinkInformationBase info;

        public LinkDiscoveryLegacyMessage()
        {
            linkMac = new MacAddress();
            info = new LegacyLinkInformationBase();
        }

        public MacAddress LinkMac
        {
            get { return linkMac; }
            // Both setters reject null, so Pack, Unpack and Equals can call members on LinkMac and
            // Info without checks.
            set
            {
                if (value == null) { throw new ArgumentNullException(); }

                linkMac = value;
            }
        }
        public LegacyLinkInformationBase Info
        {
            get { return info; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }

                info = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 32770; }
        }

        public bool Equals(LinkDiscoveryLegacyMessage other)
        {
            if ((object)other == null) { return false; }

            return this.LinkMac.Equals(other.LinkMac)
                && this.Info.Equals(other.Info);
        }

        public override void Pack(BinaryWriter writer)
        {
            LinkMac.Pack(writer);
            Info.Pack(writer);
        }

        /// <summary>
        /// Unpacks into the existing objects rather than replacing them, reading in the same order
        /// that Pack wrote.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            LinkMac.Unpack(reader);
            Info.Unpack(reader);
        }

        public int GetByteLength()
        {
            int ar = 0;

            // Counts 6 bytes for the MAC and adds whatever length Info reports for itself.
            ar += 6;  // LinkMac
            ar += this.Info.GetByteLength();

            return ar;
        }

        /// <summary>
        /// Calls Clone on each part rather than copying the references.
        /// </summary>
        public LinkDiscoveryLegacyMessage Clone()
        {
            LinkDiscoveryLegacyMessage ar = new LinkDiscoveryLegacyMessage();
            ar.LinkMac = this.LinkMac.Clone();
            ar.Info = this.Info.Clone();
            return ar;
        }
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
