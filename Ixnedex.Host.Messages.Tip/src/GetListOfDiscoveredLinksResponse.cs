/*
 * Holds the reply to message 0x0044: a list of discovered link MAC addresses. The body is the
 * addresses back to back with no count or length prefix. Unpack therefore reads until the stream
 * ends, and GetByteLength multiplies the entry count by MacAddress.ByteLength.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

#pragma warning disable 1591
namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetListOfDiscoveredLinksResponse : PackableBase, IMessageResponse, IEquatable<GetListOfDiscoveredLinksResponse>
	{
      /// <summary>
      /// The list's bounds stay as the constructor set them, because the setter rejects any list
      /// with a different MinimumEntries or MaximumEntries.
      /// </summary>
      private BoundedList<MacAddress> linkMacs;

		public GetListOfDiscoveredLinksResponse()
		{
			linkMacs = new BoundedList<MacAddress>();
		}
      
      public BoundedList<MacAddress> LinkMacs
		{
			get
			{
				return linkMacs;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if(value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				linkMacs = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x0044;
			}
		}
		
		public bool Equals(GetListOfDiscoveredLinksResponse other)
		{
			if (other == null)
			{
				return false;
			}
			// Compares the entries with BoundedList.EntriesEqual rather than comparing list
			// references.
			return (LinkMacs.EntriesEqual(other.LinkMacs));
		}

		public override void Pack(BinaryWriter writer)
		{
			for(int i = 0; i < LinkMacs.Count; ++i)
			{
				LinkMacs[i].Pack(writer);
			}
		}

		/// <summary>
		/// Clears first, so unpacking into a reused response does not append to old entries. The
		/// count is inferred from the bytes left: with k × MacAddress.ByteLength bytes remaining, k
		/// entries are added. The stream must support Position and Length, and everything left in
		/// it must be this body.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			this.LinkMacs.Clear();
			while(reader.BaseStream.Position < reader.BaseStream.Length)
			{
				MacAddress tempElement = new MacAddress();
				tempElement.Unpack(reader);
				LinkMacs.Add(tempElement);
			}
		}

		public int GetByteLength()
		{
			int currentByteLength = 0;
			currentByteLength += MacAddress.ByteLength * LinkMacs.Count;
			return currentByteLength;
		}

		public new GetListOfDiscoveredLinksResponse Clone()
		{
			GetListOfDiscoveredLinksResponse clone = new GetListOfDiscoveredLinksResponse();
         // The cloned list must keep the same bounds, or the LinkMacs setter throws.
         clone.LinkMacs = LinkMacs.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}


	}

}
