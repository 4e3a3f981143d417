/*
 * Holds the reply to message 0x0152, which carries only the 16-bit DomainId of the domain acted
 * on. It packs to, and unpacks from, exactly two bytes. The request's SendResult compares this
 * DomainId with the one it sent. ToGetRequest and ToSetResponse copy the same id into related
 * message types.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;

    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public sealed class DeleteOltIPMulticastDomainProxyProvisioningResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<DeleteOltIPMulticastDomainProxyProvisioningResponse>
    {
        private ushort domainId;

        public DeleteOltIPMulticastDomainProxyProvisioningResponse()
        {
            this.domainId = 0;
        }

        public ushort DomainId
        {
            get
            {
                return this.domainId;
            }

            set
            {
                this.domainId = value;
            }
        }

        /// <summary>
        /// Same ID as the request, 0x0152, so request and reply share one message number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x0152;
            }
        }

        /// <summary>
        /// Returns false for null. Otherwise two replies are equal when their DomainId values
        /// match.
        /// </summary>
        public bool Equals(DeleteOltIPMulticastDomainProxyProvisioningResponse other)
        {
            if (null == other)
            {
                return false;
            }

            return this.DomainId.Equals(other.DomainId);
        }

        /// <summary>
        /// Writes the id as two little-endian bytes. Unpack reads back the same two bytes, and
        /// GetByteLength counts them.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.domainId);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.domainId = reader.ReadUInt16();
        }

        /// <summary>
        /// Always 2, the size of the single ushort field.
        /// </summary>
        public int GetByteLength()
        {
            var result = 0;
            result += sizeof(ushort);
            return result;
        }

        public DeleteOltIPMulticastDomainProxyProvisioningResponse Clone()
        {
            DeleteOltIPMulticastDomainProxyProvisioningResponse result = new DeleteOltIPMulticastDomainProxyProvisioningResponse();
            result.DomainId = this.DomainId;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies the id into a new Get request, for example to read back the domain that this
        /// reply names.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningRequest ToGetRequest()
        {
            GetOltIPMulticastDomainProxyProvisioningRequest result = new GetOltIPMulticastDomainProxyProvisioningRequest();
            result.DomainId = this.DomainId;
            return result;
        }

        /// <summary>
        /// Copies the id into a new Set response. The reply holds no other field to carry over.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningResponse ToSetResponse()
        {
            SetOltIPMulticastDomainProxyProvisioningResponse result = new SetOltIPMulticastDomainProxyProvisioningResponse();
            result.DomainId = this.DomainId;
            return result;
        }
    }
}

#pragma warning restore 1591
