using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
    /// This is defined on page 109, section 6.7.6.3.255 of TK3723P_OLT_OAM_Interface_V0.23. 
    /// </summary>
    public class TekActionValueUnknown :
        TekActionValueBase,
        IEquatable<TekActionValueUnknown>
    {
		#region Private Members
		
		/// <summary>
		/// Raw bytes of an action value whose leaf is not recognised; the bytes are carried
		/// unparsed so the record can round-trip.
		/// </summary>
		private BoundedList<byte> unknown;
		
		#endregion
		
		#region Constructor
		
		/// <summary>
        /// Default constructor.
        /// </summary>
        public TekActionValueUnknown()
        {
			unknown = new BoundedList<byte>();
			
			// The leaf is left at its default because this record stands for any unrecognised
			// leaf, not one fixed classifier.
			Leaf = default(TekLeafAction);
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="TekActionValueUnknown"/> class as a copy of the specified <see cref="IEnumerable{byte}"/>.
        /// </summary>
        /// <param name="unknown">The object to copy.</param>
        public TekActionValueUnknown(IEnumerable<byte> unknown) : this()
        {
            // The bytes are appended to the empty list built by the default constructor, so the
            // list keeps its own bounds.
            this.Unknown.AddRange(unknown);
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="TekActionValueUnknown"/> class as a copy of the specified <see cref="IEnumerable{byte}"/>.
        /// </summary>
        /// <param name="unknown">The object to copy.</param>
        public TekActionValueUnknown(params byte[] unknown) : this()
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
                
                // A replacement list must carry the same entry bounds, so the bounds chosen at
                // construction can never be widened through the setter.
                if (value.MinimumEntries != this.unknown.MinimumEntries ||
                    value.MaximumEntries != this.unknown.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.unknown = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        /// <summary>
        /// Presence depends on widthCache, which this class never sets: the field counts as present
        /// unless widthCache is 128 or more.
        /// </summary>
        public bool HasUnknown
        {
            get
            {
                // A width of 128 or more marks the field as absent, so Pack, length and unpack all
                // skip it together.
                if (this.widthCache >= 128)
                {
                    return false;
                }

                return true;
            }
        }

		#endregion
		
		/// <summary>
        /// Compares if two TekActionValueUnknown objects are equal.
        /// </summary>
        /// <param name="other">The other object to check equalness with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals(TekActionValueUnknown other)
        {
			//Make sure we actually recieved a valid object to compare to.
			if (other == null)
			{
				return false;
			}
			
			//Compare all fields.
			return base.Equals(other) &&
                   this.Unknown.EntriesEqual(other.Unknown) &&
                   this.HasUnknown == other.HasUnknown;
        }
		
		/// <summary>
        /// Compares if the specified TekActionValueBase is equal to the current TekActionValueBase.
        /// </summary>
        /// <param name="other">The other TekActionValueBase to compare with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(TekActionValueBase other)
        {
            return (other != null && 
                    typeof(TekActionValueUnknown).IsAssignableFrom(other.GetType()) &&
                    this.Equals((TekActionValueUnknown)other));
        }
		
        /// <summary>
        /// Writes out the TekActionValueUnknown to the passed in stream using network byte ordering.
        /// </summary>
        /// <param name="writer">The BinaryWriter stream to write the data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Write base members to stream
            base.Pack(writer);
            
			#region Pack the Unknown
			
			// Absent bytes are never written, which keeps Pack in step with GetSpecificByteLength.
			if (this.HasUnknown)
			{
				
				for (int i = 0; i < this.Unknown.Count; ++i)
				{
					writer.Write(this.Unknown[i]);
				}
				
			}
			
			#endregion
			
        }
		
		#region Copying
		
		/// <summary>
        /// Creates an independent copy of the current value.
        /// </summary>
        /// <returns>TekActionValueUnknown.</returns>
        public TekActionValueUnknown CloneSpecific()
        {
            var tekactionvalueunknown = new TekActionValueUnknown();
            
            // The list is cloned rather than shared, so editing the copy never changes the
            // original.
            tekactionvalueunknown.Unknown = this.Unknown.Clone();
            
            return tekactionvalueunknown;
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
        /// <returns>Returns the length of the current TekActionValueUnknown in bytes.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
			#region Add length of Unknown
			
			if (this.HasUnknown)
			{
				// One byte per entry, for example 5 stored bytes give a length of 5.
				length += this.Unknown.Count;
			}
			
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
				
				if (this.HasUnknown)
				{
					// Existing bytes are cleared first so that unpacking into a reused object
					// never appends to old content.
					this.Unknown.Clear();
					// The unknown bytes run to the end of the stream; there is no length prefix,
					// so this must be the last field read.
					while (reader.BaseStream.Position < reader.BaseStream.Length)
					{
						byte newValue;
						newValue = reader.ReadByte();
						this.Unknown.Add(newValue);
					}
					
				}
				
				#endregion
				
            }
            catch (Exception)
            {
                // Any read or bound failure is reported against the Unknown field.
                throw new MessageUnpackException("Unknown");
            }
		
			#region Unpack Unparsed bytes
			
            // Capture the unused bytes
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
			
			#endregion
			
        }
		
        #endregion
    }
}
