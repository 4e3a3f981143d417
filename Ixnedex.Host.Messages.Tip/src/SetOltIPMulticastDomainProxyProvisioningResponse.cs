using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;


using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    // Response class declaration
    public sealed class SetOltIPMulticastDomainProxyProvisioningResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<SetOltIPMulticastDomainProxyProvisioningResponse>
    {
        private UInt16 domainId;

        /// <summary>
        /// Gets/sets this message's DomainId field.
        /// </summary>
        public UInt16 DomainId
        {
            get { return this.domainId; }
            set { this.domainId = value; }
        }

        /// <summary>
        /// Starts DomainId at zero. Unpack overwrites it with the terminal's reply.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningResponse()
        {
            domainId = 0;
        }

        /// <summary>
        /// Always 2 bytes, because the reply carries only DomainId.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;

            //
            // domainId: UInt16 = 2
            //
            byteLength += 2;

            return byteLength;
        }

        /// <summary>
        /// Serializes this message.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write this message to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This is the whole payload. It must stay consistent with Unpack and GetByteLength.
            writer.Write(this.DomainId);
        }

        /// <summary>
        /// Deserializes this message.
        /// </summary>
        /// <param name="reader">The Binary reader to read this message from.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.DomainId = reader.ReadUInt16();
        }

		#region Implementation of ICloneable<SetOltIPMulticastDomainProxyProvisioningResponse>

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        public SetOltIPMulticastDomainProxyProvisioningResponse Clone()
        {
            SetOltIPMulticastDomainProxyProvisioningResponse outResponse = new SetOltIPMulticastDomainProxyProvisioningResponse();

            outResponse.DomainId = this.DomainId;
            return outResponse;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

		#endregion

        #region Implementation of IEquatable<SetOltIPMulticastDomainProxyProvisioningResponse>

        public bool Equals(SetOltIPMulticastDomainProxyProvisioningResponse other)
        {
            if ((object)other == null)
                return false;
            // Equality rests on DomainId alone, since that is the only field.
            return (this.DomainId.Equals(other.DomainId) 

                    );
        }

        #endregion


        #region Implementation of IMessagePart

        /// <summary>
        /// Shares ID 337 with the matching Set request.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 337; }
        }

        #endregion
        /// <summary>
        /// Converts this <see cref="SetOltIPMulticastDomainProxyProvisioningResponse"/> into a <see cref="GetOltIPMulticastDomainProxyProvisioningRequest"/>.
        /// </summary>
        /// <returns>A <see cref="GetOltIPMulticastDomainProxyProvisioningRequest"/> contain the same data as this instance.</returns>
        public GetOltIPMulticastDomainProxyProvisioningRequest ToGetRequest()
        {
            // Only DomainId carries over, which is enough to read back the domain that was just
            // set.
            GetOltIPMulticastDomainProxyProvisioningRequest outRequest = new GetOltIPMulticastDomainProxyProvisioningRequest();
			outRequest.DomainId = this.DomainId;

            return outRequest;
        }

        /// <summary>
        /// Converts this <see cref="SetOltIPMulticastDomainProxyProvisioningResponse"/> into a <see cref="DeleteOltIPMulticastDomainProxyProvisioningResponse"/>.
        /// </summary>
        /// <returns>A <see cref="DeleteOltIPMulticastDomainProxyProvisioningResponse"/> contain the same data as this instance.</returns>
        public DeleteOltIPMulticastDomainProxyProvisioningResponse ToDeleteResponse()
        {
            // Only DomainId carries over, since that is the only data the reply holds.
            DeleteOltIPMulticastDomainProxyProvisioningResponse outResponse = new DeleteOltIPMulticastDomainProxyProvisioningResponse();
			outResponse.DomainId = this.DomainId;

            return outResponse;
        }
    }
}
