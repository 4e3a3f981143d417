/*
 * Represents a rule action fixed to the AndOutputField command that carries one polymorphic
 * operand-and-value structure. Pack appends the operand after the base fields, and
 * GetSpecificByteLength takes its size from the operand. UnpackClassifiedFields lets
 * OltRuleFieldOperandValue.StaticUnpack choose the concrete operand from the stream, then keeps
 * any leftover bytes in unparsedBytes. The descriptors expose the operand as the single field.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class OltRuleActionAndOutputField : OltRuleAction, IEquatable<OltRuleActionAndOutputField>
	{
		#region Private Variables
		OltRuleFieldOperandValue operandAndValue;
		#endregion Private Variables
		#region Constructors
		public OltRuleActionAndOutputField()
		{
			// The default is a Vlan0Tpid value, so the property is never null, and the setter
			// keeps it that way.
			operandAndValue = new OltRuleFieldOperandValueVlan0Tpid();

			Action = OltRuleCmd.AndOutputField;
		}

		public OltRuleActionAndOutputField(OltRuleFieldOperandValue operandAndValue)
			: this()
		{
			OperandAndValue = operandAndValue;
		}
		#endregion Constructors
		#region Properties
		public OltRuleFieldOperandValue OperandAndValue
		{
			get { return operandAndValue; }
			set
			{
				if (ReferenceEquals(value, OperandAndValue))
					return;

				if (value == null)
					throw new ArgumentNullException();

				operandAndValue = value;

				OnPropertyChanged(new PropertyChangedEventArgs("OperandAndValue"));
			}
		}
		/// <summary>
		/// Any command other than AndOutputField throws.
		/// </summary>
		public override OltRuleCmd Action
		{
			get { return base.Action; }
			set
			{
				if (value != OltRuleCmd.AndOutputField)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from AndOutputField");
				base.Action = value;
			}
		}
		#endregion Properties
		#region Methods
		public bool Equals(OltRuleActionAndOutputField other)
		{
			if (other == null)
				return false;

			if(!base.Equals(other))
				return false;
			if(!OperandAndValue.Equals(other.OperandAndValue))
				return false;

			return true;
		}

		/// <summary>
		/// Returns false for null or for an action that is not this type or a subclass.
		/// </summary>
		public override bool Equals(OltRuleAction other)
		{
			return (other != null) && typeof(OltRuleActionAndOutputField).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionAndOutputField)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			OperandAndValue.Pack(writer);
		}

		public OltRuleActionAndOutputField CloneSpecific()
		{
			OltRuleActionAndOutputField copy = new OltRuleActionAndOutputField();

			// The operand is cloned, not shared.
			copy.OperandAndValue = (OltRuleFieldOperandValue)OperandAndValue.Clone();

			return copy;
		}

		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;

			byteLength += OperandAndValue.GetByteLength();

			return byteLength;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Assigned through the setter, so a non-null result goes through that setter's
				// reference check and event. A nested failure keeps its FailurePath under the
				// OperandAndValue name.
				OperandAndValue = OltRuleFieldOperandValue.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("OperandAndValue", e.FailurePath);
			}
			// Bytes after the operand are not rejected; they are kept in unparsedBytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion Methods
	}
	class OltRuleActionAndOutputFieldDescriptor : StructureDescriptor<OltRuleActionAndOutputField>
	{
		#region Constructors
		public OltRuleActionAndOutputFieldDescriptor()
			: base(
				"OltRuleActionAndOutputField",
				"OLT Rule Action And Output Field",
				"OLT rule action for 'AndOutputField'",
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
				new OltRuleActionAndOutputField_OperandAndValueFieldDescriptor(),
			};
		}
		#endregion Methods
	}
	class OltRuleActionAndOutputField_OperandAndValueFieldDescriptor : FieldDescriptor<OltRuleFieldOperandValue, OltRuleActionAndOutputField>
	{
		#region Constructors
		public OltRuleActionAndOutputField_OperandAndValueFieldDescriptor()
			: base(
				"OperandAndValue", // display name
				"Operand And Value", // name
				"The operand/field to affect with the rule, plus the value to apply")
		{

		}
		#endregion Constructors
		#region Methods
		public override OltRuleFieldOperandValue GetValue(OltRuleActionAndOutputField parent)
		{
			return parent.OperandAndValue;
		}
		/// <summary>
		/// Goes through the property, so a null value throws ArgumentNullException.
		/// </summary>
		public override void SetValue(OltRuleActionAndOutputField parent, OltRuleFieldOperandValue value)
		{
			parent.OperandAndValue = value;
		}
		#endregion Methods
	}
}
