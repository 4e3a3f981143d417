using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Telbezo ONU Classif Clause Sa
	/// TELBEZO ONU Classification
	/// 6 bytes
	/// </summary>
	internal class TelbezoOnuClassifClauseSaDescriptor : StructureDescriptor<TelbezoOnuClassifClauseSa>
	{
		/// <summary>
		/// No length field info is given, as the structure has a fixed size.
		/// </summary>
		public TelbezoOnuClassifClauseSaDescriptor() :
			base("TelbezoOnuClassifClauseSa", "Telbezo ONU Classif Clause Sa", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, (ILengthFieldInfo)null)
		{
		}

		/// <summary>Gets the fields and the properties for the packable this describes.</summary>
		/// <returns>A collection of field/properties</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Add all the field and property descriptors
			return new IFieldDescriptor[] { new TelbezoOnuClassifClauseSa_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseSa_OpFieldDescriptor()
                 };
		}

	}


	/// <summary>
	/// Descriptor for Val:
	/// The value to match
	/// </summary>
	internal class TelbezoOnuClassifClauseSa_ValFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuClassifClauseSa>
	{
		public TelbezoOnuClassifClauseSa_ValFieldDescriptor() :
			base("Val", "Val", "The value to match")
		{
		}

		public override MacAddress GetValue(TelbezoOnuClassifClauseSa parent)
		{
			return parent.Val;
		}

		public override void SetValue(TelbezoOnuClassifClauseSa parent, MacAddress value)
		{
			// Goes through the property, so a null value throws and unchanged values raise no
			// event.
			parent.Val = value;
		}
	}

	/// <summary>
	/// Descriptor for Op:
	/// The operation to perform if matched
	/// </summary>
	internal class TelbezoOnuClassifClauseSa_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSa>
	{
		public TelbezoOnuClassifClauseSa_OpFieldDescriptor() :
			base("Op", "Op", "The operation to perform if matched")
		{
		}

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSa parent)
		{
			return parent.Op;
		}

		public override void SetValue(TelbezoOnuClassifClauseSa parent, TelbezoOnuClassifOperator value)
		{
			// Goes through the property, so unchanged values raise no change event.
			parent.Op = value;
		}
	}
}
