namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using System.Linq;

	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages;
	using Ixnedex.Host.Messages.Tip;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;


	/// <summary>
	/// Get IPMC bandwidth in use on a path endpoint
	/// (<a href="MessageID/default.htm">Message ID 347</a>).
	/// </summary>
	public sealed class GetOltIpmcBandwidthInUseRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltIpmcBandwidthInUseRequest>
	{
		#region Fields

		private ushort pathEndpointID;

		#endregion

		#region Constructors

				/// <summary>
				/// The endpoint starts at zero. An ID of zero is sent as-is and is not treated as a
				/// missing value.
				/// </summary>
				public GetOltIpmcBandwidthInUseRequest()
		{
			this.pathEndpointID = 0;
		}

		/// <summary>
		/// This goes through the property rather than the field, so any future checks in the setter
		/// also run on construction.
		/// </summary>
		public GetOltIpmcBandwidthInUseRequest( ushort pathEndpointID )
			: this()
		{
			this.PathEndpointID = pathEndpointID;
		}

		#endregion

		#region Properties

		public ushort PathEndpointID
		{
			get
			{
				return this.pathEndpointID;
			}
			set
			{
				this.pathEndpointID = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 347;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Get IPMC bandwidth in use on a path endpoint (<a href="MessageID/default.htm">Message ID 347</a>) synchronously using an
		/// <see cref="OltCommunication"/> object.
		/// </summary>
		/// <param name="olt">An instance of the <see cref="OltCommunication"/> to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="olt"/> is null.</exception>
		public SendResult Send( OltCommunication olt )
		{
            // The response object is created fresh for each send. The wire layer fills it by
            // calling Unpack.
            return new SendResult( olt.Send( this, new GetOltIpmcBandwidthInUseResponse() ) );
		}

		/// <summary>
		/// Get IPMC bandwidth in use on a path endpoint (<a href="MessageID/default.htm">Message ID 347</a>) synchronously using an
		/// <see cref="OltCommunication"/> object with a specified time-out value.
		/// </summary>
		/// <param name="olt">An instance of the <see cref="OltCommunication"/> to use.</param>
		/// <param name="timeout">The time-out value to use.</param>
		/// <exception cref="ArgumentNullException"><paramref name="olt"/> is null.</exception>
		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
            return new SendResult( olt.Send( this, new GetOltIpmcBandwidthInUseResponse(), timeout ) );
		}

		/// <summary>
		/// Get IPMC bandwidth in use on a path endpoint (<a href="MessageID/default.htm">Message ID 347</a>) synchronously using an
		/// <see cref="OltCommunication"/> object with a specified time-out value.
		/// </summary>
		/// <param name="olt">An instance of the <see cref="OltCommunication"/> to use.</param>
		/// <param name="timeoutMs">The time-out value to use in miliseconds.</param>
		/// <exception cref="ArgumentNullException"><paramref name="olt"/> is null.</exception>
		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
            return new SendResult( olt.Send( this, new GetOltIpmcBandwidthInUseResponse(), timeoutMs ) );
		}

		/// <summary>
		/// Only the endpoint ID is compared, because that is the request's only field.
		/// </summary>
		public bool Equals( GetOltIpmcBandwidthInUseRequest other )
		{
			if( (object)other == null )
			{
				return false;
			}
			return this.PathEndpointID.Equals( other.PathEndpointID );
		}

		/// <summary>
		/// The endpoint ID is written as a UInt16 using BinaryWriter's little-endian order, so it
		/// takes two bytes.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			writer.Write( this.PathEndpointID );
		}

		public override void Unpack( BinaryReader reader )
		{
			this.PathEndpointID = reader.ReadUInt16();
		}

		/// <summary>
		/// This must stay in step with Pack, which writes the two-byte endpoint ID.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 2;
			return length;
		}

		public GetOltIpmcBandwidthInUseRequest Clone()
		{
			var clone = new GetOltIpmcBandwidthInUseRequest();
			clone.PathEndpointID = this.PathEndpointID;
			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region Classes/Structures

		/// <summary>
		/// Get IPMC bandwidth in use on a path endpoint (<a href="MessageID/default.htm">Message ID 347</a>)
		/// send result.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			#region Constructors

			/// <summary>
			/// After a successful send, the response must echo the request's endpoint. A mismatch
			/// throws, so a reply for a different endpoint is never returned. Failed sends skip
			/// this check.
			/// </summary>
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				if( base.IsSuccess )
				{
					if( !this.Request.PathEndpointID.Equals( this.Response.PathEndpointID ) )
					{
						throw new IDFieldMismatchException( String.Format( "ID field mismatch! PathEndpointID value was {0}, is now {1}",
							this.Request.PathEndpointID, this.Response.PathEndpointID ) );
					}
				}
			}

			#endregion

			#region Properties

			/// <summary>
			/// Gets the <see cref="GetOltIpmcBandwidthInUseRequest"/> sent.
			/// </summary>
			public new GetOltIpmcBandwidthInUseRequest Request
			{
				get
				{
					return ( GetOltIpmcBandwidthInUseRequest )base.Request;
				}
			}

			/// <summary>
			/// Gets the <see cref="GetOltIpmcBandwidthInUseResponse"/> response.
			/// </summary>
			public new GetOltIpmcBandwidthInUseResponse Response
			{
				get
				{
					return ( GetOltIpmcBandwidthInUseResponse )base.Response;
				}
			}

			#endregion
		}

		#endregion
	}
	/// <summary>
	/// Get IPMC bandwidth in use on a path endpoint 
	/// (<a href="MessageID/default.htm">Message ID 347</a>).
	/// </summary>
	public sealed class GetOltIpmcBandwidthInUseResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltIpmcBandwidthInUseResponse>
	{
		#region Fields

		private ushort pathEndpointID;
		/// <summary>
		/// The list is created in the constructor and the PerFifo setter rejects null, so this
		/// field is never null.
		/// </summary>
		private BoundedList<uint> perFifo;

		#endregion

		#region Constructors

		public GetOltIpmcBandwidthInUseResponse()
		{
			this.pathEndpointID = 0;
			this.perFifo = new BoundedList<uint>();
		}

		#endregion
		
		#region Properties
		
		public ushort PathEndpointID
		{
			get
			{
				return this.pathEndpointID;
			}
			set
			{
				this.pathEndpointID = value;
			}
		}
		
		/// <summary>
		/// Counts above 65535 would wrap silently when cast. Pack writes this truncated value while
		/// still looping over every entry.
		/// </summary>
		public ushort PerFifoCount
		{
			get
			{
				return ( ushort )this.PerFifo.Count;
			}
		}
		
		public BoundedList<uint> PerFifo
		{
			get
			{
				return this.perFifo;
			}
			set
			{
				// A replacement list must have the same min and max bounds as the current one.
				// This keeps the limits fixed for the life of the response.
				if( (object)value == null )
				{
					throw new ArgumentNullException();
				}
				if( value.MinimumEntries != this.perFifo.MinimumEntries || value.MaximumEntries != this.perFifo.MaximumEntries )
				{
					throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
				}
				this.perFifo = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 347;
			}
		}

		#endregion

		#region Methods

		public bool Equals( GetOltIpmcBandwidthInUseResponse other )
		{
			if( (object)other == null )
			{
				return false;
			}
			// The lists are compared by their entries, not by reference, so two separately
			// unpacked responses with equal data compare equal.
			return ( ( this.PathEndpointID.Equals( other.PathEndpointID ) ) && ( this.PerFifo.EntriesEqual( other.PerFifo ) ) );
		}

		/// <summary>
		/// The wire layout is endpoint (2 bytes), then count (2 bytes), then count × UInt32
		/// entries.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			writer.Write( this.PathEndpointID );
			writer.Write( this.PerFifoCount );
			for( int entryIndex = 0; entryIndex < PerFifo.Count; entryIndex++ )
			{
				writer.Write( this.PerFifo[entryIndex] );
			}
		}

		public override void Unpack( BinaryReader reader )
		{
			this.PathEndpointID = reader.ReadUInt16();
			ushort perFifoCount = reader.ReadUInt16();
			// The list is cleared first so that unpacking into a reused response does not append
			// to old entries.
			this.PerFifo.Clear();
			// The loop reads exactly perFifoCount entries. If the stream is shorter than that,
			// ReadUInt32 throws EndOfStreamException. A count of zero leaves the list empty.
			while( perFifo.Count < perFifoCount )
			{
				uint entry = reader.ReadUInt32();
				this.PerFifo.Add( entry );
			}
		}

		/// <summary>
		/// For example, 3 FIFOs give 2 + 2 + 4 × 3 = 16 bytes.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 2;
			length += 2;
			length += ( 4 * this.PerFifo.Count );
			return length;
		}

		public GetOltIpmcBandwidthInUseResponse Clone()
		{
			var clone = new GetOltIpmcBandwidthInUseResponse();
			clone.PathEndpointID = this.PathEndpointID;
			// The list is cloned so the copy does not share entries with the original. The clone
			// also keeps the same bounds, which the setter requires.
			clone.PerFifo = this.PerFifo.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}
}
