using System;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	///  OLT rule action for 'SetUnicastLink'
	/// </summary>
	public class OltRuleActionSetUnicastLink
		: OltRuleAction,
		  IEquatable<OltRuleActionSetUnicastLink>
	{
		/// <summary>
		///  Constructs an empty instance of the OltRuleActionSetUnicastLink structure
		/// </summary>
		public OltRuleActionSetUnicastLink()
		{
			// The action code is fixed in the constructor through base.Action, bypassing the
			// guarded override below.
			destinationID = 0;
			linkOffset = 0;
			base.Action = OltRuleCmd.SetUnicastLink;
		}
		
		private System.UInt16 destinationID;
		/// <summary>
		///  Destination ID on which to set the link
		/// </summary>
		public System.UInt16 DestinationID
		{
			get { return destinationID; }
			set
			{
				if( value == DestinationID ) return;
				destinationID = value;
				OnPropertyChanged( new PropertyChangedEventArgs("DestinationID") );
			}
		}

		private System.UInt16 linkOffset;
		/// <summary>
		///  Offset to the link within the destination
		/// </summary>
		public System.UInt16 LinkOffset
		{
			get { return linkOffset; }
			set
			{
				if( value == LinkOffset ) return;
				linkOffset = value;
				OnPropertyChanged( new PropertyChangedEventArgs("LinkOffset") );
			}
		}

		/// <summary>
		///  Constructs a new instance of the OltRuleActionSetUnicastLink structure
		/// </summary>
		/// <param name="destinationID">Initial value for property DestinationID</param>
		/// <param name="linkOffset">Initial value for property LinkOffset</param>
		public OltRuleActionSetUnicastLink( System.UInt16 destinationID,
											System.UInt16 linkOffset )
			: this()
		{
			// Goes through the setters so change events fire.
			this.DestinationID = destinationID;
			this.LinkOffset = linkOffset;
		}

		public override OltRuleCmd Action
		{
			get { return base.Action; }
			// Changing the action to a different command throws; assigning the same command does
			// nothing.
			set { if(value != OltRuleCmd.SetUnicastLink) throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetUnicastLink"); }
		}

		/// <summary>
		///  Indicates whether this instance and a specified object are equal
		/// </summary>
		/// <param name="other">Another object to compare to.</param>
		/// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false</returns>
		public bool Equals( OltRuleActionSetUnicastLink other )
		{
			if( other == null )
				return false;

			// base.Equals covers the action part; both IDs must also match.
			return base.Equals(other) &&
				   DestinationID.Equals(other.DestinationID) &&
				   LinkOffset.Equals(other.LinkOffset);
		}

		/// <summary>
		///  Indicates whether this instance and a OltRuleAction are equal
		/// </summary>
		/// <param name="other">A OltRuleAction to compare to.</param>
		/// <returns>true if other and this instance are the same type and represent the same value; otherwise, false</returns>
		public override bool Equals( OltRuleAction other )
		{
			// Actions of other subtypes are never equal to this one.
			if( other == null )
				return false;

			Type otherType = other.GetType();
			if( !typeof( OltRuleActionSetUnicastLink ).IsAssignableFrom( otherType ) )
				return false;

			return this.Equals( (OltRuleActionSetUnicastLink)other );
		}

		/// <summary>
		///  Packs this instance into a byte array using the supplied writer
		/// </summary>
		/// <param name="writer">The BinaryWriter to which to write the packed data</param>
		public override void Pack( System.IO.BinaryWriter writer )
		{
			// The base writes the action first, then destination ID and link offset at two bytes
			// each.
			base.Pack(writer);
			writer.Write(DestinationID);
			writer.Write(LinkOffset);
		}

		/// <summary>
		///  Creates a new instance of the OltRuleActionSetUnicastLink structure that is a copy of this instance.
		/// </summary>
		/// <returns>A new instance of the OltRuleActionSetUnicastLink structure that is an exact copy of this instance.</returns>
		public OltRuleActionSetUnicastLink CloneSpecific()
		{
			// The action is set by the constructor, so only the two IDs are copied.
			OltRuleActionSetUnicastLink copy = new OltRuleActionSetUnicastLink();
			copy.DestinationID = DestinationID;
			copy.LinkOffset = LinkOffset;
			return copy;
		}

		/// <summary>
		///  Gets the number of bytes this instance will occupy when serialized.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// 2 + 2 gives 4 bytes beyond the action header counted by the base.
			int length = 0;
			length += 2; // destination id
			length += 2; // link offset
			return length;
		}

		/// <summary>
		///  Performs tasks to unpack the data specific to the classified type
		/// </summary>
		/// <param name="reader">The BinaryReader from which to read the packed data</param>
		protected override void UnpackClassifiedFields( System.IO.BinaryReader reader )
		{
			// Destination ID is read before link offset, matching Pack.
			try { DestinationID = reader.ReadUInt16(); }
			catch( Exception ) { throw new MessageUnpackException("DestinationID"); }

			try { LinkOffset = reader.ReadUInt16(); }
			catch( Exception ) { throw new MessageUnpackException("LinkOffset"); }
			// Whatever remains in the stream after the two fields is kept as unparsed bytes, so
			// this expects to be given only its own data.
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)reader.BaseStream.Length - (int)reader.BaseStream.Position));
		}

		/// <summary>
		/// Overrides the base Clone to return this subtype.
		/// </summary>
		public override object Clone()
		{ return CloneSpecific(); }
	}
}
