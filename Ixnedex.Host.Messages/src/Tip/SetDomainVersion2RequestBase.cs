using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Provisions user-defined domain for specific mode and sets membership table sizes.
	/// </summary>
	public class SetDomainVersion2RequestBase : PackableNotifyBase, IEquatable<SetDomainVersion2RequestBase>
	{
		private UInt16 id;
		private DomainFlags flags;
		private Byte downstreamTableSize;
		private Byte upstreamTableSize;
		private Byte multicastTableSize;
		/// <summary>
		/// Holds at most 4 entries. The -1 minimum is passed as given to BoundedList.
		/// </summary>
		private BoundedList<DomainMulticastLink> multicastLinks;
		
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2RequestBase class. This also
		/// sets all fields to their minimum or default values.
		/// </summary>
		public SetDomainVersion2RequestBase()
		{
			this.id = 0;
			this.flags = DomainFlags.None;
			this.downstreamTableSize = 0;
			this.upstreamTableSize = 0;
			this.multicastTableSize = 0;
			// The setter for MulticastLinks accepts only lists with these same bounds (-1, 4).
			// Changing them here changes what the setter will take.
			this.multicastLinks = new BoundedList<DomainMulticastLink>(-1, 4);
		}
		
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2RequestBase class. This
		/// allows all fields to be set at construction time.
		/// </summary>
		/// <param name="id">
		/// A <see cref="UInt16"/>
		/// </param>
		/// <param name="flags">
		/// A <see cref="DomainFlags"/>
		/// </param>
		/// <param name="downstreamTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="upstreamTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="multicastTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="multicastLinks">
		/// A <see cref="IEnumerable<DomainMulticastLink>"/>
		/// </param>
		public SetDomainVersion2RequestBase(UInt16 id, DomainFlags flags, Byte downstreamTableSize, Byte upstreamTableSize, Byte multicastTableSize, IEnumerable<DomainMulticastLink> multicastLinks)
			: this()
		{
			this.Id = id;
			this.Flags = flags;
			this.DownstreamTableSize = downstreamTableSize;
			this.UpstreamTableSize = upstreamTableSize;
			this.MulticastTableSize = multicastTableSize;
			// AddRange goes through BoundedList, which owns any limit of 4 entries. The count byte
			// is then derived from the list and is not stored.
			this.MulticastLinks.AddRange(multicastLinks);
		}
		
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2RequestBase class. This
		/// allows all fields to be set at construction time.
		/// </summary>
		/// <param name="id">
		/// A <see cref="UInt16"/>
		/// </param>
		/// <param name="flags">
		/// A <see cref="DomainFlags"/>
		/// </param>
		/// <param name="downstreamTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="upstreamTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="multicastTableSize">
		/// A <see cref="Byte"/>
		/// </param>
		/// <param name="multicastLinks">
		/// A <see cref="DomainMulticastLink[]"/>
		/// </param>
		public SetDomainVersion2RequestBase(UInt16 id, DomainFlags flags, Byte downstreamTableSize, Byte upstreamTableSize, Byte multicastTableSize, params DomainMulticastLink[] multicastLinks)
			: this()
		{
			this.Id = id;
			this.Flags = flags;
			this.DownstreamTableSize = downstreamTableSize;
			this.UpstreamTableSize = upstreamTableSize;
			this.MulticastTableSize = multicastTableSize;
			this.MulticastLinks.AddRange(multicastLinks);
		}
		
		
		/// <summary>
		/// ID field (User-defined domain).
		/// </summary>
		public UInt16 Id
		{
			get { return this.id; }
			set
			{
				if(value == this.Id)
					return;

				this.id = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Id"));
			}
		}

		/// <summary>
		/// VLAN flags field.
		/// </summary>
		public DomainFlags Flags
		{
			get { return this.flags; }
			set
			{
				if(value == this.Flags)
					return;

				this.flags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
			}
		}

		/// <summary>
		/// Downstream table size field (Domain filter rules downstream).
		/// </summary>
		public Byte DownstreamTableSize
		{
			get { return this.downstreamTableSize; }
			set
			{
				if(value == this.DownstreamTableSize)
					return;

				this.downstreamTableSize = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DownstreamTableSize"));
			}
		}

		/// <summary>
		/// Upstream table size field (Domain filter rules upstream).
		/// </summary>
		public Byte UpstreamTableSize
		{
			get { return this.upstreamTableSize; }
			set
			{
				if(value == this.UpstreamTableSize)
					return;

				this.upstreamTableSize = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpstreamTableSize"));
			}
		}

		/// <summary>
		/// Multicast table size field (Domain filter rules multicast).
		/// </summary>
		public Byte MulticastTableSize
		{
			get { return this.multicastTableSize; }
			set
			{
				if(value == this.MulticastTableSize)
					return;

				this.multicastTableSize = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MulticastTableSize"));
			}
		}

		/// <summary>
		/// Multicast entries count field.
		/// </summary>
		public Byte MulticastLinksCount
		{
			// The count is never stored. It is read from the list, so it cannot drift from the
			// number of entries actually packed. A count above 255 would wrap when cast to a byte,
			// but the list bound keeps it at 4 or below.
			get { return ((Byte) (this.MulticastLinks.Count)); }
		}

		/// <summary>
		/// Multicast links field (Multicast link provisioning).
		/// </summary>
		public BoundedList<DomainMulticastLink> MulticastLinks
		{
			get { return this.multicastLinks; }
			set
			{
				if(value == this.MulticastLinks)
					return;

				if(value == null)
					throw new ArgumentNullException();

				// Only lists with the same minimum and maximum can replace the current one. This
				// keeps the 4-entry bound fixed whatever is assigned.
				if((value.MinimumEntries != this.multicastLinks.MinimumEntries) || (value.MaximumEntries != this.multicastLinks.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				this.multicastLinks = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MulticastLinks"));
			}
		}

		
		
		/// <summary>
		/// Tests for equality between all fields of this and the fields of the parameter object.
		/// </summary>
		/// <param name="other">
		/// An object to compare to.
		/// </param>
		/// <returns>
		/// True if the values are all the same, false otherwise
		/// </returns>
		public Boolean Equals(SetDomainVersion2RequestBase other)
		{
			if(!(other != null))
				return false;
			
			if(!Id.Equals(other.Id))
				return false;

			if(!Flags.Equals(other.Flags))
				return false;

			if(!DownstreamTableSize.Equals(other.DownstreamTableSize))
				return false;

			if(!UpstreamTableSize.Equals(other.UpstreamTableSize))
				return false;

			if(!MulticastTableSize.Equals(other.MulticastTableSize))
				return false;

			// Links are compared entry by entry, not by list reference.
			if(!MulticastLinks.EntriesEqual(other.MulticastLinks))
				return false;


			return true;
		}
		
		/// <summary>
		/// Packs the contents of the object into a byte array.
		/// </summary>
		/// <remarks>
		///	Usage:
		///	  MessagePart msg = new MessageClass();
		///	  byte[] bytes = Pack(msg);
		/// </remarks>
		/// <param name="writer">
		/// The BinaryWriter used to write the object's byte representation to.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire layout is Id (2), Flags (2), three table-size bytes, the link count byte,
			// then each link. Unpack and GetByteLength must follow the same order.
			writer.Write(Id);
			// The flags go on the wire as 16 bits, so DomainFlags values must fit in a UInt16.
			writer.Write((UInt16) Flags);
			writer.Write(DownstreamTableSize);
			writer.Write(UpstreamTableSize);
			writer.Write(MulticastTableSize);
			writer.Write(MulticastLinksCount);
			for(Int32 i0 = 0; i0 < MulticastLinks.Count; i0++)
				MulticastLinks[i0].Pack(writer);

		}
        
		/// <summary>
		/// Unpacks the contents of a byte array into this object.
		/// </summary>
		/// <remarks>
		/// Usage:
		///   Message msg = new MessageClass();
		///   msg.Unpack(bytes);
		/// </remarks>
		/// <param name="reader">
		/// The BinaryReader streaming the input data.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try				{ Id = reader.ReadUInt16(); }
			catch(Exception) { throw new MessageUnpackException("Id"); }
			
			try				{ Flags = (DomainFlags) reader.ReadUInt16(); }
			catch(Exception) { throw new MessageUnpackException("Flags"); }
			
			try				{ DownstreamTableSize = reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("DownstreamTableSize"); }
			
			try				{ UpstreamTableSize = reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("UpstreamTableSize"); }
			
			try				{ MulticastTableSize = reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("MulticastTableSize"); }
			
			// The count is read into a local because MulticastLinksCount has no setter. It is
			// derived from the list once the entries are added.
			Byte multicastLinksCount = 0;
			try				{ multicastLinksCount = reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("MulticastLinksCount"); }

			try
			{
				// The list is cleared first, so unpacking into a reused object replaces any old
				// links instead of appending to them.
				MulticastLinks.Clear();
				// Reads exactly as many entries as the count byte says. A count above the list
				// bound fails when Add is called.
				while(MulticastLinks.Count < multicastLinksCount)
				{
					DomainMulticastLink item = new DomainMulticastLink();
					item.Unpack(reader);
					MulticastLinks.Add(item);
				}
			}
			catch(MessageUnpackException ex) { throw new MessageUnpackException("MulticastLinks", ex.FailurePath); }
			
		}

		/// <summary>
		/// Length of the message, in bytes.
		/// </summary>
		public virtual Int32 GetByteLength()
		{
			// For example, with two links the length is 8 + 2 × the length of one link. With no
			// links it is 8.
			Int32 length = 0;
			length += 2;// Id
			length += 2;// Flags
			length += 1;// DownstreamTableSize
			length += 1;// UpstreamTableSize
			length += 1;// MulticastTableSize
			length += 1;// MulticastLinksCount
			for (Int32 i0 = 0; i0 < MulticastLinks.Count; i0++)
				length += MulticastLinks[i0].GetByteLength();

			return length;
		}
	}
}
