/*
 * Serves as a message base with no payload: it holds no fields, so Pack writes nothing, Unpack
 * reads nothing, GetByteLength reports zero, and Equals treats any two non-null instances as
 * equal.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOltQueueConfigurationRequestBase : PackableNotifyBase, IEquatable<GetOltQueueConfigurationRequestBase>
    {
        #region Construction
        public GetOltQueueConfigurationRequestBase()
        {
        }
        #endregion

        public bool Equals(GetOltQueueConfigurationRequestBase other)
        {
            if (ReferenceEquals(other, null)) return false;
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
            // Zero because Pack emits no bytes; if fields are ever added, this sum and Pack must
            // change together.
            var result = 0;
            return result;
        }
    }
}
