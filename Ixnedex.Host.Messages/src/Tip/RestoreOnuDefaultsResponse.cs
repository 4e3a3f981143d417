using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set, Get, Event and Alarm Message for Restore ONU Defaults. 
    /// Restore ONU defaults from NVS
    /// </summary>
    public class RestoreOnuDefaultsResponse : PackableNotifyBase, IMessageResponse, IEquatable<RestoreOnuDefaultsResponse>, ICloneable
    {
        private MacAddress toRestore;

        /// <summary>
        /// Initializes a new instance of the RestoreOnuDefaultsResponse class.
        /// </summary>
        public RestoreOnuDefaultsResponse()
        {
            // Starts with an empty MacAddress so ToRestore is never null.
            toRestore = new MacAddress();
        }
        
        /// <summary>
        /// Gets the ONU to restore defaults (erase NVS) on.
        /// </summary>
        public MacAddress ToRestore
        {
            get
            {
                return toRestore;
            }
            set
            {
                // An unchanged value returns early, so no change event fires and null equal to the
                // current value is not checked.
                if (value == ToRestore)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                toRestore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToRestore"));
            }
        }

        /// <summary>
        /// Must equal the request's ID 136 for the reply to be paired with it.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 136; }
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
        public bool Equals(RestoreOnuDefaultsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality is decided by the ONU address alone.
            return ToRestore.Equals(other.ToRestore);
        }

        /// <summary>
        /// Writes the object to a BinaryWriter using the standard EPON serialization.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter to write the serialization to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            ToRestore.Pack(writer);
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
                // Unpack fills the existing MacAddress in place; any failure becomes a
                // MessageUnpackException naming ToRestore.
                ToRestore.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ToRestore");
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
            
            // Six bytes is the packed size of the MAC address, the only field.
            ret += 6;
            
            return ret;
        }

        /// <summary>
        /// Creates a deep copy of the object.
        /// </summary>
        /// <returns>
        /// A copy of the object.
        /// </returns>
        public RestoreOnuDefaultsResponse Clone()
        {
            RestoreOnuDefaultsResponse result = new RestoreOnuDefaultsResponse();
            // Cloning the address keeps the copy independent of this response.
            result.ToRestore = ToRestore.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        
    }
}
