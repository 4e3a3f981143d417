/*
 * Holds the response half of message 392: the echoed TargetPort plus the port's encryption Mode
 * and KeyExchangeTimeout. Packing, byte length and equality come from the base class, and this
 * class adds copying and conversion into a Set request.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetEncryptionModeDefaultResponse : GetEncryptionModeDefaultResponseBase, IMessageResponse, IEquatable<GetEncryptionModeDefaultResponse>
    {
        public GetEncryptionModeDefaultResponse()
            : base()
        {
        }

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Same ID that GetEncryptionModeDefaultRequest uses for the request this object
                // answers.
                return 392;
            }
        }

        #endregion IMessagePart Members

        #region IEquatable<GetEncryptionModeDefaultResponse> Members

        public bool Equals(GetEncryptionModeDefaultResponse other)
        {
            if (Object.ReferenceEquals(other, null))
                return false;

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
            int ret = base.GetByteLength();
            return ret;
        }
        #endregion

        #region ICloneable Implementation

        public new GetEncryptionModeDefaultResponse Clone()
        {
            GetEncryptionModeDefaultResponse ret = new GetEncryptionModeDefaultResponse();
            // TargetPort is cloned; Mode and KeyExchangeTimeout are assigned directly.
            ret.TargetPort = this.TargetPort.Clone();
            ret.Mode = this.Mode;
            ret.KeyExchangeTimeout = this.KeyExchangeTimeout;
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Implementation

        public SetEncryptionModeDefaultRequest ToSetRequest()
        {
            // Turns a read result into a Set request carrying the same three values, so a fetched
            // default can be written back, possibly after editing.
            SetEncryptionModeDefaultRequest ret = new SetEncryptionModeDefaultRequest();
            ret.TargetPort = this.TargetPort.Clone();
            ret.Mode = this.Mode;
            ret.KeyExchangeTimeout = this.KeyExchangeTimeout;
            return ret;
        }
    }
}
