/*
 * Defines the wire messages for adding destination rules: a request carrying a destination ID,
 * global flags and a bounded list of link rules, and a response that carries only the destination
 * ID. Both serialize through Pack and Unpack on a BinaryWriter or BinaryReader, and GetByteLength
 * follows Pack field by field. Sending hands OltCommunication the request together with a new
 * empty response to fill, then wraps the outcome in SendResult, which checks on success that the
 * returned DestID matches the one sent. Each message can also be turned into its Get or Delete
 * counterpart by copying the matching fields.
 */
namespace Ixnedex.Host.Messages.Tip
{
	#region Using

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;

	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

	using OltCommunicationLib;

	using Utilities;

	#endregion

	public sealed class AddDestinationRulesRequest : PackableBase, IMessageRequest, IEquatable<AddDestinationRulesRequest>
	{
		#region Fields

		private UInt16 destID;
		private OltGlobalRulesFlags flags;
		/// <summary>
		/// Set in the constructor and replaced afterwards only through the Links setter, so the
		/// list's entry bounds stay as first created.
		/// </summary>
		private BoundedList<DestRulesLink> links;

		#endregion
		
		#region Constructors

		public AddDestinationRulesRequest()
		{
			destID = new UInt16();
			flags = new OltGlobalRulesFlags();
			links = new BoundedList<DestRulesLink>();
		}

		public AddDestinationRulesRequest( UInt16 destID, OltGlobalRulesFlags flags, IEnumerable<DestRulesLink> links )
			: this()
		{
			DestID = destID;
			Flags = flags;
			// this() has already created the list, so these entries are appended to it and its
			// bounds stay unchanged.
			Links.AddRange( links );
		}

		#endregion

		#region Properties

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

		/// <summary>
		/// Derived from Links.Count rather than stored; Pack writes it as the single count byte
		/// ahead of the entries.
		/// </summary>
		public byte LinksCount
		{
			get { return ( byte )Links.Count; }
		}

		public BoundedList<DestRulesLink> Links
		{
			get { return links; }
			set
			{
				if( value == null )
				{
					throw new ArgumentNullException();
				}
				// Rejecting a list whose MinimumEntries or MaximumEntries differ keeps the bounds
				// fixed, so callers can swap the contents but not the limits.
				if( value.MinimumEntries != links.MinimumEntries ||
					value.MaximumEntries != links.MaximumEntries )
				{
					throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
				}
				links = value;
			}
		}

