/*
 * Keeps a local, bindable copy of a domain's rule block usage and refreshes it over an OLT
 * connection. A caller sets DomainID, then calls Get or TryGet, which sends
 * GetDomainRuleBlockUsageRequest over the stored connection. On success it copies all seven
 * response values into this object's properties, raising PropertyChanged for those that changed.
 * Only the seven values take part in Pack, Unpack and Equals, while Clone also hands the same
 * connection to the copy.
 */
using System;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class GetDomainRuleBlockUsageUtil : PackableNotifyBase, ICloneable, IEquatable<GetDomainRuleBlockUsageUtil>
	{
		/// <summary>
		/// Connection used by TryGet; it is null after the parameterless constructor until
		/// ReInitializeOltConnection assigns one.
		/// </summary>
		OltCommunication olt;

		public GetDomainRuleBlockUsageUtil( OltCommunication olt )
		{
			// The connection is stored before the values are zeroed. The zeroing hits fields that
			// are already zero, so construction raises no PropertyChanged.
			ReInitializeOltConnection( olt );
			DomainID = 0;
			DownstreamEntriesAllocated = 0;
			DownstreamEntriesFree = 0;
			FloodingEntriesAllocated = 0;
			FloodingEntriesFree = 0;
			UpstreamEntriesAllocated = 0;
			UpstreamEntriesFree = 0;
		}

		/// <summary>
		/// Passes null as the connection, so TryGet hands a null connection to TrySend unless
		/// ReInitializeOltConnection is called first.
		/// </summary>
		public GetDomainRuleBlockUsageUtil()
			:this( null )
		{
		}

		#region Internal Backing Fields
		UInt16 domainID;
		Byte downstreamEntriesAllocated;
		Byte downstreamEntriesFree;
		Byte floodingEntriesAllocated;
		Byte floodingEntriesFree;
		Byte upstreamEntriesAllocated;
		Byte upstreamEntriesFree;
		#endregion

		#region Public Properties
		
		public UInt16 DomainID
		{
			get { return domainID; }
			set
			{
				// Same change-only notification as the response message: equal values return
				// early, so refreshing with unchanged numbers raises no events.
				if( value.Equals( DomainID ) )
				{
					return;
				}
				domainID = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DomainID" ) );
			}
		}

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

		/// <summary>
		/// Replaces the connection used by later Get and TryGet calls; the field values are left as
		/// they are.
		/// </summary>
		public void ReInitializeOltConnection( OltCommunication olt )
		{
			this.olt = olt;
		}

		/// <summary>
		/// Throwing form of TryGet: error results become exceptions through ThrowErrorExceptions,
		/// and the result object is discarded, so callers read the outcome from the properties.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetDomainRuleBlockUsageRequest.SendResult TryGet()
		{
			// Only DomainID is sent; the six counters in this object are outputs and are
			// overwritten, not transmitted.
			var request = new GetDomainRuleBlockUsageRequest();

			request.DomainID = DomainID;
			var response = request.TrySend( olt );
			// On failure nothing is copied, so the properties keep their previous values. The
			// caller must inspect the returned result to tell stale data from fresh.
			if( response.IsSuccess )
			{
				// DomainID is taken from the response as well, so this object ends up holding
				// whatever domain the reply names.
				DomainID = response.Response.DomainID;
				DownstreamEntriesAllocated = response.Response.DownstreamEntriesAllocated;
				DownstreamEntriesFree = response.Response.DownstreamEntriesFree;
				FloodingEntriesAllocated = response.Response.FloodingEntriesAllocated;
				FloodingEntriesFree = response.Response.FloodingEntriesFree;
				UpstreamEntriesAllocated = response.Response.UpstreamEntriesAllocated;
				UpstreamEntriesFree = response.Response.UpstreamEntriesFree;
			}
			return response;
		}

		#region ICloneable Members

		/// <summary>
		/// Creates a new GetDomainRuleBlockUsageUtil that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new GetDomainRuleBlockUsageUtil that is a copy of this instance.
		/// </returns>
		public GetDomainRuleBlockUsageUtil Clone()
		{
			// The clone receives the same connection object, so both instances send over one
			// connection; the values are then copied through the setters.
			var clone = new GetDomainRuleBlockUsageUtil( olt );
			clone.DomainID = DomainID;
			clone.DownstreamEntriesAllocated = DownstreamEntriesAllocated;
			clone.DownstreamEntriesFree = DownstreamEntriesFree;
			clone.FloodingEntriesAllocated = FloodingEntriesAllocated;
			clone.FloodingEntriesFree = FloodingEntriesFree;
			clone.UpstreamEntriesAllocated = UpstreamEntriesAllocated;
			clone.UpstreamEntriesFree = UpstreamEntriesFree;
			return clone;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
		#region IEquatable<GetDomainRuleBlockUsageUtil> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the first parameter equals the second, false otherwise.
		/// </returns>
		public bool Equals( GetDomainRuleBlockUsageUtil other )
		{
			// The connection is not compared, so two utils bound to different connections are
			// equal when their seven values match.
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

		public override void Pack( System.IO.BinaryWriter writer )
		{
			// Writes the same 8-byte layout as GetDomainRuleBlockUsageResponse.Pack, so bytes
			// packed by either type can be read by the other's Unpack.
			writer.Write( DomainID );
			writer.Write( DownstreamEntriesAllocated );
			writer.Write( DownstreamEntriesFree );
			writer.Write( FloodingEntriesAllocated );
			writer.Write( FloodingEntriesFree );
			writer.Write( UpstreamEntriesAllocated );
			writer.Write( UpstreamEntriesFree );
			return;
		}

		public override void Unpack( System.IO.BinaryReader reader )
		{
			// Any read failure becomes MessageUnpackException naming the field; fields read before
			// the failure keep their new values.
			try { DomainID = reader.ReadUInt16(); }
			catch( Exception ) { throw new MessageUnpackException( "DomainID" ); };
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

	}
}
