/*
 * Represents the reply to message 491, which carries no payload. Pack and Unpack touch no bytes
 * and GetByteLength is 0. Every non-null instance equals every other, and cloning or converting
 * simply creates a new empty object.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage IPv6 floating service binding
    /// </summary>
    public sealed class SetFloatingIpv6ServiceBindingResponse : PackableBase, IMessageResponse, IEquatable<SetFloatingIpv6ServiceBindingResponse>
    {

        public SetFloatingIpv6ServiceBindingResponse()
        {
        }

        

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 491; }
        }

        #endregion



        /// <summary>
        /// With no fields, any two non-null responses are equal; only null compares unequal.
        /// </summary>
        public bool Equals(SetFloatingIpv6ServiceBindingResponse other)
        {
            if (other == null) return false;
            return true;
        }

        /// <summary>
        /// Writes nothing, matching the zero returned by GetByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        public int GetByteLength()
        {
int rtn = 0;
            return rtn;
        }

        #region ICloneable Members

        public SetFloatingIpv6ServiceBindingResponse Clone()
        {
            SetFloatingIpv6ServiceBindingResponse copy = new SetFloatingIpv6ServiceBindingResponse();
            return copy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Converts this SetFloatingIpv6ServiceBinding response into a corresponding request.
        /// </summary>
public GetFloatingIpv6ServiceBindingRequest ToGetRequest()
{
    // The get request keeps its constructor defaults, because this response holds nothing to copy
    // into it.
    GetFloatingIpv6ServiceBindingRequest rtn = new GetFloatingIpv6ServiceBindingRequest();
return rtn;
}
    }
}
