using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base class for the GetVlanStuffingOptionResponse message. Provides data fields and packing/unpacking functionality
    /// </summary>
    public class GetVlanStuffingOptionResponseBase : PackableNotifyBase, IEquatable<GetVlanStuffingOptionResponseBase>
    {
        /// <summary>
        /// The value of the GetVlanStuffingOptionResponse.Bundle.StuffTags property
        /// </summary>
        private Boolean stuffTags;

        /// <summary>
        /// The value of the GetVlanStuffingOptionResponse.Bundle.Reserved property
        /// </summary>
        private UInt16 reserved;

        /// <summary>
        /// Constructor for GetVlanStuffingOptionResponseBase.
        /// </summary>
        public GetVlanStuffingOptionResponseBase()
        {
            // The defaults give a 3-byte body of false then zero, the same size as any unpacked
            // message.
            this.stuffTags = false;
            this.reserved = (UInt16)0U;
        }
            
        /// <summary>
        /// Constructor for GetVlanStuffingOptionResponseBase with field initialization
        /// </summary>
        /// <param name="stuffTags">initial value of the StuffTags property. </param>
        /// <param name="reserved">initial value of the Reserved property. </param>
        public GetVlanStuffingOptionResponseBase(Boolean stuffTags, UInt16 reserved)
            : this()
        {
            // Assigning through the properties raises change events when the value differs from
            // the default.
            this.StuffTags = stuffTags;
            this.Reserved = reserved;
        }

        /// <summary>
        /// The value of the StuffTags property of GetVlanStuffingOptionResponse.Bundle.StuffTags
		/// </summary>
        public Boolean StuffTags
        {
            get
            {
                return this.stuffTags;
            }
            set
            {
                // Notification fires only when the value actually changes.
                if (value != this.StuffTags)
                {
                    this.stuffTags = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("StuffTags"));
                }
            }
        }

        /// <summary>
        /// The value of the Reserved property of GetVlanStuffingOptionResponse.Bundle.Reserved
		/// </summary>
        public UInt16 Reserved
        {
            get
            {
                return this.reserved;
            }
            set
            {
                if (value != this.Reserved)
                {
                    this.reserved = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
                }
            }
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current GetVlanStuffingOptionResponseBase.
        /// </summary>
        /// <param name="other">The other object to compare with</param>
        /// <returns></returns>
        public bool Equals(GetVlanStuffingOptionResponseBase other)
        {
            if((object)other == null) { return false; }
            
            // All wire fields are compared by value; PropertyChanged subscribers play no part in
            // equality.
            return 
                StuffTags.Equals(other.StuffTags) &&
                Reserved.Equals(other.Reserved);
        }

        /// <summary>
        /// Packs the message into the specified binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is one boolean byte, then Reserved as two bytes in BinaryWriter
            // little-endian order; Unpack must read in the same order.
            writer.Write((bool)StuffTags);
            writer.Write(Reserved);
        }

        /// <summary>
        /// Unpacks the message from the specified binary stream. This method overwrites all data in this message part with the data from the stream.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Each field has its own catch, so a truncated stream reports the first field it could
            // not read.
            try { StuffTags = reader.ReadBoolean(); }
            catch(Exception) { throw new MessageUnpackException("StuffTags"); }
            try { Reserved = reader.ReadUInt16(); }
            catch(Exception) { throw new MessageUnpackException("Reserved"); }
        }

        /// <summary>
        /// Returns a fixed 3 bytes, 1 for StuffTags plus 2 for Reserved, which must match Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            //Length of StuffTags
            length += 1;

            //Length of Reserved
            length += 2;

            return length;
        }
    }
}
