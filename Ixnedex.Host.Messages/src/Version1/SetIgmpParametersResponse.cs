/*
 * Represents the reply to the set-IGMP-parameters request, ID 0x6b, built on the get-request base.
 * Packing, byte length and equality come from the base unchanged. Clone and ToGetRequest copy no
 * values: each returns a freshly constructed object.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetIgmpParametersResponse : GetIgmpParametersRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetIgmpParametersResponse>
    {
        public SetIgmpParametersResponse()
            : base()
        {
        }


        UInt16 IMessagePart.MessageID { get { return 0x6b; } }


        #region Equatable Members


        public bool Equals(SetIgmpParametersResponse other)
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
        /// Returns a new default instance; nothing is copied over from this reply.
        /// </summary>
        public new SetIgmpParametersResponse Clone()
        {
            SetIgmpParametersResponse ret = new SetIgmpParametersResponse();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Used by the descriptor's response converter. The result is a default get request for ID
        /// 0x6a.
        /// </summary>
        public GetIgmpParametersRequest ToGetRequest()
        {
            GetIgmpParametersRequest ret = new GetIgmpParametersRequest();
            return ret;
        }
    }
}
