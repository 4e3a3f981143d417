using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Base for GetUniversalScratchPadAreaRequest
    /// Generated from message 'SetUniversalScratchPadArea.Response'
    /// 'Response' must remain a part of the scoped name because messages in a request and response call for
    /// same-named members to be generated
    /// </summary>
    public class GetUniversalScratchPadAreaRequestBase : PackableNotifyBase, IEquatable<GetUniversalScratchPadAreaRequestBase>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetUniversalScratchPadAreaRequestBase()
        {
        }

        /// <summary>
        /// Tests for equality with another instance
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetUniversalScratchPadAreaRequestBase other)
        {
            if (other == null)
                return false;

            // There are no fields, so any non-null instance is equal to any other.
            return true;
        }

        /// <summary>
        /// Serializes a GetUniversalScratchPadAreaRequestBase to a BinaryWriter
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Deserializes a GetUniversalScratchPadAreaRequestBase from a BinaryReader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Gets the length of a GetUniversalScratchPadAreaRequestBase in bytes
        /// </summary>
        /// <returns></returns>
        public virtual Int32 GetByteLength()
        {
            int length = 0;
            // Zero, matching the empty Pack and Unpack.
            return length;
        }
    }
}
