using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// L3 Set All IP Bridging Entries
    /// </summary>
    public class SetL3AllIPBridgingEntriesResponse : GetL3AllIPBridgingEntriesRequestBase, IMessageResponse, IEquatable<SetL3AllIPBridgingEntriesResponse>
    {
        /// <summary>
        /// Initializes an empty <see cref="SetL3AllIPBridgingEntriesResponse" />.
        /// </summary>
        public SetL3AllIPBridgingEntriesResponse()
        {
        }

        #region Message ID

        /// <summary>
        /// Same ID as the request, which is how the reply is paired with it.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x00B3; } }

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
        /// Determines whether the specified <see cref="SetL3AllIPBridgingEntriesResponse" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetL3AllIPBridgingEntriesResponse" /> to compare to this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="SetL3AllIPBridgingEntriesResponse" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(SetL3AllIPBridgingEntriesResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            // A null argument is never equal; beyond that, the base decides.
            return base.Equals(other);
        }
        #endregion

        #region ICloneable

        public SetL3AllIPBridgingEntriesResponse Clone()
        {
            // No fields are copied here, so the clone is just a new empty response.
            SetL3AllIPBridgingEntriesResponse ret = new SetL3AllIPBridgingEntriesResponse();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        public GetL3AllIPBridgingEntriesRequest ToGetRequest()
        {
            // The query request is built empty, with no fields set.
            GetL3AllIPBridgingEntriesRequest ret = new GetL3AllIPBridgingEntriesRequest();
            return ret;
        }
    }
}
