using System;
using System.IO;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam.Structures;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Beltara Logical Link Object Context message structure, 
	/// command Beltara Logical Link Object Context, has no children messages.
	/// </summary>
	/// <remarks>
	/// Describes context for logical link level objects.
	/// </remarks>
	public class BeltaraObjectContextLogicalLink : BeltaraObjectContextBase, IEquatable<BeltaraObjectContextLogicalLink>
	{
	
		#region Member Variables
		/// <summary>
		/// Value of <see cref="LinkNumber"/>.
		/// </summary>
		/// <remarks>
		/// Logical ONU link index (universal for all ONU logical links).
		/// </remarks>
		private byte linkNumber ;
		#endregion
		#region Construction

		/// <summary>
		/// Instantiates a new Beltara Logical Link Object Context instance.
		/// </summary>
		public BeltaraObjectContextLogicalLink()
			:
			base()
		{

			// The ObjectType is set through base because this class's override stores nothing and
			// only rejects other types.
			linkNumber = 0;
			base.ObjectType = BeltaraObjectType.LogicalLink;
		}

		/// <summary>
		/// Instantiates a new Beltara Logical Link Object Context instance.
		/// </summary>
		/// <param name="linkNumber"> Logical ONU link index (universal for all ONU logical links). </param>
		public BeltaraObjectContextLogicalLink(byte linkNumber)
			: this()
		{
			LinkNumber = linkNumber;
		}


		#endregion
		#region Message Properties

		/// <summary>
		/// Gets or sets the value of the "Link Number"
		/// field.
		/// </summary>
		/// <remarks>
		/// Logical ONU link index (universal for all ONU logical links).
		/// </remarks>
		[RemotePropertyName("Link Number")]
		[Description("Logical ONU link index (universal for all ONU logical links).")]
		[Category("MessageField")]
		public byte LinkNumber
		{
			get { return linkNumber; }
			set
			{
				// If the value is the same as the current value, return.
				if (value == LinkNumber)
					return;

				// Set the new value.
				linkNumber = value;

				// Notify listeners that the value changed.
				OnPropertyChanged(new PropertyChangedEventArgs("LinkNumber"));

			}
		}
		/// <summary>
		/// Determines whether field LinkNumber
		/// has a specified value.
		/// </summary>
		[Browsable( false )]
		public bool HasLinkNumber
		{
			// The link number byte exists only when lengthCache is below 128; Pack, length and
			// Unpack all branch on this same test.
			get{return lengthCache < 128;}
		}
		#endregion

		#region Overrides
		
		/// <summary>
		/// Gets or sets the value of the "ObjectType"
		/// field.
		/// </summary>
		public override BeltaraObjectType ObjectType
		{
			get { return base.ObjectType; }

			set
			{
				// Validate that the classifier value is not changed.
				if (value != BeltaraObjectType.LogicalLink)
					throw new MessageFrameworkOperationException(@"Classifier value cannot be changed from LogicalLink");

			}
		}
		#endregion

		#region IEquatable<BeltaraObjectContextLogicalLink> Members

		/// <summary>
		/// Determines whether two specified instances of 
		/// <see cref="BeltaraObjectContextLogicalLink"/> are equal.
		/// </summary>
		/// <remarks>
		/// The <see cref="BeltaraObjectContextLogicalLink.Equals(BeltaraObjectContextLogicalLink)"/>
		/// method is used to determine if a <see cref="BeltaraObjectContextLogicalLink"/> object is equal to another <see cref="BeltaraObjectContextLogicalLink"/> object.
		/// </remarks>
		public bool Equals(BeltaraObjectContextLogicalLink other)
		{
			// If the other object is null, they don't match.
			if ((object)other == null)
				return false;

			// Verify based on base class' check.
			if (!base.Equals(other))
				return false;

			// Verify LinkNumber.
			if (!LinkNumber.Equals(other.LinkNumber))
				return false;
			
			// Verify HasLinkNumber.
			if (HasLinkNumber != other.HasLinkNumber)
				return false;
			

			return true;
		}
		#endregion


		#region Serialization

		/// <summary>
		/// Determines whether two specified instances of <see
		/// cref="BeltaraObjectContextBase"/> are equal.
		/// </summary>
		/// <param name="other">
		/// The other object to be tested for equality.
		/// </param>
		/// <returns>
		/// true if other and this BeltaraObjectContextBase object are equal;
		/// otherwise, false.
		/// </returns>
		/// <remarks>
		/// The <see
		/// cref="BeltaraObjectContextBase.Equals(BeltaraObjectContextBase)"/>
		/// method is used to determine if a <see
		/// cref="BeltaraObjectContextBase"/> object is equal to another
		/// <see cref="BeltaraObjectContextBase"/> object in any
		/// implementation that derives from it.
		/// </remarks>
		public override bool Equals(BeltaraObjectContextBase other)
		{
			return other != null &&
			typeof(BeltaraObjectContextLogicalLink).IsAssignableFrom(other.GetType()) &&
			Equals((BeltaraObjectContextLogicalLink)other);
		}
		
		/// <summary>
		/// Writes the binary representation of this class to the binary writer.
		/// </summary>
		/// <param name="writer">
		/// The binary writer class that is used to write the current object to
		/// the wire.
		/// </param>
		/// <remarks>
		/// Writes the binary representation of this class to the specified
		/// output stream using the specified output type of binary writer.
		/// </remarks>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there was an error during the <see
		/// cref="System.IO.BinaryWriter.Write(bool)"/>
		/// operation to the writer.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			// Pack the base's fields.
			base.Pack(writer);
			
			// When HasLinkNumber is false, no byte is written, and GetSpecificByteLength counts 0
			// for it.
			if(HasLinkNumber) writer.Write(LinkNumber);
		}

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// A new <see cref="BeltaraObjectContextLogicalLink"/> 
		/// object containing an 
		/// equal (not same) value as this one.
		/// </returns>
		/// <remarks>
		/// Clone performs a deep-copy of the object, including any lists or
		/// other contained reference types.
		/// </remarks>
		public BeltaraObjectContextLogicalLink CloneSpecific()
		{
			BeltaraObjectContextLogicalLink ret = new BeltaraObjectContextLogicalLink();
			// LinkNumber, lengthCache and unparsedBytes are copied, so HasLinkNumber matches the source.
			ret.LinkNumber = LinkNumber;
			ret.lengthCache = lengthCache;
			ret.unparsedBytes = unparsedBytes;
			
			return ret;
		}

		#endregion

		#region Other

		/// <summary>
		/// Gets the specific byte length of this object.
		/// </summary>
		/// <returns>
		/// Byte length of this object.
		/// </returns>
		protected override int GetSpecificByteLength()
		{
			unchecked
			{
				int length = 0;
				
				// Length of LinkNumber.
				if(HasLinkNumber) length += 1;
				
				return length;
			}
		}
		/// <summary>
		/// Reads a binary representation of unclassified fields of this class from the binary reader.
		/// </summary>
		/// <param name="reader">
		/// The binary reader class that is used to read the current object from
		/// the wire.
		/// </param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// Thrown if there if an end of file/stream encountered during
		/// deserialization.
		/// </exception>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there was an error during the <see
		/// cref="System.IO.BinaryReader.Read()"/>
		/// operation does not find supported data.
		/// </exception>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// A missing optional byte is simply not read; LinkNumber then keeps its default of
				// 0.
				if(HasLinkNumber) LinkNumber = reader.ReadByte();
			}
			catch(Exception) { throw new MessageUnpackException("LinkNumber"); }
			// Every byte left up to the end of the stream is kept as unparsed; this requires a
			// seekable stream, since it reads Length and Position.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// An <see cref="Object"/> that is a value equivelent (not same) to this object.
		/// </returns>
		public override object Clone()
		{
			return (object)CloneSpecific();
		}
		#endregion

	}
}
