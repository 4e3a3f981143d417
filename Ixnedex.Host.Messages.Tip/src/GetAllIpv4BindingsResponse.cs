using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Utilities.Conversions;

// Machine generated - edits will be overwritten

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get all dynamic IPv4 DHCP bindings on a destination
	/// </summary>
	public sealed class GetAllIpv4BindingsResponse : PackableBase, IEquatable<GetAllIpv4BindingsResponse>, IMessageResponse
	{
		#region Private Fields
		
		private BoundedList<IPv4DhcpDynamicDestBinding> bindings;
		
		#endregion
		#region Constructors
		
		/// <summary>
		/// Instantiates a new GetAllIpv4BindingsResponse, initializing all members to default values
		/// </summary>
		public GetAllIpv4BindingsResponse()
		{
			bindings = new BoundedList<IPv4DhcpDynamicDestBinding>();
		}
		
		#endregion
		#region Public Properties
		
		/// <summary>
		/// Number of elements in Bindings
		/// </summary>
		public UInt16 BindingsCount
		{
			get
			{
				return (UInt16)Bindings.Count;
			}
		}
		
		/// <summary>
		/// IPv4 DHCP Bindings.  Minimum entries is 0.  Maximum entries is 200.
		/// </summary>
		public BoundedList<IPv4DhcpDynamicDestBinding> Bindings
		{
			get
			{
				return bindings;
			}
			set
			{
				if(value == null)
					throw new ArgumentNullException();
				if(value.MinimumEntries != bindings.MinimumEntries || value.MaximumEntries != bindings.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				bindings = value;
			}
		}
		
		/// <summary>
		/// Gets the message ID of this message
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 508;
			}
		}
		
		#endregion
		#region Public Methods
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to another GetAllIpv4BindingsResponse instance.
		/// </summary>
		/// <param name="other">
		/// A GetAllIpv4BindingsResponse instance to compare to this instance.
		/// </param>
		/// <returns>
		/// true if the current instance and other represent the same value; otherwise, false.
		/// </returns>
		public bool Equals(GetAllIpv4BindingsResponse other)
		{
			if(other == null)
				return false;
			return
				Bindings.EntriesEqual(other.Bindings);
		}
		
		/// <summary>
		/// Writes the bytes of this object to a BinaryWriter
		/// </summary>
		/// <param name="writer">
		/// Binary writer to write bytes to
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The count is written before the entries because Unpack reads it first to size the
			// loop.
			writer.Write(BindingsCount);
			for(int i = 0; i < Bindings.Count; i++)
				Bindings[i].Pack(writer);
		}
		
		/// <summary>
		/// Sets the value of this object from the data in the BinaryReader
		/// </summary>
		/// <param name="reader">
		/// Binary reader to read data from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			// The count is read before the list is cleared. A count of zero leaves the list empty.
			UInt16 bindingsCountTemp = reader.ReadUInt16();
			// Clearing first means a reused instance never keeps entries from an earlier Unpack.
			Bindings.Clear();
			while(Bindings.Count < bindingsCountTemp)
			{
				IPv4DhcpDynamicDestBinding bindingsTemp = new IPv4DhcpDynamicDestBinding();
				bindingsTemp.Unpack(reader);
				Bindings.Add(bindingsTemp);
			}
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
			// Example: with no entries the packed length is just the 2-byte count.
			size += 2; // BindingsCount
			for(int i = 0; i < Bindings.Count; i++)
				size += Bindings[i].GetByteLength();
			return size;
		}
		
		/// <summary>
		/// Returns a copy of the current instance
		/// </summary>
		/// <returns>
		/// A new instance containing the same values as this one
		/// </returns>
		public GetAllIpv4BindingsResponse Clone()
		{
			GetAllIpv4BindingsResponse other = new GetAllIpv4BindingsResponse();
			// The list is cloned, keeping its bounds, so the setter check passes and the copy
			// shares no list with this instance.
			other.Bindings = Bindings.Clone();
			return other;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Constructs an AddIpv4BindingsRequest using only the ID fields from this response
		/// </summary>
		/// <returns>
		/// AddIpv4BindingsRequest object with only the ID fields initialized
		/// </returns>
		public AddIpv4BindingsRequest ToAddRequest()
		{
			AddIpv4BindingsRequest result = new AddIpv4BindingsRequest();
			// The new request gets a cloned list, so later edits to either list do not affect the
			// other.
			result.Bindings = Bindings.Clone();
			return result;
		}
		
		#endregion
	}
}
