/*
 * A request with no fields at all. It packs and unpacks nothing and reports a byte length of zero,
 * so its payload is empty.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base class of the GetDbaPollingRateHighResolutionRequest.
    /// </summary>
    public class GetDbaPollingRateHighResolutionRequestBase : PackableNotifyBase, IEquatable<GetDbaPollingRateHighResolutionRequestBase>
    {
        public GetDbaPollingRateHighResolutionRequestBase()
        {
        }

        #region IEquatable<GetDbaPollingRateHighResolutionRequestBase> Members

        public Boolean Equals(GetDbaPollingRateHighResolutionRequestBase other)
        {
            // With nothing to compare, equality reduces to this null check, and any two non-null
            // instances count as equal.
            if (other == null) return false;
            return true;
        }

        #endregion

        #region Packable Members
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;

            return byteLength;
        }
        #endregion
    }
}
