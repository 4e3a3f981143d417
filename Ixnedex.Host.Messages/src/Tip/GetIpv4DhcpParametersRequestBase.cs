/*
 * Defines a message body with no fields. Pack writes nothing, Unpack reads nothing and
 * GetByteLength reports 0, so its wire form is empty. Derived replies in the same namespace reuse
 * these members unchanged.
 */
#region Using Directives

using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using SendResult = OltCommunicationLib.SendMessageResponse;

#endregion // Using Directives


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Base/Shared class for both request and response
    /// </summary>
    public class GetIpv4DhcpParametersRequestBase : PackableNotifyBase, IEquatable<GetIpv4DhcpParametersRequestBase>
    {
        #region IEquatable
        /// <summary>
        /// Any non-null instance counts as equal, because there is no state to compare.
        /// </summary>
        public bool Equals(GetIpv4DhcpParametersRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            return true;
        }
        #endregion  // IEquatable

        #region IBytePackable
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Returns 0 to match Pack, which writes no bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            return length;
        }
        #endregion  // IBytePackable

        #region Cloneable
        #endregion  // Cloneable
    }
}
