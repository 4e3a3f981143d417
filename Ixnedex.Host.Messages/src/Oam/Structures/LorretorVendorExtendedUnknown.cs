using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class LorretorVendorExtendedUnknown :
        LorretorVendorExtendedBase,
        IEquatable<LorretorVendorExtendedUnknown>
    {
		#region Private Members
		
		/// <summary>
		/// Raw bytes of a vendor extended message whose opcode is not recognised.
		/// </summary>
		private BoundedList<byte> unknown;
		
		#endregion
		
		#region Constructor
		
		/// <summary>
        /// Default constructor.
        /// </summary>
        public LorretorVendorExtendedUnknown()
        {
			unknown = new BoundedList<byte>();
			
			// The opcode is left at its default because this record stands for any unrecognised
			// opcode.
			Op = default(LorretorOpCode);
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="LorretorVendorExtendedUnknown"/> class as a copy of the specified <see cref="IEnumerable{byte}"/>.
        /// </summary>
        /// <param name="unknown">The object to copy.</param>
        public LorretorVendorExtendedUnknown(IEnumerable<byte> unknown) : this()
        {
            this.Unknown.AddRange(unknown);
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="LorretorVendorExtendedUnknown"/> class as a copy of the specified <see cref="IEnumerable{byte}"/>.
        /// </summary>
        /// <param name="unknown">The object to copy.</param>
        public LorretorVendorExtendedUnknown(params byte[] unknown) : this()
        {
            this.Unknown.AddRange(unknown);
        }
        #endregion
		
		#region Properties
		
        public BoundedList<byte> Unknown
        {
            get
            {
                return this.unknown;
            }
            set
            {
                // Assigning the same list instance is a no-op and raises no change notification.
                if (value == this.Unknown)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                // A replacement list must carry the same entry bounds as the current one.
                if (value.MinimumEntries != this.unknown.MinimumEntries ||
                    value.MaximumEntries != this.unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.unknown = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }
		#endregion
		
		/// <summary>
        /// Compares if two LorretorVendorExtendedUnknown objects are equal.
        /// </summary>
        /// <param name="other">The other object to check equalness with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals(LorretorVendorExtendedUnknown other)
        {
			//Make sure we actually recieved a valid object to compare to.
			if (other == null)
			{
				return false;
			}
			
			//Compare all fields.
			return base.Equals(other) &&
                   this.Unknown.EntriesEqual(other.Unknown);
        }
		
		/// <summary>
        /// Compares if the specified LorretorVendorExtendedBase is equal to the current LorretorVendorExtendedBase.
        /// </summary>
        /// <param name="other">The other LorretorVendorExtendedBase to compare with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(LorretorVendorExtendedBase other)
        {
            return (other != null && 
                    typeof(LorretorVendorExtendedUnknown).IsAssignableFrom(other.GetType()) &&
                    this.Equals((LorretorVendorExtendedUnknown)other));
        }
		
        /// <summary>
        /// Writes out the LorretorVendorExtendedUnknown to the passed in stream using network byte ordering.
        /// </summary>
        /// <param name="writer">The BinaryWriter stream to write the data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Write base members to stream
            base.Pack(writer);
            
			#region Pack the Unknown
			
			// All bytes are always written; unlike the action value record, there is no presence
			// test here.
			for (int i = 0; i < this.Unknown.Count; ++i)
			{
				writer.Write(this.Unknown[i]);
			}
			
			#endregion
			
        }
		
		#region Copying
		
		/// <summary>
        /// Creates an independent copy of the current value.
        /// </summary>
        /// <returns>LorretorVendorExtendedUnknown.</returns>
        public LorretorVendorExtendedUnknown CloneSpecific()
        {
            var pmcvendorextendedunknown = new LorretorVendorExtendedUnknown();
            pmcvendorextendedunknown.Op = this.Op;
            
            // The list is cloned so the copy and the original never share entries.
            pmcvendorextendedunknown.Unknown = this.Unknown.Clone();
            
            return pmcvendorextendedunknown;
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
        /// <returns>Returns the length of the current LorretorVendorExtendedUnknown in bytes.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
			#region Add length of Unknown
			
			// One byte per entry, for example 3 stored bytes give a length of 3.
			length += this.Unknown.Count;
			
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
            try
            {
			
				#region Unpack Unknown
				
				// Old bytes are cleared so that a reused object does not keep stale content.
				this.Unknown.Clear();
				// Everything left in the stream belongs to this record, so it must be the last
				// field read.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte newValue;
					newValue = reader.ReadByte();
					this.Unknown.Add(newValue);
				}
				
				#endregion
				
            }
            catch (Exception)
            {
                // Any read or bound failure is reported against the Unknown field.
                throw new MessageUnpackException("Unknown");
            }
			
        }
		
        #endregion
    }
}
