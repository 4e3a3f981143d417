/*
 * Implements the reply to the set IPv4 DHCP request, which carries no fields. It inherits the
 * empty base, so it packs to zero bytes and equals any non-null instance. Clone and ToGetRequest
 * therefore just return new objects, with nothing to copy.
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
    /// Derives from the empty get-request base, so its layout matches a get request.
    /// </summary>
    public class SetIpv4DhcpParametersResponse : GetIpv4DhcpParametersRequestBase, IMessageResponse, IEquatable<SetIpv4DhcpParametersResponse>
    {
        /// <summary>
        /// The request reports the same ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 501; } }
        public SetIpv4DhcpParametersResponse() { }
        #region IEquatable

        public bool Equals(SetIpv4DhcpParametersResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region Position Helpers

        #endregion // Position Helpers


        #region IBytePackable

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
            var length = base.GetByteLength();
            return length;
        }
        #endregion  // IBytePackable

        #region Cloneable

        public new SetIpv4DhcpParametersResponse Clone()
        {
            var copy = new SetIpv4DhcpParametersResponse();
            return copy;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Backs the descriptor's response conversion. Because the reply holds no values, the get
        /// request is built without copying anything.
        /// </summary>
        public GetIpv4DhcpParametersRequest ToGetRequest()
        {
            var converted = new GetIpv4DhcpParametersRequest();
            return converted;
        }

        #endregion  // Cloneable
    }
}
