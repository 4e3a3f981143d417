using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Wire layout shared by the Get ONU IGMP Groups request and the Add ONU IGMP Group response:
    /// just the 6-byte ONU MAC.
    /// </summary>
    public class GetOnuIgmpGroupsRequestBase : PackableNotifyBase, IEquatable<GetOnuIgmpGroupsRequestBase>
    {
        public GetOnuIgmpGroupsRequestBase()
            : base()
        {
            // Onu starts non-null so Pack and Equals work on a default-constructed message.
            onu = new MacAddress();
        }
        public GetOnuIgmpGroupsRequestBase(MacAddress onu)
            : this()
        {
            Onu = onu;
        }
        
        MacAddress onu;
        /// <summary>
        /// Gets or sets the MAC address of the ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                // An equal value returns before the null check, so reassigning the same address
                // raises no notification.
                if (value == Onu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                
                onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        
        #region IEquatable<GetOnuIgmpGroupsRequestBase> Members

        public bool Equals(GetOnuIgmpGroupsRequestBase other)
        {
            if (other == null)
                return false;
            
            return Onu.Equals(other.Onu);
        }

        #endregion
        
        #region IBytePackable Members

        /// <summary>
        /// Serialise the message into the given binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            
        }

        /// <summary>
        /// Construct the message using the values from a binary stream
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any failure while reading the address is reported under the field name "Onu".
                Onu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
            
        }

        /// <summary>
        /// Determine how long this message will take when serialised
        /// </summary>
        public virtual int GetByteLength()
        {
            int count = 0;
            
            // The serialised length is fixed at 6 bytes whatever the address value.
            count += 6; // MacAddress is always 6 bytes
            
            return count;
        }

        #endregion
    }
}
