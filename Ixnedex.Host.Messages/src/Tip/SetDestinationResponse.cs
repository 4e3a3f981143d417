/*
 * Reply to message 406, carrying only the echoed DestId held in SetDestinationResponseBase;
 * packing and equality are delegated to that base. ToGetRequest turns the reply into a
 * GetDestinationRequest for the same DestId, which the descriptor's response converter uses.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetDestinationResponse : SetDestinationResponseBase, IMessageResponse, IEquatable<SetDestinationResponse>
    {
        #region Constructors
        public SetDestinationResponse() { }
        #endregion

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID { get { return 406; } }

        #endregion

        #region IPackable

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }

        #endregion

        #region IEquatable Members

        public bool Equals(SetDestinationResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region ICloneable Members

        public SetDestinationResponse Clone()
        {
            // Only DestId is copied, the single field this reply exposes.
            var clone = new SetDestinationResponse();
            clone.DestId = DestId;
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region Conversion Methods
        public GetDestinationRequest ToGetRequest()
        {
            var request = new GetDestinationRequest();
            request.DestId = this.DestId;
            return request;
        }
        #endregion
    }
}
