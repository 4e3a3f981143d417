using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
    /// The Software Download
    /// </summary>
    public class TelbezoVendorExtendedSoftwareDownload :
        TelbezoVendorExtendedBase,
        IEquatable<TelbezoVendorExtendedSoftwareDownload>
    {
		#region Private Members
		
		/// <summary>
		/// Software download sub-messages carried in a single vendor extended message, packed back
		/// to back.
		/// </summary>
		private BoundedList<TelbezoSoftwareDownloadProvBase> messages;
		
		#endregion
		
		#region Constructor
		
		/// <summary>
        /// Default constructor.
        /// </summary>
        public TelbezoVendorExtendedSoftwareDownload()
        {
			messages = new BoundedList<TelbezoSoftwareDownloadProvBase>();
			
			// The opcode is fixed to SoftwareDownload; the override below rejects any other value.
			Op = TelbezoOpCode.SoftwareDownload;
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="TelbezoVendorExtendedSoftwareDownload"/> class as a copy of the specified <see cref="IEnumerable{TelbezoSoftwareDownloadProvBase}"/>.
        /// </summary>
        /// <param name="messages">The object to copy.</param>
        public TelbezoVendorExtendedSoftwareDownload(IEnumerable<TelbezoSoftwareDownloadProvBase> messages) : this()
        {
            this.Messages.AddRange(messages);
        }
		
		/// <summary>
        /// Initializes a new instance of the <see cref="TelbezoVendorExtendedSoftwareDownload"/> class as a copy of the specified <see cref="IEnumerable{TelbezoSoftwareDownloadProvBase}"/>.
        /// </summary>
        /// <param name="messages">The object to copy.</param>
        public TelbezoVendorExtendedSoftwareDownload(params TelbezoSoftwareDownloadProvBase[] messages) : this()
        {
            this.Messages.AddRange(messages);
        }
        #endregion
		
		#region Properties
		
        public BoundedList<TelbezoSoftwareDownloadProvBase> Messages
        {
            get
            {
                return this.messages;
            }
            set
            {
                // Assigning the same list instance is a no-op and raises no change notification.
                if (value == this.Messages)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                // A replacement list must carry the same entry bounds as the current one.
                if (value.MinimumEntries != this.messages.MinimumEntries ||
                    value.MaximumEntries != this.messages.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.messages = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Messages"));
            }
        }
		#endregion
		
		/// <summary>
		/// The classifier is fixed for this type. Setting SoftwareDownload is accepted and
		/// stored, and any other value throws.
		/// </summary>
		public override TelbezoOpCode Op
		{
			get
			{
				return base.Op;
			}
			set
			{
				if (value != TelbezoOpCode.SoftwareDownload)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from SoftwareDownload");
				}
				base.Op = value;
			}
		}

		/// <summary>
        /// Compares if two TelbezoVendorExtendedSoftwareDownload objects are equal.
        /// </summary>
        /// <param name="other">The other object to check equalness with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals(TelbezoVendorExtendedSoftwareDownload other)
        {
			//Make sure we actually recieved a valid object to compare to.
			if (other == null)
			{
				return false;
			}
			
			//Compare all fields.
			return base.Equals(other) &&
                   this.Messages.EntriesEqual(other.Messages);
        }
		
		/// <summary>
        /// Compares if the specified TelbezoVendorExtendedBase is equal to the current TelbezoVendorExtendedBase.
        /// </summary>
        /// <param name="other">The other TelbezoVendorExtendedBase to compare with.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(TelbezoVendorExtendedBase other)
        {
            return (other != null && 
                    typeof(TelbezoVendorExtendedSoftwareDownload).IsAssignableFrom(other.GetType()) &&
                    this.Equals((TelbezoVendorExtendedSoftwareDownload)other));
        }
		
        /// <summary>
        /// Writes out the TelbezoVendorExtendedSoftwareDownload to the passed in stream using network byte ordering.
        /// </summary>
        /// <param name="writer">The BinaryWriter stream to write the data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Write base members to stream
            base.Pack(writer);
            
			#region Pack the Messages
			
			// Each message packs itself in list order, with nothing written between messages.
			for (int i = 0; i < this.Messages.Count; ++i)
			{
				this.Messages[i].Pack(writer);
			}
			
			#endregion
			
        }
		
		#region Copying
		
		/// <summary>
        /// Creates an independent copy of the current value.
        /// </summary>
        /// <returns>TelbezoVendorExtendedSoftwareDownload.</returns>
        public TelbezoVendorExtendedSoftwareDownload CloneSpecific()
        {
            var ctcvendorextendedsoftwaredownload = new TelbezoVendorExtendedSoftwareDownload();
            
            // Messages.Clone is used for the copy; whether the entries themselves are copied
            // depends on BoundedList.
            ctcvendorextendedsoftwaredownload.Messages = this.Messages.Clone();
            
            return ctcvendorextendedsoftwaredownload;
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
        /// <returns>Returns the length of the current TelbezoVendorExtendedSoftwareDownload in bytes.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
			#region Add length of Messages
			
			for (int i = 0; i < this.Messages.Count; ++i)
			{
				// The length is the sum of the packed sub-message lengths, for example messages of
				// 6 and 10 bytes give 16.
				length += this.Messages[i].GetByteLength();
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
			
				#region Unpack Messages
				
				// Old messages are cleared so that a reused object does not keep stale entries.
				this.Messages.Clear();
				// Sub-messages are read until the stream ends, so this must be the last field
				// read.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					TelbezoSoftwareDownloadProvBase newValue;
					// StaticUnpack chooses the concrete sub-message type from the stream.
					newValue = TelbezoSoftwareDownloadProvBase.StaticUnpack(reader);
					this.Messages.Add(newValue);
				}
				
				#endregion
				
            }
            catch (MessageUnpackException ex)
            {
                // The inner failure path is kept and prefixed with Messages so the error points to
                // the failing part.
                throw new MessageUnpackException("Messages", ex.FailurePath);
            }
			
        }
		
        #endregion
    }
}
