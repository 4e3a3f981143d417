/*
 * Represents an operand-and-value entry whose operand is fixed to Vlan0Vid and that carries one
 * 16-bit VID. Pack writes the base fields and then the VID, GetSpecificByteLength adds its 2
 * bytes, and UnpackClassifiedFields reads it back. The descriptor classes expose the VID as the
 * structure's only field.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class OltRuleFieldOperandValueVlan0Vid : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan0Vid>
	{
		#region Private Variables
		ushort vid;
		#endregion Private Variables
		#region Constructors
		public OltRuleFieldOperandValueVlan0Vid()
		{
			vid = 0;

			// Assigned through the override, which accepts only Vlan0Vid.
			Operand = OltRuleFieldOperand.Vlan0Vid;
		}

		public OltRuleFieldOperandValueVlan0Vid(ushort vid)
			: this()
		{
			Vid = vid;
		}
		#endregion Constructors
		#region Properties
		public ushort Vid
		{
			get { return vid; }
			set
			{
				if (value == Vid)
					return;

				vid = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
			}
		}

		/// <summary>
		/// The setter rejects other operand types and stores Vlan0Vid in the base, so the operand
		/// stays Vlan0Vid for the life of the object.
		/// </summary>
		public override OltRuleFieldOperand Operand
		{
			get { return base.Operand; }
			set
			{
				if (value != OltRuleFieldOperand.Vlan0Vid)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan0Vid");
				base.Operand = value;
			}
		}
		#endregion Properties
		#region Methods
		public bool Equals(OltRuleFieldOperandValueVlan0Vid other)
		{
			if (other == null)
				return false;

			// True only when the base state and Vid both match; otherwise the nested ifs fall
			// through to false.
			if(base.Equals(other))
				if (Vid.Equals(other.Vid))
				return true;

			return false;
		}

		public override bool Equals(OltRuleFieldOperandValue other)
		{
			// Returns false for null or for an operand value of another type, without attempting
			// the cast.
			return (other != null) && typeof(OltRuleFieldOperandValueVlan0Vid).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan0Vid)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// BinaryWriter writes a ushort as two little-endian bytes.
			writer.Write(Vid);
		}

		public OltRuleFieldOperandValueVlan0Vid CloneSpecific()
		{
			OltRuleFieldOperandValueVlan0Vid copy = new OltRuleFieldOperandValueVlan0Vid();

			copy.Vid = Vid;

			return copy;
		}

		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;

			// Always 2, matching the single ushort that Pack writes after the base fields.
			byteLength += 2;

			return byteLength;
		}

		/// <summary>
		/// Reads exactly two bytes and leaves any further bytes in the stream, unlike the rule
		/// actions, which keep the rest. A stream that is too short becomes a
		/// MessageUnpackException naming Vid.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				Vid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Vid");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion Methods
	}

	/// <summary>
	/// Lists the VID as the only field, under the Classification category, with no length-field
	/// info.
	/// </summary>
	class OltRuleFieldOperandValueVlan0VidDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan0Vid>
	{
		#region Constructors
		public OltRuleFieldOperandValueVlan0VidDescriptor()
			: base(
				"OltRuleFieldOperandValueVlan0Vid",
				"OLT Rule Field Operand Value Vlan0 Vid",
				"A value to operate on the 'Vlan0Vid' operand type",
				Categories.Classification,
				(ILengthFieldInfo)null)
		{

		}
		#endregion Constructors
		#region Methods
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OltRuleFieldOperandValueVlan0Vid_VidFieldDescriptor(),
			};
		}
		#endregion Methods
	}

	class OltRuleFieldOperandValueVlan0Vid_VidFieldDescriptor : FieldDescriptor<ushort, OltRuleFieldOperandValueVlan0Vid>
	{
		#region Constructors
		public OltRuleFieldOperandValueVlan0Vid_VidFieldDescriptor()
			: base(
				"Vid", // display name
				"Vid", // name
				"The value to modify the VID field with")
		{

		}
		#endregion Constructors
		#region Methods
		public override ushort GetValue(OltRuleFieldOperandValueVlan0Vid parent)
		{
			return parent.Vid;
		}
		public override void SetValue(OltRuleFieldOperandValueVlan0Vid parent, ushort value)
		{
			parent.Vid = value;
		}
		#endregion Methods
	}
}
