using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Telbezo ONU Classif Clause Ip Prec
	/// TELBEZO ONU Classification
	/// 6 bytes
	/// </summary>
	internal class TelbezoOnuClassifClauseIpPrecDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpPrec>
	{
		public TelbezoOnuClassifClauseIpPrecDescriptor() :
			base("TelbezoOnuClassifClauseIpPrec", "Telbezo ONU Classif Clause Ip Prec", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, (ILengthFieldInfo)null)
		{
		}

		/// <summary>Gets the fields and the properties for the packable this describes.</summary>
		/// <returns>A collection of field/properties</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Add all the field and property descriptors
			return new IFieldDescriptor[] { new TelbezoOnuClassifClauseIpPrec_ReservedFieldDescriptor(),
                new TelbezoOnuClassifClauseIpPrec_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseIpPrec_OpFieldDescriptor()
                 };
		}

	}


	/// <summary>
	/// Descriptor for Reserved:
	/// Reserved bytes (set to 0)
	/// </summary>
	internal class TelbezoOnuClassifClauseIpPrec_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseIpPrec>
	{
		public TelbezoOnuClassifClauseIpPrec_ReservedFieldDescriptor() :
			base("Reserved", "Reserved", "Reserved bytes (set to 0)")
		{
		}

        /// <summary>
        /// Marked custom so the list is edited with its own handling rather than as a plain value.
        /// </summary>
        public override FieldOptions Options { get { return FieldOptions.Custom; } }
        /// <summary>
        /// Bounds of 5 and 5 must match those set in the structure's constructor, or the setter
        /// will reject lists built from this info.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(5, 5, null, null); }

		public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseIpPrec parent)
		{
			return parent.Reserved;
		}

		public override void SetValue(TelbezoOnuClassifClauseIpPrec parent, BoundedList<byte> value)
		{
			// The setter throws if the list's bounds differ from the current 5-and-5.
			parent.Reserved = value;
		}
	}

	/// <summary>
	/// Descriptor for Val:
	/// The value to match
	/// </summary>
	internal class TelbezoOnuClassifClauseIpPrec_ValFieldDescriptor : FieldDescriptor<byte, TelbezoOnuClassifClauseIpPrec>
	{
		public TelbezoOnuClassifClauseIpPrec_ValFieldDescriptor() :
			base("Val", "Val", "The value to match")
		{
		}

		public override byte GetValue(TelbezoOnuClassifClauseIpPrec parent)
		{
			return parent.Val;
		}

		public override void SetValue(TelbezoOnuClassifClauseIpPrec parent, byte value)
		{
			// Any byte is accepted; no range check is applied to the precedence value.
			parent.Val = value;
		}
	}

	/// <summary>
	/// Descriptor for Op:
	/// The operation to perform if matched
	/// </summary>
	internal class TelbezoOnuClassifClauseIpPrec_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpPrec>
	{
		public TelbezoOnuClassifClauseIpPrec_OpFieldDescriptor() :
			base("Op", "Op", "The operation to perform if matched")
		{
		}

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpPrec parent)
		{
			return parent.Op;
		}

		public override void SetValue(TelbezoOnuClassifClauseIpPrec parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
