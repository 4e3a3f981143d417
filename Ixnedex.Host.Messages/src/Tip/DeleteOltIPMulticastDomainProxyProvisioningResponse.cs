/*
 * Response side of the domain proxy provisioning delete, sharing message ID 338 with the request.
 * It holds the DomainId in the reply, packed as two bytes, and the request's SendResult compares
 * this value against the one that was sent. An empty instance is created by the request's TrySend
 * and passed to olt.Send along with the request.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteOltIPMulticastDomainProxyProvisioningResponse :
          PackableNotifyBase,
          IMessageResponse,
          IMessagePart,
          IBytePackable,
          IPackable,
          IHasByteLength,
          ICloneable,
          IEquatable<DeleteOltIPMulticastDomainProxyProvisioningResponse>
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
                return domainId;
            }
            set
            {
                // Returns early on an unchanged value, so unpacking a DomainId equal to the
                // current one raises no PropertyChanged.
                if (value == this.DomainId)
                    return;
                this.domainId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        // IMessagePart Members
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 338;
            }
        }

        // IEquatable Members
        public bool Equals(DeleteOltIPMulticastDomainProxyProvisioningResponse other)
        {
            if ((object)other == null)
                return false;

            return
                DomainId.Equals(other.DomainId);
        }

        // IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DomainId);
        }

        public override void Unpack(BinaryReader reader)
        {
            // A short stream makes ReadUInt16 throw; that exception is replaced by
            // MessageUnpackException naming DomainId, and DomainId keeps its previous value.
            try
            {
                this.DomainId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
        }

        /// <summary>
        /// Two bytes, matching the single ushort written by Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 2; // DomainId
            return length;
        }

        // ICloneable Members
        public DeleteOltIPMulticastDomainProxyProvisioningResponse Clone()
        {
            DeleteOltIPMulticastDomainProxyProvisioningResponse clone = new DeleteOltIPMulticastDomainProxyProvisioningResponse();
            clone.DomainId = this.DomainId;
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
