using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// A class to describe a TELBEZO ONU Classif Clause Ip Flow Label.
    /// </summary>
    internal class TelbezoOnuClassifClauseIpFlowLabelDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpFlowLabel>
    {
        /// <summary>
        /// Constructs a TelbezoOnuClassifClauseIpFlowLabelDescriptor
        /// Default Constructor.
        /// </summary>
        public TelbezoOnuClassifClauseIpFlowLabelDescriptor()
            : base("TelbezoOnuClassifClauseIpFlowLabel", "Telbezo ONU Classif Clause Ip Flow Label", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
        {
        }

		/// <summary>
		/// Return enumerable collection of field descriptors.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Order matches the wire layout: Reserved, Val, Op.
			IFieldDescriptor[] fields = new IFieldDescriptor[3];

			fields[0] = new TelbezoOnuClassifClauseIpFlowLabel_ReservedFieldDescriptor();
			fields[1] = new TelbezoOnuClassifClauseIpFlowLabel_ValFieldDescriptor();
			fields[2] = new TelbezoOnuClassifClauseIpFlowLabel_OpFieldDescriptor();

			return fields;
		}

    }

	/// <summary>
	/// A class to represent Reserved for Telbezo Onu Classif Clause Ip Flow Label.
	/// </summary>
	internal class TelbezoOnuClassifClauseIpFlowLabel_ReservedFieldDescriptor :
	FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, TelbezoOnuClassifClauseIpFlowLabel>
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public TelbezoOnuClassifClauseIpFlowLabel_ReservedFieldDescriptor()
			:base
			(
				"Reserved",
				"Reserved",
				"Reserved bytes (set to 0)"
			)
		{
		}

		/// <summary>
		/// Gets the options that this field has.
		/// </summary>
		public override FieldOptions Options
		{
			get
			{
				// Marked Fixed because the list length cannot change from 12.
				return FieldOptions.Fixed;
			}
		}

		/// <summary>
		/// Gets the boundaries of the list contained by this field.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			// Min and max of 12 match the BoundedListValidation on the property.
			return new ListFieldInfo<byte>
			(
				12,
				12,
				null,
				null
			);
		}

		/// <summary>
		/// Returns a field value from within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <returns>Value.</returns>
		public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpFlowLabel parent)
		{
			return parent.Reserved;
		}

		/// <summary>
		/// Sets a field value within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <param name="value">Value.</param>
		public override void SetValue(TelbezoOnuClassifClauseIpFlowLabel parent, BoundedList<byte> value)
		{
			parent.Reserved = value;
		}
	}

	/// <summary>
	/// A class to represent Val for Telbezo Onu Classif Clause Ip Flow Label.
	/// </summary>
	internal class TelbezoOnuClassifClauseIpFlowLabel_ValFieldDescriptor :
	FieldDescriptor<System.UInt32, TelbezoOnuClassifClauseIpFlowLabel>
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public TelbezoOnuClassifClauseIpFlowLabel_ValFieldDescriptor()
			:base
			(
				"Val",
				"Val",
				"The value to match"
			)
		{
		}

		/// <summary>
		/// Returns a field value from within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <returns>Value.</returns>
		public override System.UInt32 GetValue(TelbezoOnuClassifClauseIpFlowLabel parent)
		{
			return parent.Val;
		}

		/// <summary>
		/// Sets a field value within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <param name="value">Value.</param>
		public override void SetValue(TelbezoOnuClassifClauseIpFlowLabel parent, System.UInt32 value)
		{
			parent.Val = value;
		}
	}

	/// <summary>
	/// A class to represent Op for Telbezo Onu Classif Clause Ip Flow Label.
	/// </summary>
	internal class TelbezoOnuClassifClauseIpFlowLabel_OpFieldDescriptor :
	FieldDescriptor<Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpFlowLabel>
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public TelbezoOnuClassifClauseIpFlowLabel_OpFieldDescriptor()
			:base
			(
				"Op",
				"Op",
				"The operation to perform if matched"
			)
		{
		}

		/// <summary>
		/// Returns a field value from within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <returns>Value.</returns>
		public override Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpFlowLabel parent)
		{
			return parent.Op;
		}

		/// <summary>
		/// Sets a field value within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <param name="value">Value.</param>
		public override void SetValue(TelbezoOnuClassifClauseIpFlowLabel parent, Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
