using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
    /// Unknown TLV for Information OAMPDUs
    /// </summary>
    public class InfoTlvUnknown :
        InfoTlvBase,
        IEquatable<InfoTlvUnknown>
    {
		#region Private Members
		
		/// <summary>
		/// Payload of an information TLV whose type is not recognised, stored after a one byte
		/// length.
		/// </summary>
		private BoundedList<byte> value;
		
		#endregion
		
		#region Constructor
		
		/// <summary>
        /// Default constructor.
        /// </summary>
        public InfoTlvUnknown()
        {
			value = new BoundedList<byte>();
			
			// The type starts at End; the base class holds the real type once a record is unpacked
			// or the type is set.
			Type = InfoTlvType.End;
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="InfoTlvUnknown"/> class as a copy of the specified <see cref="IEnumerable{byte}"/>.
        /// </summary>
        /// <param name="value">The object to copy.</param>
        public InfoTlvUnknown(IEnumerable<byte> value) : this()
        {
            this.Value.AddRange(value);
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="InfoTlvUnknown"/> class as a copy of the specified <see cref="IEnumerable{byte}"/>.
        /// </summary>
        /// <param name="value">The object to copy.</param>
        public InfoTlvUnknown(params byte[] value) : this()
        {
            this.Value.AddRange(value);
        }
        #endregion
		
		#region Properties
		
		/// <summary>
        /// This TLV's Length.
        /// </summary>
        public byte Length
        {
            get
            {
                // The length is derived from the entry count and cast to a byte, so a count above
                // 255 wraps; for example, 256 entries give a length of 0.
                return (byte)this.Value.Count;
            }
        }
		
        public BoundedList<byte> Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // Assigning the same list instance is a no-op and raises no change notification.
                if (value == this.Value)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                // A replacement list must carry the same entry bounds as the current one.
                if (value.MinimumEntries != this.value.MinimumEntries ||
                    value.MaximumEntries != this.value.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
		#endregion
		
		/// <summary>
        /// Compares if two InfoTlvUnknown objects are equal.
        /// </summary>
        /// <param name="other">The other object to check equalness with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals(InfoTlvUnknown other)
        {
			//Make sure we actually recieved a valid object to compare to.
			if (other == null)
			{
				return false;
			}
			
			//Compare all fields.
			return base.Equals(other) &&
                   this.Value.EntriesEqual(other.Value);
        }
		
		/// <summary>
        /// Compares if the specified InfoTlvBase is equal to the current InfoTlvBase.
        /// </summary>
        /// <param name="other">The other InfoTlvBase to compare with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(InfoTlvBase other)
        {
            return (other != null && 
                    typeof(InfoTlvUnknown).IsAssignableFrom(other.GetType()) &&
                    this.Equals((InfoTlvUnknown)other));
        }
		
        /// <summary>
        /// Writes out the InfoTlvUnknown to the passed in stream using network byte ordering.
        /// </summary>
        /// <param name="writer">The BinaryWriter stream to write the data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Write base members to stream
            base.Pack(writer);
            
			#region Pack the Length
			
			// The length byte must come before the value bytes, because unpacking reads it first
			// to know how many bytes follow.
			writer.Write(this.Length);

			#endregion
			
			#region Pack the Value
			
			for (int i = 0; i < this.Value.Count; ++i)
			{
				writer.Write(this.Value[i]);
			}
			
			#endregion
			
        }
		
		#region Copying
		
		/// <summary>
        /// Creates an independent copy of the current value.
        /// </summary>
        /// <returns>InfoTlvUnknown.</returns>
        public InfoTlvUnknown CloneSpecific()
        {
            var infotlvunknown = new InfoTlvUnknown();
            infotlvunknown.Type = Type;
            
            // The list is cloned so the copy and the original never share entries.
            infotlvunknown.Value = this.Value.Clone();
            
            return infotlvunknown;
        }
		
		/// <summary>
        /// Creates an independent copy of the current value.
        /// </summary>
        /// <returns>The copy.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
		
		#endregion
		
		#region Determining Length
 
        /// <summary>
        /// Function that can calculate the length of this object in bytes.
        /// </summary>
        /// <returns>Returns the length of the current InfoTlvUnknown in bytes.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
			#region Add length of Length
			
            // One byte for the length field and one per value byte, for example 4 value bytes give
            // 5.
            length += sizeof(byte);
			
			#endregion

			#region Add length of Value
			
			length += this.Value.Count;
			
			#endregion

            return length;
        }
		
		#endregion
		
        #region Unpacking Fields

        /// <summary>
        /// Fills in the fields that depend on the classifier fields. Occurs after base fields are unpacked.
        /// </summary>
        /// <param name="reader">The reader to use.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
			
			#region Unpack Length
			
			// The count read here bounds the value loop; it is not stored, because Length is
			// always derived from Value.
			byte length = 0;
			try
			{
				length = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Length");
			}
			
			#endregion
			
            try
            {
			
				#region Unpack Value
				
				this.Value.Clear();
				// Exactly the stated number of bytes is read, and any bytes left in the stream are
				// left for the caller.
				while (this.Value.Count < length)
				{
					byte newValue;
					newValue = reader.ReadByte();
					this.Value.Add(newValue);
				}
				
				#endregion
				
            }
            catch (Exception)
            {
                // A short stream or a bound failure while reading the value is reported against
                // Value.
                throw new MessageUnpackException("Value");
            }
			
        }
		
        #endregion
    }
}
