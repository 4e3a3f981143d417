/*
 * Represents the reply to the set-advanced-SLA-weights request, ID 0xb5. It is built on the
 * get-request base, and only Target and Dir are copied by its Clone and conversion. Packing, byte
 * length and equality come from the base unchanged. Equals first rejects null through an
 * object-cast reference check.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetAdvancedSlaWeightsResponse : GetAdvancedSlaWeightsRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetAdvancedSlaWeightsResponse>
    {
        public SetAdvancedSlaWeightsResponse()
            : base()
        {
        }


        UInt16 IMessagePart.MessageID { get { return 0xb5; } }


        #region Equatable Members


        public bool Equals(SetAdvancedSlaWeightsResponse other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        #endregion

        #region Packable Methods

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable
        /// <summary>
        /// Copies only Target and Dir. Target is cloned, so the copy never shares a Target object
        /// with this reply.
        /// </summary>
        public new SetAdvancedSlaWeightsResponse Clone()
        {
            SetAdvancedSlaWeightsResponse ret = new SetAdvancedSlaWeightsResponse();
            ret.Target = this.Target.Clone();
            ret.Dir = this.Dir;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Used by the descriptor's response converter to produce a get request for ID 0xb4
        /// carrying the same Target and Dir.
        /// </summary>
        public GetAdvancedSlaWeightsRequest ToGetRequest()
        {
            GetAdvancedSlaWeightsRequest ret = new GetAdvancedSlaWeightsRequest();
            ret.Target = this.Target.Clone();
            ret.Dir = this.Dir;
            return ret;
        }
    }
}
