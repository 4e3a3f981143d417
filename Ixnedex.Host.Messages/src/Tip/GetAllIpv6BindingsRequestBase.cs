/*
 * Defines the empty body used by AddIpv6BindingsResponse. Pack writes nothing, Unpack reads
 * nothing, the byte length is zero, and any two non-null instances compare equal.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Body of GetAllIpv6Bindings request/response
    /// </summary>
    public class GetAllIpv6BindingsRequestBase : PackableNotifyBase, IEquatable<GetAllIpv6BindingsRequestBase>
    {
        #region Single Fields
        #endregion

        #region Repeating Sub-Object Fields
        #endregion

        #region Construction

        public GetAllIpv6BindingsRequestBase()
        {
        }


        #endregion

        #region Properties
        #endregion

        #region Methods

        public bool Equals(GetAllIpv6BindingsRequestBase other)
        {
            if (other == null) return false;
            // No fields exist to compare, so the result depends only on whether other is null.
            return (
                true
                );
        }

        /// <summary>
        /// The body has no fields, so nothing is written. An add response therefore packs to zero
        /// bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // Zero matches the empty Pack and Unpack. Derived classes add their own lengths to
            // this value.
            return byteLength;
        }
        #endregion
    }
}
