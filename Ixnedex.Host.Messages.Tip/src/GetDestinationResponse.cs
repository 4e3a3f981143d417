/*
 * Holds a destination record (destination ID, domain ID, a bounded list of links and a usage
 * count) and converts it to and from a byte stream. Pack writes the fields in a fixed order,
 * Unpack reads them back in the same order, and GetByteLength adds up the same field sizes, so the
 * three must change together. Clone copies the fields into a new object. ToSetRequest does the
 * same but drops the usage count.
 */
using System;
using System.Linq;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// 
	/// Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port
	/// 
	/// </summary>
	public sealed class GetDestinationResponse : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<GetDestinationResponse>
	{
		
		private ushort destId;
		private ushort domainId;
		/// <summary>
		/// Replaced only through the Links setter, which keeps the bounds that the constructor set.
		/// </summary>
		private Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationLink> links;
		private ushort usageCount;
		
		public GetDestinationResponse()
		{
			this.destId = 0;
			this.domainId = 0;
			// Every later replacement list must match these bounds, because the Links setter
			// compares against them.
			this.links = new Host.MessageFramework.BoundedList<Structures.DestinationLink>(-1, 8);
			this.usageCount = 0;
		}
		
		/// <summary>
		/// Destination ID (user-defined)
		/// </summary>
		public ushort DestId
		{
			get
			{
				return this.destId;
			}
			set
			{
				this.destId = value;
			}
		}
		
		/// <summary>
		/// Domain ID (must correspond to an existing domain)
		/// </summary>
		public ushort DomainId
		{
			get
			{
				return this.domainId;
			}
			set
			{
				this.domainId = value;
			}
		}
		
		/// <summary>
		/// Number of elements in Links
		/// </summary>
		public byte LinksCount
		{
			get
			{
				// Narrowed to a byte because Pack writes the count as a single byte, and Unpack
				// reads that byte back as its loop limit.
				return ((byte)(this.Links.Count));
			}
		}
		
		/// <summary>
		/// The set of links (must all terminate at the same ONU port)
		/// </summary>
		public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.DestinationLink> Links
		{
			get
			{
				return this.links;
			}
			set
			{
				if ((value == null))
				{
					throw new System.ArgumentNullException();
				}
				// A replacement list must carry the same bounds as the current one. Clone and
				// ToSetRequest assign a cloned list here, so they rely on the clone keeping those
				// bounds.
				if (((value.MinimumEntries != this.links.MinimumEntries) 
							|| (value.MaximumEntries != this.links.MaximumEntries)))
				{
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.links = value;
			}
		}
		
		/// <summary>
		/// Usage count (included oly in the get response)
		/// </summary>
		public ushort UsageCount
		{
			get
			{
				return this.usageCount;
			}
			set
			{
				this.usageCount = value;
			}
		}
		
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return 405;
			}
		}
		
		public bool Equals(GetDestinationResponse other)
		{
			if ((
						other == null))
			{
				return false;
			}
			// All four fields must match, including UsageCount. Links are compared with
			// EntriesEqual rather than by reference.
			System.UInt16 obj1 = this.DestId;
			if ((obj1.Equals(other.DestId) 
						&& (this.DomainId.Equals(other.DomainId) 
						&& (this.Links.EntriesEqual(other.Links) 
						&& this.UsageCount.Equals(other.UsageCount)))))
			{
				return true;
			}
			return false;
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Layout is DestId (2 bytes), DomainId (2), link count (1), each link's own bytes,
			// then UsageCount (2). BinaryWriter writes the ushorts little-endian.
			writer.Write(this.DestId);
			writer.Write(this.DomainId);
			writer.Write(this.LinksCount);
			for (int i = 0; (i < this.Links.Count); i = (i + 1))
			{
				this.Links[i].Pack(writer);
			}
			writer.Write(this.UsageCount);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.DestId = reader.ReadUInt16();
			this.DomainId = reader.ReadUInt16();
			System.Byte links = reader.ReadByte();
			// Clearing first means that unpacking into a reused object replaces its links rather
			// than appending to them.
			this.Links.Clear();
			for (;(this.Links.Count < links);)
			{
				Ixnedex.Host.Messages.Tip.Structures.DestinationLink tmpFirst = new Ixnedex.Host.Messages.Tip.Structures.DestinationLink();
				tmpFirst.Unpack(reader);
				this.Links.Add(tmpFirst);
			}
			// Read after the links, so this depends on each DestinationLink.Unpack consuming
			// exactly its own bytes.
			this.UsageCount = reader.ReadUInt16();
		}
		
		public int GetByteLength()
		{
			// Mirrors Pack: 2 + 2 + 1 fixed bytes, then each link's length, then 2. With no links
			// the result is 7.
			int length = 0;
			length = (length + 2);
			length = (length + 2);
			length = (length + 1);
			for (int i = 0; (i < this.Links.Count); i = (i + 1))
			{
				length = (length + this.Links[i].GetByteLength());
			}
			length = (length + 2);
			return length;
		}
		
		public GetDestinationResponse Clone()
		{
			Ixnedex.Host.Messages.Tip.GetDestinationResponse clone = new Ixnedex.Host.Messages.Tip.GetDestinationResponse();
			clone.DestId = this.DestId;
			clone.DomainId = this.DomainId;
			clone.Links = this.Links.Clone();
			clone.UsageCount = this.UsageCount;
			return clone;
		}
		
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// UsageCount is not carried over, because the set request has no such field.
		/// </summary>
		public Ixnedex.Host.Messages.Tip.SetDestinationRequest ToSetRequest()
		{
			Ixnedex.Host.Messages.Tip.SetDestinationRequest request = new Ixnedex.Host.Messages.Tip.SetDestinationRequest();
			request.DestId = this.DestId;
			request.DomainId = this.DomainId;
			request.Links = this.Links.Clone();
			return request;
		}
	}
}
