/*
 * Replies to message 479 with an empty body: Pack and Unpack touch no bytes and GetByteLength
 * reports 0, so the reply carries no data of its own. Any two non-null instances compare equal.
 * Clone and ToGetRequest only build new default objects.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class SetIpv6DhcpNdpParametersResponse : PackableBase, IMessageResponse, IEquatable<SetIpv6DhcpNdpParametersResponse> {
        public SetIpv6DhcpNdpParametersResponse() {
        }

        ushort IMessagePart.MessageID {
            get {
                return 479;
            }
        }

        /// <summary>
        /// With no fields to compare, equality comes down to the null check.
        /// </summary>
        public bool Equals(SetIpv6DhcpNdpParametersResponse other) {
            if (other == null)
                return false;

            return true;
        }

        public override void Pack(BinaryWriter writer) {
        }

        public override void Unpack(BinaryReader reader) {
        }

        public int GetByteLength() {
            int len = 0;
            return len;
        }

        public SetIpv6DhcpNdpParametersResponse Clone() {
            var clone = new SetIpv6DhcpNdpParametersResponse();
            return clone;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        ///  SetIpv6DhcpNdpParametersResponse.ToGetRequest
        ///</summary>
        ///<returns>GetIpv6DhcpNdpParametersRequest</returns>
        public GetIpv6DhcpNdpParametersRequest ToGetRequest() {
            // Returns a default Get request, because this response has no values to copy into it.
            var request = new GetIpv6DhcpNdpParametersRequest();
            return request;
        }
    }
}
