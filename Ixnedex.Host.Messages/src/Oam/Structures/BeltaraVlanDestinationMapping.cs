using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	
	/// <summary>
	/// Beltara VLAN Destination Mapping message structure, 
	/// command Beltara VLAN Destination Mapping, has no children messages.
	/// </summary>
	/// <remarks>
	/// Describes LLID tagging for a specific downstream VLAN table entry.
	/// </remarks>
	public class BeltaraVlanDestinationMapping : PackableNotifyBase, ICustomType, IEquatable<BeltaraVlanDestinationMapping>
	{
	
		#region Member Variables
		/// <summary>
		/// Value of <see cref="VlanTag"/>.
		/// </summary>
		/// <remarks>
		/// VLAN tag for LLID tagging.
		/// </remarks>
		private VlanTag vlanTag ;
		/// <summary>
		/// Value of <see cref="LinkIndex"/>.
		/// </summary>
		/// <remarks>
		/// Logical link the packet should be transmitted on.
		/// </remarks>
		private byte linkIndex ;
		/// <summary>
		/// Value of <see cref="QueueIndex"/>.
		/// </summary>
		/// <remarks>
		/// Queue set index within that logical link the packet should be transmitted.
		/// on.
		/// </remarks>
		private byte queueIndex ;
		#endregion
		#region Construction

		/// <summary>
		/// Instantiates a new Beltara VLAN Destination Mapping instance.
		/// </summary>
		public BeltaraVlanDestinationMapping()
			:
			base()
		{

			// A non-null default tag lets Pack and Clone run on a fresh instance; the setter then
			// keeps it from becoming null.
			vlanTag = new VlanTag();
			linkIndex = 0;
			queueIndex = 0;
		}

		/// <summary>
		/// Instantiates a new Beltara VLAN Destination Mapping instance.
		/// </summary>
		/// <param name="vlanTag"> VLAN tag for LLID tagging. </param>
		/// <param name="linkIndex"> Logical link the packet should be transmitted on. </param>
		/// <param name="queueIndex"> Queue set index within that logical link the packet should be transmitted. on. </param>
		public BeltaraVlanDestinationMapping(VlanTag vlanTag, byte linkIndex, byte queueIndex)
			: this()
		{
			// Going through the setters means a null tag throws and each assigned field raises its
			// change notification.
			VlanTag = vlanTag;
			LinkIndex = linkIndex;
			QueueIndex = queueIndex;
		}


		#endregion
		#region Message Properties

		/// <summary>
		/// Gets or sets the value of the "VLAN Tag"
		/// field.
		/// </summary>
		/// <remarks>
		/// VLAN tag for LLID tagging.
		/// </remarks>
		[RemotePropertyName("VLAN Tag")]
		[Description("VLAN tag for LLID tagging.")]
		[Category("MessageField")]
		public VlanTag VlanTag
		{
			get { return vlanTag; }

			set
			{
				// If the value is the same as the current value, return.
				if (value == VlanTag)
					return;

				// Validate that the value is not null.
				if (value == null)
					throw new ArgumentNullException();

				// Set the new value.
				vlanTag = value;

				// Notify listeners that the value changed.
				OnPropertyChanged(new PropertyChangedEventArgs("VlanTag"));
			}
		}
		/// <summary>
		/// Gets or sets the value of the "Link Index"
		/// field.
		/// </summary>
		/// <remarks>
		/// Logical link the packet should be transmitted on.
		/// </remarks>
		[RemotePropertyName("Link Index")]
		[Description("Logical link the packet should be transmitted on.")]
		[Category("MessageField")]
		public byte LinkIndex
		{
			get { return linkIndex; }
			set
			{
				// If the value is the same as the current value, return.
				if (value == LinkIndex)
					return;

				// Set the new value.
				linkIndex = value;

				// Notify listeners that the value changed.
				OnPropertyChanged(new PropertyChangedEventArgs("LinkIndex"));

			}
		}
		/// <summary>
		/// Gets or sets the value of the "Queue Index"
		/// field.
		/// </summary>
		/// <remarks>
		/// Queue set index within that logical link the packet should be transmitted.
		/// on.
		/// </remarks>
		[RemotePropertyName("Queue Index")]
		[Description("Queue set index within that logical link the packet should be transmitted. on.")]
		[Category("MessageField")]
		public byte QueueIndex
		{
			get { return queueIndex; }
			set
			{
				// If the value is the same as the current value, return.
				if (value == QueueIndex)
					return;

				// Set the new value.
				queueIndex = value;

				// Notify listeners that the value changed.
				OnPropertyChanged(new PropertyChangedEventArgs("QueueIndex"));

			}
		}
		#endregion

		#region IEquatable<BeltaraVlanDestinationMapping> Members

		/// <summary>
		/// Determines whether two specified instances of 
		/// <see cref="BeltaraVlanDestinationMapping"/> are equal.
		/// </summary>
		/// <remarks>
		/// The <see cref="BeltaraVlanDestinationMapping.Equals(BeltaraVlanDestinationMapping)"/>
		/// method is used to determine if a <see cref="BeltaraVlanDestinationMapping"/> object is equal to another <see cref="BeltaraVlanDestinationMapping"/> object.
		/// </remarks>
		public bool Equals(BeltaraVlanDestinationMapping other)
		{
			// If the other object is null, they don't match.
			if ((object)other == null)
				return false;

			// Verify VlanTag.
			if (!VlanTag.Equals(other.VlanTag))
				return false;
			// Verify LinkIndex.
			if (!LinkIndex.Equals(other.LinkIndex))
				return false;
			// Verify QueueIndex.
			if (!QueueIndex.Equals(other.QueueIndex))
				return false;
			

			return true;
		}
		#endregion


		#region Serialization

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
			// The wire order is tag, link, queue; Unpack and the descriptor field list must follow
			// the same sequence.
			VlanTag.Pack(writer);
			writer.Write(LinkIndex);
			writer.Write(QueueIndex);
		}

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// A new <see cref="BeltaraVlanDestinationMapping"/> 
		/// object containing an 
		/// equal (not same) value as this one.
		/// </returns>
		/// <remarks>
		/// Clone performs a deep-copy of the object, including any lists or
		/// other contained reference types.
		/// </remarks>
		public BeltaraVlanDestinationMapping Clone()
		{
			BeltaraVlanDestinationMapping ret = new BeltaraVlanDestinationMapping();
			// The tag is deep-copied because VlanTag is a reference type; the two byte fields copy
			// by value.
			ret.VlanTag = VlanTag.Clone();
			ret.LinkIndex = LinkIndex;
			ret.QueueIndex = QueueIndex;
			
			return ret;
		}

		#endregion

		#region Other

		/// <summary>
		/// Gets the byte length of this object.
		/// </summary>
		/// <returns>
		/// Byte length of the structure.
		/// </returns>
		public int GetByteLength()
		{
			unchecked
			{
				// A fixed 4 bytes: 2 for the VLAN tag, then 1 for the link index and 1 for the
				// queue index.
				int length = 0;
				
				// Length of VlanTag.
				length += 2;
				
				// Length of LinkIndex.
				length += 1;
				
				// Length of QueueIndex.
				length += 1;
				
				return length;
			}
		}
		
		
		
		/// <summary>
		/// Reads a binary representation of this class from the binary reader.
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
		public override void Unpack(BinaryReader reader)
		{
			// Each field has its own try block, so the exception names the first field that could
			// not be read; the tag is read in place.
			try { VlanTag.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("VlanTag"); }
			
			try { LinkIndex = reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("LinkIndex"); }
			
			try { QueueIndex = reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("QueueIndex"); }
			
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// An <see cref="Object"/> that is a value equivelent (not same) 
		/// to this object.
		/// </returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	/// <summary>
	/// Describes the BeltaraVlanDestinationMapping class.
	/// </summary>
	sealed class BeltaraVlanDestinationMappingDescriptor : StructureDescriptor<BeltaraVlanDestinationMapping>
	{
		/// <summary>
		/// Constructs a new instance of the
		/// BeltaraVlanDestinationMappingDescriptor class.
		/// </summary>
		public BeltaraVlanDestinationMappingDescriptor()
			: base(@"BeltaraVlanDestinationMapping", @"Beltara VLAN Destination Mapping", @"Describes LLID tagging for a specific downstream VLAN table entry.", Categories.Misc, null)
		{
		}


		/// <summary>
		/// Returns all fields and ID fields of the structure, as they would be returned
		/// in the byte stream.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{ 
				new BeltaraVlanDestinationMapping_VlanTagFieldDescriptor(),
				new BeltaraVlanDestinationMapping_LinkIndexFieldDescriptor(),
				new BeltaraVlanDestinationMapping_QueueIndexFieldDescriptor(),
			}; 
		}
	}

	/// <summary>
	/// Represents a structure field.
	/// </summary>
	internal class BeltaraVlanDestinationMapping_VlanTagFieldDescriptor : FieldDescriptor<VlanTag, BeltaraVlanDestinationMapping>
	{
		/// <summary>
		/// Constructs a new instance of the BeltaraVlanDestinationMapping_VlanTagField
		/// class.
		/// </summary>
		public BeltaraVlanDestinationMapping_VlanTagFieldDescriptor()
			: base(@"VlanTag", @"VLAN Tag", @"VLAN tag for LLID tagging.")
		{
		}

		/// <summary>
		/// Gets the value of the field.
		/// </summary>
		public override VlanTag GetValue(BeltaraVlanDestinationMapping parent) { return parent.VlanTag; }

		/// <summary>
		/// Sets the value of the field.
		/// </summary>
		public override void SetValue(BeltaraVlanDestinationMapping parent, VlanTag value) { parent.VlanTag = value; }
	}

	/// <summary>
	/// Represents a structure field.
	/// </summary>
	internal class BeltaraVlanDestinationMapping_LinkIndexFieldDescriptor : FieldDescriptor<byte, BeltaraVlanDestinationMapping>
	{
		/// <summary>
		/// Constructs a new instance of the BeltaraVlanDestinationMapping_LinkIndexField
		/// class.
		/// </summary>
		public BeltaraVlanDestinationMapping_LinkIndexFieldDescriptor()
			: base(@"LinkIndex", @"Link Index", @"Logical link the packet should be transmitted on.")
		{
		}

		/// <summary>
		/// Gets the value of the field.
		/// </summary>
		public override byte GetValue(BeltaraVlanDestinationMapping parent) { return parent.LinkIndex; }

		/// <summary>
		/// Sets the value of the field.
		/// </summary>
		public override void SetValue(BeltaraVlanDestinationMapping parent, byte value) { parent.LinkIndex = value; }
	}

	/// <summary>
	/// Represents a structure field.
	/// </summary>
	internal class BeltaraVlanDestinationMapping_QueueIndexFieldDescriptor : FieldDescriptor<byte, BeltaraVlanDestinationMapping>
	{
		/// <summary>
		/// Constructs a new instance of the BeltaraVlanDestinationMapping_QueueIndexField
		/// class.
		/// </summary>
		public BeltaraVlanDestinationMapping_QueueIndexFieldDescriptor()
			: base(@"QueueIndex", @"Queue Index", @"Queue set index within that logical link the packet should be transmitted. on.")
		{
		}

		/// <summary>
		/// Gets the value of the field.
		/// </summary>
		public override byte GetValue(BeltaraVlanDestinationMapping parent) { return parent.QueueIndex; }

		/// <summary>
		/// Sets the value of the field.
		/// </summary>
		public override void SetValue(BeltaraVlanDestinationMapping parent, byte value) { parent.QueueIndex = value; }
	}
}
