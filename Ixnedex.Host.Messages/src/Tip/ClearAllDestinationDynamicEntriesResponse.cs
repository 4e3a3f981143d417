/*
 * Describes the reply to message 472, which carries only the destination ID as a 2-byte
 * little-endian value, and registers the request/response pair with the message framework.
 * ClearAllDestinationDynamicEntriesDescriptor ties both types to ID 472 under
 * Categories.Classification, and its one field descriptor reads and writes DestID on either side.
 * DestID is listed as an ID field. The request's SendResult likewise compares it with this
 * response's DestID after a successful send and throws IDFieldMismatchException when they differ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class ClearAllDestinationDynamicEntriesResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<ClearAllDestinationDynamicEntriesResponse>
	{
		/// <summary>
		/// Creates a new ClearAllDestinationDynamicEntriesResponse instance.
		/// </summary>
		public ClearAllDestinationDynamicEntriesResponse()
		{
			destID = 0;
		}

		private ushort destID;

		/// <summary>
		/// Accesses the DestID Field.
		/// </summary>
		[Description("Target destination ID")]
		public ushort DestID
		{
			get { return destID; }
			set
			{
				// An equal value returns early, so PropertyChanged fires only on a real change.
				if (value == DestID) return;
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		ushort IMessagePart.MessageID
		{
			// Shared with ClearAllDestinationDynamicEntriesRequest and the descriptor below; all
			// three must agree.
			get { return 472; }
		}


		public bool Equals(ClearAllDestinationDynamicEntriesResponse other)
		{
			if (other == null) return false;
			if (!DestID.Equals(other.DestID)) return false;
			return true;
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes the ushort as two little-endian bytes, which are the 2 that
			// GetByteLength counts.
			writer.Write(DestID);

		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// A stream with fewer than two bytes left makes ReadUInt16 throw, and any
				// exception is replaced by a MessageUnpackException naming DestID.
				DestID = reader.ReadUInt16();
			}
			catch (Exception) { throw new MessageUnpackException("DestID"); }

		}

		/// <summary>
		/// Return the length of this message when it is packed.
		/// </summary>
		public virtual int GetByteLength()
    	{
        	int bytelen = 0;
        	
        	// DestID
        	bytelen += 2;
        	return bytelen;
    	}
    	
    	
    	public ClearAllDestinationDynamicEntriesResponse Clone()
		{
			ClearAllDestinationDynamicEntriesResponse result = new ClearAllDestinationDynamicEntriesResponse();
			result.DestID = DestID;
			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}

	/// <summary>
	/// This class describes a Ixnedex message.  See the base class for more information.
	/// </summary>
    internal class ClearAllDestinationDynamicEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers both the request and response types under ID 472, matching the MessageID that
        /// both classes return.
        /// </summary>
        public ClearAllDestinationDynamicEntriesDescriptor()
            : base(typeof(ClearAllDestinationDynamicEntriesRequest), typeof(ClearAllDestinationDynamicEntriesResponse), 472, "ClearAllDestinationDynamicEntries", "Clear All Destination Dynamic Entries", "Clear all dynamic entries for a destination", Categories.Classification)
        {
        }

        #region Conversion

		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }

		#endregion

        #region Field Access

		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new ClearAllDestinationDynamicEntries_IDField_DestIDFieldDescriptor() }; }


		/// <summary>
		/// DestID is the only ID field; the same descriptor also appears in the request and
		/// response field lists, since both messages carry it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new ClearAllDestinationDynamicEntries_IDField_DestIDFieldDescriptor() }; }


		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new ClearAllDestinationDynamicEntries_IDField_DestIDFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new ClearAllDestinationDynamicEntries_IDField_DestIDFieldDescriptor() }; }
		
		#endregion
	}

	/// <summary>
	/// This class describes a Ixnedex field.  See the base class for more information.
	/// </summary>
    internal class ClearAllDestinationDynamicEntries_IDField_DestIDFieldDescriptor : FieldDescriptor<ushort, ClearAllDestinationDynamicEntriesRequest, ClearAllDestinationDynamicEntriesResponse>
    {
        /// <summary>
        /// The generic form with both message types lets one descriptor get and set DestID on
        /// either a request or a response.
        /// </summary>
        public ClearAllDestinationDynamicEntries_IDField_DestIDFieldDescriptor() : base("DestID", "Dest I D", "Target destination ID") { }

        public override ushort GetValue(ClearAllDestinationDynamicEntriesRequest parent)
        {
            return parent.DestID;
        }

        public override void SetValue(ClearAllDestinationDynamicEntriesRequest parent, ushort value)
        {
            parent.DestID = value;
        }

        public override ushort GetValue(ClearAllDestinationDynamicEntriesResponse parent)
        {
            return parent.DestID;
        }

        public override void SetValue(ClearAllDestinationDynamicEntriesResponse parent, ushort value)
        {
            // Setting through the property keeps the change-notification behaviour of DestID.
            parent.DestID = value;
        }
    }
}
