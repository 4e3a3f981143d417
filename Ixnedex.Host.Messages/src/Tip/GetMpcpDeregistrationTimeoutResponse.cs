/*
 * Adds message ID 366 and cloning to the response base. ToSetRequest builds a new set request with
 * Port, copied through Port.Clone(), and WaitTime, so a value read from the device can be sent
 * back unchanged.
 */
#pragma warning disable 1591

using System;
using System.IO;

using JetBrains.Annotations;

using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    [PublicAPI]
    public class GetMpcpDeregistrationTimeoutResponse : GetMpcpDeregistrationTimeoutResponseBase, IMessageResponse, ICloneable, IEquatable<GetMpcpDeregistrationTimeoutResponse>
    {
        public GetMpcpDeregistrationTimeoutResponse()
        {
        }

        UInt16 IMessagePart.MessageID // interface implementation
        {
            get { return 366; }
        }

        /// <summary>
        /// Equality compares Port and WaitTime through the base; MessageID plays no part.
        /// </summary>
        public bool Equals(GetMpcpDeregistrationTimeoutResponse other)
        {
            if(other == null) return false;

            return base.Equals(other);
        }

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
            var retVal = base.GetByteLength();
            return retVal;
        }

        /// <summary>
        /// Port is cloned and WaitTime, a value type, is copied directly. Both go through the
        /// setters, which raise PropertyChanged on the new object when the value differs from its
        /// default.
        /// </summary>
        public new GetMpcpDeregistrationTimeoutResponse Clone()
        {
            var newObj          = new GetMpcpDeregistrationTimeoutResponse();
            newObj.Port         = Port.Clone();
            newObj.WaitTime     = WaitTime;

            return newObj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public SetMpcpDeregistrationTimeoutRequest ToSetRequest()
        {
            var retVal = new SetMpcpDeregistrationTimeoutRequest();
            retVal.Port      = Port.Clone();
            retVal.WaitTime  = WaitTime;
            return retVal;
        }
    }
}
