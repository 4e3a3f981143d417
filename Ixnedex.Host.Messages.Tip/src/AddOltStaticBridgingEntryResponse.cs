using OltCommunicationLib;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// 
	/// Add OLT Static Bridging Entry 
	///-------------------------- 
	/// This message adds a static entry to the OLT static bridging table. An invalid entry expiry for the target link or target broadcast 
	/// link of the new entry will cause the OLT to return an error denoted by the Last Command Result. The OLT will also accept programming 
	///of the bridging table by the export function. This function allows the host to flush the table and load a new one. Currently the system 
	///supports 211 entries statically. All static entries are exported and the host application simply adds the entry to the end of an 
	///OLT Defines table. A message can be issued to export the Figura to capture the new table set. 
	/// 
	/// Request 
	/// 0              1              2              3 
	/// 0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7 
	///+---------------+---------------+---------------+---------------+ 
	///|     Link      |     Link      |     Link      |     Link      | 1 
	///+---------------+---------------+---------------+---------------+ 
	///|     Link      |  Target Mac   |  Target Mac   |  Target Mac   | 2 
	///+---------------+---------------+---------------+---------------+ 
	///|  Target Mac   |  Target Mac   |  Target Mac   |  Target Mac   | 3 
	///+---------------+---------------+---------------+---------------+ 
	/// 
	/// Response 
	/// 0              1              2              3 
	/// 0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7|0 1 2 3 4 5 6 7 
	///+---------------+---------------+---------------+---------------+ 
	///|     Link      |     Link      |     Link      |     Link      | 1 
	///+---------------+---------------+---------------+---------------+ 
	///|     Link      |
	///+---------------+ 
	/// 
	/// </summary>
	public sealed class AddOltStaticBridgingEntryResponse : PackableBase, IMessageResponse, IEquatable<AddOltStaticBridgingEntryResponse>
	{
		/// <summary>
		/// Never null, because the constructor creates it and the setter rejects null.
		/// </summary>
		private MacAddress link;
		public AddOltStaticBridgingEntryResponse()
		{
			this.link = new MacAddress();
		}
		public MacAddress Link
		{
			get
			{
				return this.link;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.link = value;
			}
		}
		/// <summary>
		/// Must match the request's ID 37 for replies to be paired with it.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 37;
			}
		}
		/// <summary>
		/// Compares Link by value; a null argument returns false.
		/// </summary>
		public bool Equals(AddOltStaticBridgingEntryResponse other)
		{
			return !(other == null) && this.Link.Equals(other.Link);
		}
		/// <summary>
		/// The response body is only the six-byte Link, which is the value SendResult compares
		/// against the request.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Link.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			this.Link.Unpack(reader);
		}
		/// <summary>
		/// One MAC address, so the length is 0 + 6 = 6 bytes, matching the response diagram.
		/// </summary>
		public int GetByteLength()
		{
			int num = 0;
			return num + 6;
		}
		/// <summary>
		/// Clones Link so the copy and the original stay independent.
		/// </summary>
		public AddOltStaticBridgingEntryResponse Clone()
		{
			return new AddOltStaticBridgingEntryResponse
			{
				Link = this.Link.Clone()
			};
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// The Delete response holds the same single Link field, so it is copied across with a
		/// fresh clone.
		/// </summary>
		public DeleteOltStaticBridgingEntryResponse ToDeleteResponse()
		{
			return new DeleteOltStaticBridgingEntryResponse
			{
				Link = this.Link.Clone()
			};
		}
	}
}
