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
	/// Vendor Extended OAM Beltara message structure, 
	/// command Vendor Extended OAM Beltara, has no children messages.
	/// </summary>
	/// <remarks>
	/// Beltara-specific data describing the OAM extended type used to get/set various.
	/// parameters from Beltara-series ONUs.
	/// </remarks>
	public class VendorExtendedOamBeltara : VendorExtendedOamBase, IEquatable<VendorExtendedOamBeltara>
	{
	
		#region Member Variables
		/// <summary>
		/// Value of <see cref="Value"/>.
		/// </summary>
		/// <remarks>
		/// Beltara-specific information describing what is being fetched or set.
		/// </remarks>
		private BeltaraVendorExtendedBase value ;
		#endregion
		#region Construction

		/// <summary>
		/// Instantiates a new Vendor Extended OAM Beltara instance.
		/// </summary>
		public VendorExtendedOamBeltara()
			:
			base()
		{

			// Value starts as the unknown placeholder so that Pack, Equals and length never see
			// null before real data is unpacked or assigned.
			value = new BeltaraVendorExtendedUnknown();
			// The OUI is written through base because this class's own Oui setter stores nothing
			// and only rejects other vendors.
			base.Oui = WellKnownOui.Tek;
			
		}

		/// <summary>
		/// Instantiates a new Vendor Extended OAM Beltara instance.
		/// </summary>
		/// <param name="value"> Beltara-specific information describing what is being fetched or set. </param>
		public VendorExtendedOamBeltara(BeltaraVendorExtendedBase value)
			: this()
		{
			// The public setter is used so that a null argument throws ArgumentNullException.
			Value = value;
		}


		#endregion
		#region Message Properties

		/// <summary>
		/// Gets or sets the value of the "Value"
		/// field.
		/// </summary>
		/// <remarks>
		/// Beltara-specific information describing what is being fetched or set.
		/// </remarks>
		[RemotePropertyName("Value")]
		[Description("Beltara-specific information describing what is being fetched or set.")]
		[Category("MessageField")]
		public BeltaraVendorExtendedBase Value
		{
			get { return value; }

			set
			{
				// If the value is the same as the current value, return.
				if ((object)value == (object)Value)
					return;

				// Validate that the value is not null.
				if ((object)value == null)
					throw new ArgumentNullException();

				// Set the new value.
				this.value = value;

				// Notify listeners that the value changed.
				OnPropertyChanged(new PropertyChangedEventArgs("Value"));
			}
		}
		#endregion

		#region Overrides
		
		/// <summary>
		/// Gets or sets the value of the "OUI"
		/// field.
		/// </summary>
		public override WellKnownOui Oui
		{
			get { return base.Oui; }

			set
			{
				// Validate that the classifier value is not changed.
				if (value != WellKnownOui.Tek)
					throw new MessageFrameworkOperationException(@"Classifier value cannot be changed from Beltara");

			}
		}
		#endregion

		#region IEquatable<VendorExtendedOamBeltara> Members

		/// <summary>
		/// Determines whether two specified instances of 
		/// <see cref="VendorExtendedOamBeltara"/> are equal.
		/// </summary>
		/// <remarks>
		/// The <see cref="VendorExtendedOamBeltara.Equals(VendorExtendedOamBeltara)"/>
		/// method is used to determine if a <see cref="VendorExtendedOamBeltara"/> object is equal to another <see cref="VendorExtendedOamBeltara"/> object.
		/// </remarks>
		public bool Equals(VendorExtendedOamBeltara other)
		{
			// If the other object is null, they don't match.
			if ((object)other == null)
				return false;

			// Verify based on base class' check.
			if (!base.Equals(other))
				return false;

			// Verify Value.
			if (!Value.Equals(other.Value))
				return false;
			

			return true;
		}
		#endregion


		#region Serialization

		/// <summary>
		/// Determines whether two specified instances of <see
		/// cref="VendorExtendedOamBase"/> are equal.
		/// </summary>
		/// <param name="other">
		/// The other object to be tested for equality.
		/// </param>
		/// <returns>
		/// true if other and this VendorExtendedOamBase object are equal;
		/// otherwise, false.
		/// </returns>
		/// <remarks>
		/// The <see
		/// cref="VendorExtendedOamBase.Equals(VendorExtendedOamBase)"/>
		/// method is used to determine if a <see
		/// cref="VendorExtendedOamBase"/> object is equal to another
		/// <see cref="VendorExtendedOamBase"/> object in any
		/// implementation that derives from it.
		/// </remarks>
		public override bool Equals(VendorExtendedOamBase other)
		{
			// The type check makes sure only Beltara variants go on to the typed comparison; any
			// other vendor subclass compares unequal.
			return other != null &&
			typeof(VendorExtendedOamBeltara).IsAssignableFrom(other.GetType()) &&
			Equals((VendorExtendedOamBeltara)other);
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
			
			// The Beltara payload comes after the base fields; UnpackClassifiedFields reads it
			// back in the same order.
			Value.Pack(writer);
		}

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// A new <see cref="VendorExtendedOamBeltara"/> 
		/// object containing an 
		/// equal (not same) value as this one.
		/// </returns>
		/// <remarks>
		/// Clone performs a deep-copy of the object, including any lists or
		/// other contained reference types.
		/// </remarks>
		public VendorExtendedOamBeltara CloneSpecific()
		{
			VendorExtendedOamBeltara ret = new VendorExtendedOamBeltara();
			// The cast holds because Clone on an BeltaraVendorExtendedBase subclass is expected to
			// return the same family.
			ret.Value = (BeltaraVendorExtendedBase)Value.Clone();
			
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
				
				// Length of Value.
				length += Value.GetByteLength();
				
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
			// StaticUnpack chooses and creates the concrete payload type. The failure path is
			// prefixed with "Value" so nested errors show the full field path.
			try { Value = BeltaraVendorExtendedBase.StaticUnpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Value", ex.FailurePath); }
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

	/// <summary>
	/// Describes the VendorExtendedOamBeltara class.
	/// </summary>
	sealed class VendorExtendedOamBeltaraDescriptor : StructureDescriptor<VendorExtendedOamBeltara>
	{
		/// <summary>
		/// Constructs a new instance of the
		/// VendorExtendedOamBeltaraDescriptor class.
		/// </summary>
		public VendorExtendedOamBeltaraDescriptor()
			: base(@"VendorExtendedOamBeltara", @"Vendor Extended OAM Beltara", @"Beltara-specific data describing the OAM extended type used to get/set various. parameters from Beltara-series ONUs.", Categories.Misc, null)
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
				new VendorExtendedOamBeltara_ValueFieldDescriptor(),
			}; 
		}
	}

	/// <summary>
	/// Represents a structure field.
	/// </summary>
	internal class VendorExtendedOamBeltara_ValueFieldDescriptor : FieldDescriptor<BeltaraVendorExtendedBase, VendorExtendedOamBeltara>
	{
		/// <summary>
		/// Constructs a new instance of the VendorExtendedOamBeltara_ValueField
		/// class.
		/// </summary>
		public VendorExtendedOamBeltara_ValueFieldDescriptor()
			: base(@"Value", @"Value", @"Beltara-specific information describing what is being fetched or set.")
		{
		}

		/// <summary>
		/// Gets the value of the field.
		/// </summary>
		public override BeltaraVendorExtendedBase GetValue(VendorExtendedOamBeltara parent) { return parent.Value; }

		/// <summary>
		/// Sets the value of the field.
		/// </summary>
		public override void SetValue(VendorExtendedOamBeltara parent, BeltaraVendorExtendedBase value) { parent.Value = value; }
	}
}
