using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Utilities.Conversions;

// Machine generated - edits will be overwritten

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Delete statically provisioned IPv4 DHCP binding(s)
	/// </summary>
	public sealed class DeleteIpv4StaticBindingSResponse : PackableBase, IEquatable<DeleteIpv4StaticBindingSResponse>, IMessageResponse
	{
		#region Private Fields
		
		private UInt16 destID;
		
		#endregion
		#region Constructors
		
		/// <summary>
		/// Instantiates a new DeleteIpv4StaticBindingSResponse, initializing all members to default values
		/// </summary>
		public DeleteIpv4StaticBindingSResponse()
		{
			destID = 0;
		}
		
		#endregion
		#region Public Properties
		
		/// <summary>
		/// Target destination ID
		/// </summary>
		public UInt16 DestID
		{
			get
			{
				return destID;
			}
			set
			{
				destID = value;
			}
		}
		
		/// <summary>
		/// Gets the message ID of this message
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 507;
			}
		}
		
		#endregion
		#region Public Methods
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to another DeleteIpv4StaticBindingSResponse instance.
		/// </summary>
		/// <param name="other">
		/// A DeleteIpv4StaticBindingSResponse instance to compare to this instance.
		/// </param>
		/// <returns>
		/// true if the current instance and other represent the same value; otherwise, false.
		/// </returns>
		public bool Equals(DeleteIpv4StaticBindingSResponse other)
		{
			if(other == null)
				return false;
			// DestID is the only field, so it alone decides equality.
			return
				DestID.Equals(other.DestID);
		}
		
		/// <summary>
		/// Writes the bytes of this object to a BinaryWriter
		/// </summary>
		/// <param name="writer">
		/// Binary writer to write bytes to
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The whole payload is the 2-byte DestID, matching GetByteLength below.
			writer.Write(DestID);
		}
		
		/// <summary>
		/// Sets the value of this object from the data in the BinaryReader
		/// </summary>
		/// <param name="reader">
		/// Binary reader to read data from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}
		
		/// <summary>
		/// Gets the number of bytes required to pack this object
		/// </summary>
		/// <returns>
		/// An Int32 representing the number of bytes required to pack this object
		/// </returns>
		public int GetByteLength()
		{
			int size = 0;
			size += 2; // DestID
			return size;
		}
		
		/// <summary>
		/// Returns a copy of the current instance
		/// </summary>
		/// <returns>
		/// A new instance containing the same values as this one
		/// </returns>
		public DeleteIpv4StaticBindingSResponse Clone()
		{
			DeleteIpv4StaticBindingSResponse other = new DeleteIpv4StaticBindingSResponse();
			other.DestID = DestID;
			return other;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		#endregion
	}
}
