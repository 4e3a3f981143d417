/*
 * Holds the device's reply to the legacy set-multicast-link message 0x0105. It carries only the
 * address of the link that was configured and packs as that address alone. The request's
 * SendResult compares this Link against the one that was sent. ToGetRequest turns the reply into a
 * Get legacy request for the same link, which the descriptor's response converter uses.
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
    /// SetMulticastLinkConfiguration Response
    /// </summary>
    /// <remarks>Part of the <see cref="SetMulticastLinkConfigurationLegacyDescriptor"/> message, See that class for more info</remarks>
    public sealed class SetMulticastLinkConfigurationLegacyResponse : PackableBase, IMessageResponse, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetMulticastLinkConfigurationLegacyResponse>
    {
        private MacAddress link;

        #region Constructors
        public SetMulticastLinkConfigurationLegacyResponse()
            : base()
        {
            // A default MacAddress keeps Link non-null for Pack, Unpack, Equals, Clone and
            // ToGetRequest.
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
        ushort IMessagePart.MessageID { get { return 0x0105; } }
        #endregion

        #region Equals
        public bool Equals(SetMulticastLinkConfigurationLegacyResponse other)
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
        /// The length is fixed at the 6 bytes counted for the link. No queue sizes are echoed, so
        /// there is no count or list to add.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 6;
            return result;
        }
        #endregion
        #region Clone
        public SetMulticastLinkConfigurationLegacyResponse Clone()
        {
            SetMulticastLinkConfigurationLegacyResponse result = new SetMulticastLinkConfigurationLegacyResponse();
            result.Link = Link.Clone();
            return result;
        }
        object ICloneable.Clone() { return this.Clone(); }
        #endregion

        /// <summary>
        /// Only the link is carried over into the Get request, since that is the only value this
        /// response holds.
        /// </summary>
        public GetMulticastLinkConfigurationLegacyRequest ToGetRequest()
        {
            GetMulticastLinkConfigurationLegacyRequest result = new GetMulticastLinkConfigurationLegacyRequest();
            result.Link = Link.Clone();
            return result;
        }
    }
}
