using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// 78: Set Universal Scratch Pad Area
    /// OLT scratchpad read/write
    /// </summary>
    public class SetUniversalScratchPadAreaResponse : GetUniversalScratchPadAreaRequestBase, IMessageResponse, IEquatable<SetUniversalScratchPadAreaResponse>, ICloneable
    {
        public const ushort MessageID = 78;
        /// <summary>
        /// Constructor
        /// </summary>
        public SetUniversalScratchPadAreaResponse()
            : base()
        {
        }

        /// <summary>
        /// The fixed response ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This ID must match the 78 registered in the descriptor.
            get { return 78; } 
        }

        /// <summary>
        /// Compares for equality with another instance
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(SetUniversalScratchPadAreaResponse other)
        {
            if (other == null)
                return false;

            // There are no fields, so any non-null instance is equal to any other.
            return base.Equals(other);
        }

        #region Serialization

        /// <summary>
        /// Serializes this structure to a stream
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes nothing, because the body is empty.
            base.Pack(writer);
        }

        /// <summary>
        /// Deserializes this structure from a stream
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the byte length of this structure
        /// </summary>
        /// <returns></returns> 
        public override Int32 GetByteLength()
        {
            // Always zero.
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        /// <summary>
        /// Clones a new instance of this message response
        /// </summary>
        /// <returns></returns>
        public new SetUniversalScratchPadAreaResponse Clone()
        {
            // There are no fields to copy.
            var result = new SetUniversalScratchPadAreaResponse();
            return result;
        }

        object ICloneable.Clone() { return this.Clone(); }
        /// <summary>
        /// Creates a request for this response
        /// </summary>
        /// <returns></returns>
        public GetUniversalScratchPadAreaRequest ToGetRequest()
        {
            // There are no fields to carry over.
            var result = new GetUniversalScratchPadAreaRequest();
            return result;
        }
    }
}
