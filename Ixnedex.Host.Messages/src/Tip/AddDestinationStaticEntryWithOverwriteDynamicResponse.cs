/*
 * Holds the reply to message 700: a single destination ID that the OLT echoes back, written and
 * read as one little-endian 2-byte value. After a successful send, the request's SendResult reads
 * DestID from this object and throws IDFieldMismatchException when it differs from the request's
 * DestID. Pack, Unpack and GetByteLength must therefore keep describing the same two bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class AddDestinationStaticEntryWithOverwriteDynamicResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<AddDestinationStaticEntryWithOverwriteDynamicResponse>
	{
		/// <summary>
		/// Creates a new AddDestinationStaticEntryWithOverwriteDynamicResponse instance.
		/// </summary>
		public AddDestinationStaticEntryWithOverwriteDynamicResponse()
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
				// Returning early on an equal value keeps PropertyChanged from firing for no-op
				// assignments, including when Unpack reads the value already held.
				if (value == DestID) return;
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		ushort IMessagePart.MessageID
		{
			// Matches the request's MessageID of 700, so both halves of the exchange carry the
			// same number.
			get { return 700; }
		}


		public bool Equals(AddDestinationStaticEntryWithOverwriteDynamicResponse other)
		{
			if (other == null) return false;
			if (!DestID.Equals(other.DestID)) return false;
			return true;
		}
		
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);

		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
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
    	
    	
    	public AddDestinationStaticEntryWithOverwriteDynamicResponse Clone()
		{
			AddDestinationStaticEntryWithOverwriteDynamicResponse result = new AddDestinationStaticEntryWithOverwriteDynamicResponse();
			result.DestID = DestID;
			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