		/// <summary>
		/// Implemented explicitly, so the ID is reachable only through IMessagePart; the response
		/// type returns the same value.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 0x0205;
			}
		}

		#endregion

		#region Methods

		public SendResult Send( OltCommunicationLib.OltCommunication olt )
		{
			// The empty response is passed along to be filled, and the SendResult constructor then
			// checks it against this request.
			return new SendResult( olt.Send( this, new AddDestinationRulesResponse() ) );
		}

		public SendResult Send( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
		{
			return new SendResult( olt.Send( this, new AddDestinationRulesResponse(), timeout ) );
		}

		public SendResult Send( OltCommunicationLib.OltCommunication olt, Int32 timeoutMs )
		{
			return new SendResult( olt.Send( this, new AddDestinationRulesResponse(), timeoutMs ) );
		}

		public Boolean Equals( AddDestinationRulesRequest other )
		{
			if( other == null )
			{
				return false;
			}

			return DestID.Equals( other.DestID ) &&
				Flags.Equals( other.Flags ) &&
				Links.EntriesEqual( other.Links );
		}

		/// <summary>
		/// Wire order is DestID (2 bytes), Flags (1 byte), count (1 byte), then each link's own
		/// packing; Unpack and GetByteLength must keep the same order and sizes.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
			writer.Write( DestID );
			// Written as a single byte; Unpack casts that byte back to OltGlobalRulesFlags.
			writer.Write( ( byte )Flags );
			writer.Write( LinksCount );
			for( int i = 0; i < Links.Count; ++i )
			{
				Links[i].Pack( writer );
			}
		}

		public override void Unpack( BinaryReader reader )
		{
			DestID = reader.ReadUInt16();
			Flags = ( OltGlobalRulesFlags )reader.ReadByte();
			byte linksCountLocal = reader.ReadByte();
			// Clearing first means a reused instance gets its entries replaced, not appended to;
			// the loop reads exactly as many links as the count byte gives, so a count of 0 reads
			// nothing after the header.
			Links.Clear();
			while( Links.Count < linksCountLocal )
			{
				DestRulesLink tempReturn = new DestRulesLink();
				tempReturn.Unpack( reader );
				Links.Add( tempReturn );
			}
		}

		/// <summary>
		/// A 4-byte header plus each link's own length; for example, two links of 6 bytes each give
		/// 4 + 12 = 16.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 size = 0;
			size += 2;
			size += 1;
			size += 1;
			for( int i = 0; i < Links.Count; ++i )
			{
			size += Links[i].GetByteLength();
			}

			return size;
		}

		public AddDestinationRulesRequest Clone()
		{
			AddDestinationRulesRequest tempReturn = new AddDestinationRulesRequest();

			tempReturn.DestID = DestID;
			tempReturn.Flags = Flags;
			// This assignment goes through the Links setter, so the cloned list must report the
			// same bounds as the new instance's list or the setter throws.
			tempReturn.Links = Links.Clone();

			return tempReturn;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		public GetDestinationRulesResponse ToGetResponse()
		{
			GetDestinationRulesResponse tempReturn = new GetDestinationRulesResponse();

			tempReturn.DestID = DestID;
			tempReturn.Flags = Flags;
			// The new message is given Links.Clone() rather than this instance's list field.
			tempReturn.Links = Links.Clone();

			return tempReturn;
		}

		public DeleteDestinationRulesRequest ToDeleteRequest()
		{
			DeleteDestinationRulesRequest tempReturn = new DeleteDestinationRulesRequest();

			tempReturn.DestID = DestID;
			tempReturn.Flags = Flags;
			tempReturn.Links = Links.Clone();

			return tempReturn;
		}

		#endregion

		#region Classes

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// Only successful sends are checked; if the response's DestID differs from the
				// request's, construction throws IDFieldMismatchException instead of producing a
				// result.
				if( IsSuccess )
				{
					if( !Request.DestID.Equals( Response.DestID ) )
					{
						throw new IDFieldMismatchException( String.Format( "ID field mismatch! DestID value was {0}, is now {1}",
							Request.DestID, Response.DestID ) );
					}
				}
			}

			/// <summary>
			/// These hide the base properties and cast the base values to the concrete message
			/// types.
			/// </summary>
			public new AddDestinationRulesRequest Request { get { return ( AddDestinationRulesRequest )( ( SendMessageResponse )this ).Request; } }
			public new AddDestinationRulesResponse Response { get { return ( AddDestinationRulesResponse )( ( SendMessageResponse )this ).Response; } }
		}

		#endregion
	}

	/// <summary>
	/// Carries only DestID, packed as 2 bytes; ToGetRequest and ToDeleteResponse copy that ID into
	/// the other message types.
	/// </summary>
	public sealed class AddDestinationRulesResponse : PackableBase, IMessageResponse, IEquatable<AddDestinationRulesResponse>
	{
		#region Fields

		private UInt16 destID;

		#endregion

		#region Constructors

		public AddDestinationRulesResponse()
		{
			destID = new UInt16();
		}

		#endregion

		#region Properties

		public UInt16 DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 0x0205;
			}
		}

		#endregion

		#region Methods

		public Boolean Equals( AddDestinationRulesResponse other )
		{
			if( other == null )
			{
				return false;
			}

			return DestID.Equals( other.DestID );
		}

		public override void Pack( BinaryWriter writer )
		{
			writer.Write( DestID );
		}

		public override void Unpack( BinaryReader reader )
		{
			DestID = reader.ReadUInt16();
		}

		public Int32 GetByteLength()
		{
			Int32 size = 0;
			size += 2;

			return size;
		}

		public AddDestinationRulesResponse Clone()
		{
			AddDestinationRulesResponse tempReturn = new AddDestinationRulesResponse();

			tempReturn.DestID = DestID;

			return tempReturn;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		public GetDestinationRulesRequest ToGetRequest()
		{
			GetDestinationRulesRequest tempReturn = new GetDestinationRulesRequest();

			tempReturn.DestID = DestID;

			return tempReturn;
		}

		public DeleteDestinationRulesResponse ToDeleteResponse()
		{
			DeleteDestinationRulesResponse tempReturn = new DeleteDestinationRulesResponse();

			tempReturn.DestID = DestID;

			return tempReturn;
		}

		#endregion
	}
}
