using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get TELBEZO 2.1 Fax/Modem Configuration Request Base
    /// </summary>
    public class GetTelbezo21FaxModemConfigurationRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21FaxModemConfigurationRequestBase>
    {
        private MacAddress targetOnu;

        /// <summary>
        /// Initializes a new instance of the GetTelbezo21FaxModemConfigurationRequestBase class.
        /// </summary>
        public GetTelbezo21FaxModemConfigurationRequestBase()
        {
            // The ONU address starts as a fresh MacAddress so TargetOnu is never null, which Pack,
            // Equals and the setter rely on.
            targetOnu = new MacAddress();
        }
        
        /// <summary>
        /// Initializes a new instance of the GetTelbezo21FaxModemConfigurationRequestBase class.
        /// </summary>
        /// <param name="targetOnu">
        /// ONU to set TELBEZO 2.1 Fax/Modem Configuration
        /// </param>
        public GetTelbezo21FaxModemConfigurationRequestBase(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }
        
        /// <summary>
        /// Gets or sets the ONU to set TELBEZO 2.1 Fax/Modem Configuration.
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // Assigning the current value returns before the null check, so this comparison
                // runs first and only a real change raises the event.
                if (value == TargetOnu)
                {
                    return;
                }
                
                // Null is rejected because Pack, Unpack, Equals and Clone all dereference the
                // address without checking.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Check to see if this object is equal to some other.
        /// </summary>
        /// <param name="other"> 
        /// The object to compare against.
        /// </param>
        /// <returns>
        /// True if the objects are equal
        /// </returns>
        public bool Equals(GetTelbezo21FaxModemConfigurationRequestBase other)
        {
            if (other == null)
            {
                return false;
            }
            
            // Equality covers only the ONU address, the one field this base class holds.
            return TargetOnu.Equals(other.TargetOnu);
        }

        /// <summary>
        /// Writes the object to a BinaryWriter using the standard EPON serialization.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter to write the serialization to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Reads the object from a BinaryReader using the standard EPON serialization.
        /// </summary>
        /// <param name="reader">
        /// The BinaryReader to read the serialization from.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpack reads into the existing MacAddress in place rather than replacing it, so
                // no change event is raised.
                TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                // Any read failure is reported as a MessageUnpackException naming the field, and
                // the original exception is dropped.
                throw new MessageUnpackException("TargetOnu");
            }
        }

        /// <summary>
        /// Gets the length of the object in bytes when serialized.
        /// </summary>
        /// <returns>
        /// The length of the object in bytes when serialized.
        /// </returns>
        public virtual int GetByteLength()
        {
            int ret = 0;
            
            // Six bytes is the packed size of the MAC address, the only field written by Pack.
            ret += 6;
            
            return ret;
        }
    }
}
