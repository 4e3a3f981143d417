using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds the DomainId that both the request and its response read from this base.
    /// </summary>
    [DataContract]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GetOltIPMulticastDomainProxyProvisioningRequestBase : PackableNotifyBase, IEquatable<GetOltIPMulticastDomainProxyProvisioningRequestBase>
    {
        ushort domainId;
        
        /// <summary>
        /// DomainId starts at 0, the lowest id in the documented 0 to 127 range.
        /// </summary>
        public GetOltIPMulticastDomainProxyProvisioningRequestBase() {
            domainId = 0;
        }
        
        /// <summary>
        /// Create a new GetOltIPMulticastDomainProxyProvisioningRequestBase with all properties set.
        /// </summary>
        /// <param name="domainId">
        // IP multicast domain id. Each ONU may be provisioned with only one proxy provisioning profile belonging to domain.
        // Minimum value: 0
        // Maximum value: 127
        /// </param>
        public GetOltIPMulticastDomainProxyProvisioningRequestBase(ushort domainId) : this() {
            DomainId = domainId;
        }
        
        #region New Properties
        /// <summary>
        /// IP multicast domain id. Each ONU may be provisioned with only one proxy provisioning profile belonging to domain.
        /// </summary>
        public ushort DomainId {
            get { return domainId; }
            // Values above 127 are accepted here even though the documented maximum is 127.
            set {
                // no setter validation performed
                if (value == this.DomainId) return;
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }
        #endregion New Properties

        /// <summary>
        /// Fixed size of 2 bytes, matching the ushort written by Pack.
        /// </summary>
        public virtual int GetByteLength() {
            int total = 0;
            total += 2;
            return total;
        }

        public bool Equals(GetOltIPMulticastDomainProxyProvisioningRequestBase other) {
            if (other == null) return false;
            return  ( DomainId.Equals(other.DomainId) );
        }
        #region Packable
        public override void Pack(BinaryWriter writer) {
            writer.Write(DomainId);
        }

        /// <summary>
        /// Any read failure, such as a stream that ends early, is reported as
        /// MessageUnpackException naming DomainId.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try {
                DomainId = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("DomainId");
            }
        }
        #endregion Packable
    }
}
