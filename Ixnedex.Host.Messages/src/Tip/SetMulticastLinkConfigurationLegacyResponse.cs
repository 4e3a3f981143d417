using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set Multicast Link Configuration
    /// </summary>
    public class SetMulticastLinkConfigurationLegacyResponse : GetMulticastLinkConfigurationLegacyRequestBase, IMessageResponse, IEquatable<SetMulticastLinkConfigurationLegacyResponse>
    {
        /// <summary>
        /// Initializes an empty <see cref="SetMulticastLinkConfigurationLegacyResponse" />.
        /// </summary>
        public SetMulticastLinkConfigurationLegacyResponse()
        {
        }

        #region Message ID

        /// <summary>
        /// Same ID as the request, which is how the reply is paired with it.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x0105; } }

        #endregion

        #region Pack

        /// <summary>
        /// Packs the message into raw binary.
        /// </summary>
        /// <param name="writer">The binary stream to pack the message into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the base layout is written; this response adds no fields.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from raw binary.
        /// </summary>
        /// <param name="reader">The binary stream to unpack the message from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength ()
        {
            int byteLength = 0;
            // Adds nothing beyond the base, matching Pack writing nothing extra.
            byteLength += base.GetByteLength();
            return byteLength;
        }
        #region Equals

        /// <summary>
        /// Determines whether the specified <see cref="SetMulticastLinkConfigurationLegacyResponse" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetMulticastLinkConfigurationLegacyResponse" /> to compare to this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="SetMulticastLinkConfigurationLegacyResponse" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(SetMulticastLinkConfigurationLegacyResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            // A null argument is never equal; the base then compares the link.
            return base.Equals(other);
        }
        #endregion

        #region ICloneable

        public SetMulticastLinkConfigurationLegacyResponse Clone()
        {
            SetMulticastLinkConfigurationLegacyResponse ret = new SetMulticastLinkConfigurationLegacyResponse();
            // Only the link is copied, since it is the one field this response carries.
            ret.Link = this.Link.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        public GetMulticastLinkConfigurationLegacyRequest ToGetRequest()
        {
            // The query request is built from the link alone, the ID field that selects the
            // configuration.
            GetMulticastLinkConfigurationLegacyRequest ret = new GetMulticastLinkConfigurationLegacyRequest();
            ret.Link = this.Link.Clone();
            return ret;
        }
    }
}
