/*
 * Holds the body of a destination record: an Id, a DomainId and a bounded list of DestLinkV2
 * entries. On the wire these appear in that order: Id and DomainId as two-byte unsigned values,
 * then a one-byte count, then each link written by its own Pack. Unpack reads the same order and
 * uses the count byte to decide how many links to read, so Pack, Unpack and GetByteLength must
 * change together. Setters raise PropertyChanged only when a value actually changes.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetDestinationV2ResponseBase : PackableNotifyBase, IEquatable<GetDestinationV2ResponseBase>
	{
		#region Constructors

		public GetDestinationV2ResponseBase()
		{
			Id = 0;
			DomainId = 0;
			// The list goes straight into the field because the Links setter reads the current
			// list's MinimumEntries and would fail while the field is still null.
			links = new BoundedList<DestLinkV2>();
		}

		/// <summary>
		/// Chaining to this() creates the empty list before AddRange fills it.
		/// </summary>
		public GetDestinationV2ResponseBase(ushort id, ushort domainId, IEnumerable<DestLinkV2> links) : this()
		{
			Id = id;
			DomainId = domainId;
			Links.AddRange(links);
		}

		public GetDestinationV2ResponseBase(ushort id, ushort domainId, params DestLinkV2[] links) : this()
		{
			Id = id;
			DomainId = domainId;
			Links.AddRange(links);
		}

		#endregion

		#region Fields

		#region Id (Id)

		private ushort id;
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		public ushort Id
		{
			get { return id; }
			set
			{
				if(value == id) return;
				id = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Id"));
			}
		}

		#endregion

		#region DomainId (DomainId)

		private ushort domainId;
		/// <summary>
		/// Gets or sets the OLT Domain.
		/// </summary>
		/// <value>The domain identifier.</value>
		public ushort DomainId
		{
			get { return domainId; }
			set
			{
				if(value == domainId) return;
				domainId = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DomainId"));
			}
		}

		#endregion

		#region LinksCount (DestLinkCount)

		/// <summary>
		/// Computed from Links.Count on every read rather than stored, so it cannot drift from the
		/// list; it is cast to one byte to match the wire field.
		/// </summary>
		public byte LinksCount
		{
			get { return (byte)Links.Count; }
		}

		#endregion

		#region Links (DestLink)

		private BoundedList<DestLinkV2> links;
		/// <summary>
		/// Gets or sets the links.
		/// </summary>
		/// <value>The links.</value>
		public BoundedList<DestLinkV2> Links
		{
			get { return links; }
			set
			{
				// Assigning the same instance does nothing. A replacement must carry the same
				// minimum and maximum bounds as the current list, so swapping lists never changes
				// the allowed range.
				if(value == Links) return;
				if(value == null)
					throw new ArgumentNullException();
				if(value.MinimumEntries != links.MinimumEntries || value.MaximumEntries != links.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				links = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Links"));
			}
		}

		#endregion

		#endregion

		#region IBytePackable Members

		public bool Equals(GetDestinationV2ResponseBase other)
		{
			if(other == null)
				return false;
			if(!Id.Equals(other.Id))
				return false;
			if(!DomainId.Equals(other.DomainId))
				return false;
			if(!Links.EntriesEqual(other.Links))
				return false;

			return true;
		}
#endregion

#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((UInt16)Id);
			writer.Write((UInt16)DomainId);
			writer.Write((Byte)LinksCount);
			for(int i = 0; i < Links.Count; i++)
				Links[i].Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Id = (UInt16)reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Id");
			}

			try
			{
				DomainId = (UInt16)reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("DomainId");
			}

			// The count is kept in a local rather than read from LinksCount, which is computed
			// from the list being rebuilt.
			byte linksCount = 0;
			try
			{
				linksCount = (Byte)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("LinksCount");
			}

			try
			{
				// Clearing first means unpacking replaces any existing links instead of appending
				// to them; a count of 0 leaves the list empty.
				Links.Clear();
				while(Links.Count < linksCount)
				{
					DestLinkV2 tmp = new DestLinkV2();
					tmp.Unpack(reader);
					Links.Add(tmp);
				}
			}
			catch(MessageUnpackException mpux)
			{
				throw new MessageUnpackException("Links", mpux.FailurePath);
			}
		}
#endregion

#region IHasByteLength Members
		public virtual int GetByteLength()
		{
			// The fixed part is 2 + 2 + 1 = 5 bytes, so with no links the result is 5, and each
			// link adds its own GetByteLength.
			int length = 0;

			// Id is an unsigned
			length += 2;

			// DomainId is an unsigned
			length += 2;

			// Links.Count is an unsigned
			length += 1;
			for(int i = 0; i < Links.Count; i++)
				length += Links[i].GetByteLength();

			return (int)length;
		}
#endregion
	}
}
