/*
 * Holds the reply to message 566: a domain ID and six byte counters giving the allocated and free
 * entries for the downstream, flooding and upstream rule blocks. Each property setter stores a
 * value and raises PropertyChanged only when it differs from the current one. Pack and Unpack move
 * the fields to and from a fixed 8-byte layout in one order, and GetByteLength reports that size.
 * Equals and Clone cover the same seven fields, so adding a field means updating every one of
 * these members together.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	///	Gathers how many LUE blocks are taken by domain rules
	/// </summary>
	public class GetDomainRuleBlockUsageResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetDomainRuleBlockUsageResponse>
	{
		public GetDomainRuleBlockUsageResponse()
		{
			// The backing fields already start at zero, so these assignments hit the equality
			// check in each setter and a new instance raises no PropertyChanged events.
			DomainID = 0;
			DownstreamEntriesAllocated = 0;
			DownstreamEntriesFree = 0;
			FloodingEntriesAllocated = 0;
			FloodingEntriesFree = 0;
			UpstreamEntriesAllocated = 0;
			UpstreamEntriesFree = 0;
		}

		#region Internal Backing Fields
		private UInt16 domainID;
		private Byte downstreamEntriesAllocated;
		private Byte downstreamEntriesFree;
		private Byte floodingEntriesAllocated;
		private Byte floodingEntriesFree;
		private Byte upstreamEntriesAllocated;
		private Byte upstreamEntriesFree;
		#endregion
		#region Public Properties

		/// <summary>
		/// Target domain ID
		/// </summary>
		public UInt16 DomainID
		{
			get { return domainID; }
			set
			{
				// Comparing against the current value first keeps repeated assignments of the same
				// number from notifying listeners; only a real change stores the value and raises
				// the event named after the property.
				if( value.Equals( DomainID ) )
				{
					return;
				}
				domainID = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DomainID" ) );
			}
		}

		/// <summary>
		/// Downstream entries allocated (downstream stage C rule block)
		/// </summary>
		public Byte DownstreamEntriesAllocated
		{
			get { return downstreamEntriesAllocated; }
			set
			{
				if( value.Equals( DownstreamEntriesAllocated ) )
				{
					return;
				}
				downstreamEntriesAllocated = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DownstreamEntriesAllocated" ) );
			}
		}

		/// <summary>
		/// Downstream entries free (downstream stage C rule block)
		/// </summary>
		public Byte DownstreamEntriesFree
		{
			get { return downstreamEntriesFree; }
			set
			{
				if( value.Equals( DownstreamEntriesFree ) )
				{
					return;
				}
				downstreamEntriesFree = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DownstreamEntriesFree" ) );
			}
		}

		/// <summary>
		/// Flooding/IPMC entries allocated (downstream stage F rule block)
		/// </summary>
		public Byte FloodingEntriesAllocated
		{
			get { return floodingEntriesAllocated; }
			set
			{
				if( value.Equals( FloodingEntriesAllocated ) )
				{
					return;
				}
				floodingEntriesAllocated = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "FloodingEntriesAllocated" ) );
			}
		}

		/// <summary>
		/// Flooding/IPMC entries free (downstream stage F rule block)
		/// </summary>
		public Byte FloodingEntriesFree
		{
			get { return floodingEntriesFree; }
			set
			{
				if( value.Equals( FloodingEntriesFree ) )
				{
					return;
				}
				floodingEntriesFree = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "FloodingEntriesFree" ) );
			}
		}

		/// <summary>
		/// Upstream entries allocated
		/// </summary>
		public Byte UpstreamEntriesAllocated
		{
			get { return upstreamEntriesAllocated; }
			set
			{
				if( value.Equals( UpstreamEntriesAllocated ) )
				{
					return;
				}
				upstreamEntriesAllocated = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "UpstreamEntriesAllocated" ) );
			}
		}

		/// <summary>
		/// Upstream entries free
		/// </summary>
		public Byte UpstreamEntriesFree
		{
			get { return upstreamEntriesFree; }
			set
			{
				if( value.Equals( UpstreamEntriesFree ) )
				{
					return;
				}
				upstreamEntriesFree = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "UpstreamEntriesFree" ) );
			}
		}
		#endregion
		#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			// Fixed message number; it matches the 566 given to GetDomainRuleBlockUsageDescriptor.
			get { return 566; }
		}
		#endregion
		#region IEquatable<GetDomainRuleBlockUsageResponse> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the first parameter equals the second, false otherwise.
		/// </returns>
		public bool Equals( GetDomainRuleBlockUsageResponse other )
		{
			// Compares every data field in declaration order and stops at the first difference; a
			// null argument is unequal.
			if( other == null ) { return false; }
			if( ! DomainID.Equals( other.DomainID ) ) { return false; }
			if( ! DownstreamEntriesAllocated.Equals( other.DownstreamEntriesAllocated ) ) { return false; }
			if( ! DownstreamEntriesFree.Equals( other.DownstreamEntriesFree ) ) { return false; }
			if( ! FloodingEntriesAllocated.Equals( other.FloodingEntriesAllocated ) ) { return false; }
			if( ! FloodingEntriesFree.Equals( other.FloodingEntriesFree ) ) { return false; }
			if( ! UpstreamEntriesAllocated.Equals( other.UpstreamEntriesAllocated ) ) { return false; }
			if( ! UpstreamEntriesFree.Equals( other.UpstreamEntriesFree ) ) { return false; }
			return true;

		}
		#endregion

		#region IPackable Members

		public override void Pack( BinaryWriter writer )
		{
			// BinaryWriter emits the UInt16 as two little-endian bytes and each Byte as one,
			// giving 8 bytes in total. For example, DomainID 3 with counters 10, 5, 2, 0, 7, 1
			// packs as 03 00 0A 05 02 00 07 01.
			writer.Write( DomainID );
			writer.Write( DownstreamEntriesAllocated );
			writer.Write( DownstreamEntriesFree );
			writer.Write( FloodingEntriesAllocated );
			writer.Write( FloodingEntriesFree );
			writer.Write( UpstreamEntriesAllocated );
			writer.Write( UpstreamEntriesFree );
			return;
		}

		public override void Unpack( BinaryReader reader )
		{
			// Reads in exactly the Pack order. Any read failure, such as running out of bytes, is
			// rethrown as MessageUnpackException naming the field, and the original exception is
			// discarded.
			try { DomainID = reader.ReadUInt16(); }
			catch( Exception ) { throw new MessageUnpackException( "DomainID" ); };
			// Fields are assigned one at a time, so a failure part way leaves earlier fields
			// updated and later ones unchanged. A 5-byte input fills DomainID and the first three
			// counters, then fails on FloodingEntriesFree.
			try { DownstreamEntriesAllocated = reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException( "DownstreamEntriesAllocated" ); };
			try { DownstreamEntriesFree = reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException( "DownstreamEntriesFree" ); };
			try { FloodingEntriesAllocated = reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException( "FloodingEntriesAllocated" ); };
			try { FloodingEntriesFree = reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException( "FloodingEntriesFree" ); };
			try { UpstreamEntriesAllocated = reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException( "UpstreamEntriesAllocated" ); };
			try { UpstreamEntriesFree = reader.ReadByte(); }
			catch( Exception ) { throw new MessageUnpackException( "UpstreamEntriesFree" ); };
			return;
		}

		#endregion

		#region IHasByteLength Members

		public virtual Int32 GetByteLength()
		{
			// Sums the wire sizes field by field: 2 for the UInt16 DomainID plus 1 for each of the
			// six Byte counters, always 8.
			Int32 length = 0;
			length += 2;
			length += 1;
			length += 1;
			length += 1;
			length += 1;
			length += 1;
			length += 1;
			return length;
		}

		#endregion

		#region ICloneable Members

		public GetDomainRuleBlockUsageResponse Clone()
		{
			// All fields are value types, so the copy shares no state with the original. Assigning
			// through the setters raises PropertyChanged on the new instance for each nonzero
			// field.
			GetDomainRuleBlockUsageResponse clone = new GetDomainRuleBlockUsageResponse();
			clone.DomainID = this.DomainID;
			clone.DownstreamEntriesAllocated = this.DownstreamEntriesAllocated;
			clone.DownstreamEntriesFree = this.DownstreamEntriesFree;
			clone.FloodingEntriesAllocated = this.FloodingEntriesAllocated;
			clone.FloodingEntriesFree = this.FloodingEntriesFree;
			clone.UpstreamEntriesAllocated = this.UpstreamEntriesAllocated;
			clone.UpstreamEntriesFree = this.UpstreamEntriesFree;
			return clone;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		Object ICloneable.Clone()
		{
			// Routes the untyped ICloneable call to the typed Clone, so both return the same kind
			// of copy.
			return this.Clone();
		}

		#endregion

	}
}
