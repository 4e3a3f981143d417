/*
 * Holds the message-516 reply: a DestID, a one-byte Flags value and a bounded list of
 * DestRulesLink entries. On the wire it is DestID (2 bytes), Flags (1 byte), a one-byte link count
 * and then each link packed in order. Unpack reads the same layout back, and GetByteLength adds it
 * up. Clone, ToAddRequest and ToDeleteRequest copy DestID and Flags, and pass the links through
 * Links.Clone().
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetDestinationRulesResponse : PackableBase, IMessageResponse
	{
		private UInt16 destID;
		private OltGlobalRulesFlags flags;
		private BoundedList<DestRulesLink> links;

		public GetDestinationRulesResponse()
			: base()
		{
			destID = 0;
			flags = OltGlobalRulesFlags.None;
			links = new BoundedList<DestRulesLink>();
		}

		public UInt16 DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		public OltGlobalRulesFlags Flags
		{
			get { return flags; }
			set { flags = value; }
		}

		public Byte LinksCount
		{
			get { return (Byte) Links.Count; }
		}

		public BoundedList<DestRulesLink> Links
		{
			get { return links; }
			// A replacement list must have the same MinimumEntries and MaximumEntries as the
			// current list, so a list with other entry limits is rejected.
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != links.MinimumEntries || value.MaximumEntries != links.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				links = value;
			}
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 516; }
		}
		
		public bool Equals(GetDestinationRulesResponse other)
		{
			if(((object) other) == null)
				return false;
			// Flags is boxed before Equals, so the two enum values are compared by value; the link
			// lists are compared with EntriesEqual.
			return DestID.Equals(other.DestID) && (((object) Flags).Equals(other.Flags)) && Links.EntriesEqual(other.Links);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			writer.Write((Byte) Flags);
			// The count goes out as a single byte taken from LinksCount, ahead of the links it
			// counts.
			writer.Write(LinksCount);
			for(int i = 0; i < Links.Count; i++)
			{
				Links[i].Pack(writer);
			}
		}
		
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			Flags = (OltGlobalRulesFlags) reader.ReadByte();
			Byte linksCount = reader.ReadByte();
			// Clearing first means a reused instance ends up holding only the links from this
			// read; a count of 0 leaves Links empty.
			Links.Clear();
			while(Links.Count < linksCount)
			{
				var temp = new DestRulesLink();
				temp.Unpack(reader);
				Links.Add(temp);
			}
		}
		
		public int GetByteLength()
		{
			Int32 byteLength = 0;
			// This is 2 bytes for DestID, then one byte each for Flags and the link count. For
			// example, with two links of 5 bytes each the total is 4 + 10 = 14.
			byteLength += 2;
			byteLength++;
			byteLength++;
			for(int i = 0; i < Links.Count; i++)
			{
				byteLength += Links[i].GetByteLength();
			}
			return byteLength;
		}
		
		public GetDestinationRulesResponse Clone()
		{
			var newObject = new GetDestinationRulesResponse();
			newObject.DestID = DestID;
			newObject.Flags = Flags;
			newObject.Links = Links.Clone();
			return newObject;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public AddDestinationRulesRequest ToAddRequest()
		{
			 var result = new AddDestinationRulesRequest();
			 result.DestID = DestID;
			 result.Flags = Flags;
			 result.Links = Links.Clone();
			 return result;
		}

		public DeleteDestinationRulesRequest ToDeleteRequest()
		{
			 var result = new DeleteDestinationRulesRequest();
			 result.DestID = DestID;
			 result.Flags = Flags;
			 result.Links = Links.Clone();
			 return result;
		}

	}

}
