/*
 * Holds the device's reply to the legacy delete-multicast-link message 0x0106, which carries only
 * the link address. Equality, cloning and packing all go through that one Link value. The
 * request's SendResult compares this Link with the one that was sent.
 */
using System.Net.NetworkInformation;
using System.IO;
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// DeleteMulticastLinkConfiguration Response
    /// </summary>
    /// <remarks>Part of the <see cref="DeleteMulticastLinkConfigurationLegacyDescriptor"/> message, See that class for more info</remarks>
    public sealed class DeleteMulticastLinkConfigurationLegacyResponse : PackableBase, IMessageResponse, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteMulticastLinkConfigurationLegacyResponse>
    {
        private MacAddress link;

        #region Constructors
        public DeleteMulticastLinkConfigurationLegacyResponse()
            : base()
        {
            // Starting with a default MacAddress keeps Link non-null, which Pack, Unpack, Equals
            // and Clone rely on when they call into it.
            link = new MacAddress();
        }
        #endregion
        #region Fields
        public MacAddress Link
        {
            get { return link; }
            set
            {
                // Refusing null keeps the non-null rule set up by the constructor.
                if (value == null) { throw new ArgumentNullException(); }
                link = value;
            }
        }
        ushort IMessagePart.MessageID { get { return 0x0106; } }
        #endregion

        #region Equals
        public bool Equals(DeleteMulticastLinkConfigurationLegacyResponse other)
        {
            if (other == null) { return false; }
            return
                this.Link.Equals(other.Link);
        }
        #endregion

        #region Pack
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
        }
        /// <summary>
        /// The length is fixed: 6 bytes counted for the link, the only value Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 6;
            return result;
        }
        #endregion
        #region Clone
        public DeleteMulticastLinkConfigurationLegacyResponse Clone()
        {
            DeleteMulticastLinkConfigurationLegacyResponse result = new DeleteMulticastLinkConfigurationLegacyResponse();
            result.Link = Link.Clone();
            return result;
        }
        object ICloneable.Clone() { return this.Clone(); }
        #endregion
    }
}
