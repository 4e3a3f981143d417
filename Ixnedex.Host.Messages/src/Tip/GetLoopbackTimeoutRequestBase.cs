/*
 * Models a message body with no fields. Packing writes nothing, unpacking reads nothing and the
 * byte length is zero, so any two non-null instances compare equal.
 */
using System;

using Ixnedex.Host.Messages.Tip.Structures;

using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    public class GetLoopbackTimeoutRequestBase
        : PackableNotifyBase
        , IEquatable<GetLoopbackTimeoutRequestBase>
    {
        public GetLoopbackTimeoutRequestBase()
        {
        }

        public bool Equals(GetLoopbackTimeoutRequestBase other)
        {
            if (other == null)
                return false;
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Zero matches Pack, which writes no bytes; overrides such as the one in
        /// SetLoopbackTimeoutResponse start from this value.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }
    }
}
