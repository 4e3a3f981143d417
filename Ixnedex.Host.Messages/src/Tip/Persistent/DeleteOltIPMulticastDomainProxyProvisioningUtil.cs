/*
 * Holds a DomainId and an OltCommunication so that a domain proxy provisioning delete can be
 * issued through one object. TryDelete builds a fresh request from DomainId, sends it with no
 * timeout and, on success, writes the response's DomainId back. Delete does the same and then
 * calls ThrowErrorExceptions. The connection is left out of equality and packing: Equals, Pack and
 * Unpack cover DomainId alone, as two bytes.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DeleteOltIPMulticastDomainProxyProvisioningUtil : PackableNotifyBase,
        ICloneable,
        IEquatable<DeleteOltIPMulticastDomainProxyProvisioningUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor; ReInitializeOltConnection must supply a
        /// connection before TryDelete or Delete is called.
        /// </summary>
        private OltCommunication olt;
        private ushort domainId;

        public DeleteOltIPMulticastDomainProxyProvisioningUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.domainId = 0;
        }

        public DeleteOltIPMulticastDomainProxyProvisioningUtil()
            : this(null)
        {
        }

        public ushort DomainId
        {
            get
            {
                return domainId;
            }
            set
            {
                if (value == this.DomainId)
                    return;
                this.domainId = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        public DeleteOltIPMulticastDomainProxyProvisioningRequest.SendResult TryDelete()
        {
            DeleteOltIPMulticastDomainProxyProvisioningRequest request = new DeleteOltIPMulticastDomainProxyProvisioningRequest();
            request.DomainId = this.DomainId;
            
            DeleteOltIPMulticastDomainProxyProvisioningRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // The request's SendResult has already thrown on a DomainId mismatch, so on
                // success this value equals the one sent and the assignment raises no
                // PropertyChanged.
                this.DomainId = result.Response.DomainId;
            }
            return result;
        }
        
        // ICloneable Members
        public DeleteOltIPMulticastDomainProxyProvisioningUtil Clone()
        {
            // The clone gets the same connection reference, so both objects send over one
            // OltCommunication.
            DeleteOltIPMulticastDomainProxyProvisioningUtil clone = new DeleteOltIPMulticastDomainProxyProvisioningUtil(this.olt);
            clone.DomainId = this.DomainId;
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        // IEquatable Members
        public bool Equals(DeleteOltIPMulticastDomainProxyProvisioningUtil other)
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
            // A short stream leaves DomainId unchanged and surfaces as MessageUnpackException
            // naming DomainId.
            try
            {
                this.DomainId = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainId");
            }
        }
    }
}
