/*
 * Holds the reply to message 121, which carries only Target; the value, packing and length come
 * from SetMulticastSlaForSharedVlanResponseBase. The request's TrySend creates an empty instance
 * for the connection to fill.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Persistent;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetMulticastSlaForSharedVlanResponse :
        SetMulticastSlaForSharedVlanResponseBase,
        IMessageResponse,
        IEquatable<SetMulticastSlaForSharedVlanResponse>
    {
        #region IMessageResponse Members

        /// <summary>
        /// Same ID, 121, as the request and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 121; }
        }
        #endregion

        #region IEquatable<SetMulticastSlaForSharedVlanResponse> Members

        public bool Equals(SetMulticastSlaForSharedVlanResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion
        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion
        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Only Target is copied, through its Clone, because it is the only value a response holds.
        /// </summary>
        public SetMulticastSlaForSharedVlanResponse Clone()
        {
            var clone = new SetMulticastSlaForSharedVlanResponse();
            clone.Target = Target.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region IMessageConvertable Members
        /// <summary>
        /// Builds a Get request for the same Target, with its own copy of the label; the
        /// descriptor's response converter uses this.
        /// </summary>
        public GetMulticastSlaForSharedVlanRequest ToGetRequest()
        {
            var result = new GetMulticastSlaForSharedVlanRequest();
            result.Target = Target.Clone();
            return result;
        }
        #endregion
    }
}
