/*
 * Holds the reply to message 480: the echoed DestID, the destination's LinkAddress, and a bounded
 * list of DHCPv6 relay agent insertion entries. Serialization and equality are inherited; this
 * class adds deep copying and conversion into the Set request, so fetched parameters can be
 * written back.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetIpv6DhcpRelayAgentDestinationParametersResponse : GetIpv6DhcpRelayAgentDestinationParametersResponseBase, IMessageResponse, IEquatable<GetIpv6DhcpRelayAgentDestinationParametersResponse>
    {
        public GetIpv6DhcpRelayAgentDestinationParametersResponse()
            : base()
        {
        }

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Same ID 480 that the request class and the descriptor use.
                return 480;
            }
        }

        #endregion IMessagePart Members

        #region IEquatable<GetIpv6DhcpRelayAgentDestinationParametersResponse> Members

        public bool Equals(GetIpv6DhcpRelayAgentDestinationParametersResponse other)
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

        public new GetIpv6DhcpRelayAgentDestinationParametersResponse Clone()
        {
            GetIpv6DhcpRelayAgentDestinationParametersResponse ret = new GetIpv6DhcpRelayAgentDestinationParametersResponse();
            ret.DestID = this.DestID;
            // LinkAddress and the entry list are cloned rather than shared, so the copy can be
            // edited without touching this response.
            ret.LinkAddress = this.LinkAddress.Clone();
            ret.InsertionEntries = this.InsertionEntries.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Implementation

        public SetIpv6DhcpRelayAgentDestinationParametersRequest ToSetRequest()
        {
            SetIpv6DhcpRelayAgentDestinationParametersRequest ret = new SetIpv6DhcpRelayAgentDestinationParametersRequest();
            // Same copying as Clone, but into a Set request; because the list is cloned, the
            // request's list is independent of this response.
            ret.DestID = this.DestID;
            ret.LinkAddress = this.LinkAddress.Clone();
            ret.InsertionEntries = this.InsertionEntries.Clone();
            return ret;
        }
    }
}
