/*
 * Holds the reply to a Get Destination Rules request and its binary encoding: a destination ID, a
 * flags byte and a counted list of link rules. The base class owns all fields, equality and the
 * Pack/Unpack/GetByteLength wire logic. The sealed message type adds only the message ID 516,
 * cloning, and conversion into Add and Delete requests. Unpack must read fields in exactly the
 * order Pack writes them, and the link count travels on the wire just before the links themselves.
 */
#pragma warning disable 1591, 168, 219

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Manage destination rules
	/// </summary>
	public class GetDestinationRulesResponseBase : PackableNotifyBase, IEquatable<GetDestinationRulesResponseBase>
	{
		private ushort destID;
		private OltGlobalRulesFlags flags;
		/// <summary>
		/// Created in the constructor and never null; the Links setter only accepts lists with the
		/// same entry bounds.
		/// </summary>
		private BoundedList<DestRulesLink> links;

		/// <summary>
		/// Manage destination rules
		/// </summary>
		public GetDestinationRulesResponseBase()
		{
			destID = 0;
			flags = OltGlobalRulesFlags.None;
			links = new BoundedList<DestRulesLink>();
		}

		/// <summary>
		/// Manage destination rules
		/// </summary>
		public GetDestinationRulesResponseBase( ushort destID, OltGlobalRulesFlags flags, IEnumerable<DestRulesLink> links ) : this()
		{
			// Assigning through the properties raises change notifications for any non-default
			// value.
			DestID = destID;
			Flags = flags;
			// AddRange appends to the empty list created by this(), keeping that list's bounds.
			Links.AddRange( links );
		}

		/// <summary>
		/// Manage destination rules
		/// </summary>
		public GetDestinationRulesResponseBase( ushort destID, OltGlobalRulesFlags flags, params DestRulesLink[] links ) : this()
		{
			DestID = destID;
			Flags = flags;
			Links.AddRange( links );
		}

		/// <summary>
		/// Destination ID to manage
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set 
			{ 
				if( value == DestID ) return; 
				destID = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DestID" ) );
			}
		}

		/// <summary>
		/// Global flags
		/// </summary>
		public OltGlobalRulesFlags Flags
		{
			get { return flags; }
			set 
			{ 
				if( value == Flags ) return; 
				flags = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Flags" ) );
			}
		}

		/// <summary>
		/// Number of elements in Links
		/// </summary>
		public byte LinksCount { get { return (byte)Links.Count; } }

		/// <summary>
		/// Destination link rules
		/// </summary>
		public BoundedList<DestRulesLink> Links
		{
			get { return links; }
			set
			{
				if( value == Links ) return;
				if( value == null ) throw new ArgumentNullException();
				// The replacement list must have the same MinimumEntries and MaximumEntries as the
				// current one, so the bounds fixed at construction survive every assignment.
				if( ( ( value.MinimumEntries != links.MinimumEntries ) || ( value.MaximumEntries != links.MaximumEntries ) ) ) throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
				links = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Links" ) );
			}
		}

		public bool Equals( GetDestinationRulesResponseBase other )
		{
			if( other == null ) return false;
		
			// EntriesEqual compares the list contents, so two responses holding separate lists
			// with equal links are equal.
			return DestID.Equals( other.DestID ) &&
			       Flags.Equals( other.Flags ) &&
			       Links.EntriesEqual( other.Links ) &&
			       true;
		}

	    /// <summary>
	    /// Wire layout is a 2-byte DestID (little-endian, as BinaryWriter writes), 1 byte of flags,
	    /// 1 byte of count, then each link packed in list order.
	    /// </summary>
	    public override void Pack( System.IO.BinaryWriter writer )
	    {
			writer.Write( DestID );
			writer.Write( (byte)Flags );
			writer.Write( LinksCount );
			for( int i = 0; i < Links.Count; i++ ) Links[ i ].Pack( writer );
	    }

	    public override void Unpack( System.IO.BinaryReader reader )
	    {
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "DestID" );
			}
			try
			{
				Flags = (OltGlobalRulesFlags)reader.ReadByte();
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "Flags" );
			}
			// The count comes before the links and controls how many items the loop below reads.
			byte linksCount = 0;
			try
			{
				linksCount = reader.ReadByte();
			}
			catch( Exception )
			{
			    throw new MessageUnpackException( "LinksCount" );
			}
			try
			{
				// Clearing first stops earlier contents from accumulating when an instance is
				// unpacked again. A count of 0 leaves the list empty.
				Links.Clear();
				while( Links.Count < linksCount )
				{
					DestRulesLink item = new DestRulesLink();
					item.Unpack( reader );
					Links.Add( item );
				}
			}
			catch( MessageUnpackException ex )
			{
			    throw new MessageUnpackException( "Links", ex.FailurePath );
			}
	    }

	    /// <summary>
	    /// Example: with no links the length is 2 + 1 + 1 = 4 bytes; each link adds its own
	    /// GetByteLength.
	    /// </summary>
	    public virtual int GetByteLength()
	    {
	        int length = 0;

			length += 2;
			length += 1;
			length += 1;
			for( int i = 0; i < Links.Count; i++ ) length += Links[ i ].GetByteLength();
	        return length;
	    }
	}

	/// <summary>
	/// Manage destination rules
	/// </summary>
	public class GetDestinationRulesResponse : GetDestinationRulesResponseBase, IMessageResponse, ICloneable, IEquatable<GetDestinationRulesResponse>
	{
		/// <summary>
		/// Manage destination rules
		/// </summary>
		public GetDestinationRulesResponse()
		{
		}

		/// <summary>
		/// Matches the ID the descriptor registers for this message.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 516; } }

		public bool Equals( GetDestinationRulesResponse other )
		{
			if( other == null ) return false;

			// The subclass adds no fields, so equality rests entirely on the base comparison.
			return base.Equals( other ) &&
			       true;
		}

	    public override void Pack( System.IO.BinaryWriter writer )
	    {
			base.Pack( writer );
	    }

	    public override void Unpack( System.IO.BinaryReader reader )
	    {
			base.Unpack( reader );
	    }

	    public override int GetByteLength()
	    {
	        int length = 0;

			length += base.GetByteLength();
	        return length;
	    }

		/// <summary>
		/// Deep-clones this response
		/// </summary>
		public GetDestinationRulesResponse Clone()
		{
			GetDestinationRulesResponse other = new GetDestinationRulesResponse();

			other.DestID = DestID;
			other.Flags = Flags;
			// Links is cloned so the copy does not share its list with this response.
			other.Links = Links.Clone();

			return other;
		}

		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Returns this response as an AddDestinationRulesRequest.
		/// </summary>
		/// <remarks>Returned request has independent BoundedLists</remarks>
		public AddDestinationRulesRequest ToAddRequest()
		{
			// Backs the descriptor's response converter for message 517, copying DestID, Flags and
			// the links.
			AddDestinationRulesRequest result = new AddDestinationRulesRequest();
			result.DestID = DestID;
			result.Flags = Flags;
			result.Links = Links.Clone();
			return result;
		}

		/// <summary>
		/// Returns this response as a DeleteDestinationRulesRequest.
		/// </summary>
		/// <remarks>Returned request has independent BoundedLists</remarks>
		public DeleteDestinationRulesRequest ToDeleteRequest()
		{
			// Backs the descriptor's response converter for message 518, copying the same three
			// fields.
			DeleteDestinationRulesRequest result = new DeleteDestinationRulesRequest();
			result.DestID = DestID;
			result.Flags = Flags;
			result.Links = Links.Clone();
			return result;
		}

	}
}
