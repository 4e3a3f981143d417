/*
 * Describes a message part with no payload: Pack writes nothing, Unpack reads nothing and the byte
 * length is zero.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetNumberOfLinksRequestBase : PackableNotifyBase, IEquatable<GetNumberOfLinksRequestBase>
    {
        public GetNumberOfLinksRequestBase()
        {
        }
        public bool Equals(GetNumberOfLinksRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            // With no fields to compare, every non-null instance counts as equal.
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
        }
        
        public override void Unpack(BinaryReader reader)
        {
        }
        public virtual int GetByteLength()
        {
            var length = 0;
            return length;
        }
    }
}
