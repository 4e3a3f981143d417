using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Telbezo ONU Classif Clause Dst Ipv6
	/// TELBEZO ONU Classification
	/// 16 bytes
	/// </summary>
	internal class TelbezoOnuClassifClauseDstIpv6Descriptor : StructureDescriptor<TelbezoOnuClassifClauseDstIpv6>
	{
		/// <summary>
		/// Fixed-size structure, so no length field info is passed.
		/// </summary>
		public TelbezoOnuClassifClauseDstIpv6Descriptor() :
			base("TelbezoOnuClassifClauseDstIpv6", "Telbezo ONU Classif Clause Dst Ipv6", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, (ILengthFieldInfo)null)
		{
		}

		/// <summary>Gets the fields and the properties for the packable this describes.</summary>
		/// <returns>A collection of field/properties</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Add all the field and property descriptors
			return new IFieldDescriptor[] { new TelbezoOnuClassifClauseDstIpv6_ValFieldDescriptor(),
                new TelbezoOnuClassifClauseDstIpv6_OpFieldDescriptor()
                 };
		}

	}


	/// <summary>
	/// Descriptor for Val:
	/// The value to match
	/// </summary>
	internal class TelbezoOnuClassifClauseDstIpv6_ValFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoOnuClassifClauseDstIpv6>
	{
		public TelbezoOnuClassifClauseDstIpv6_ValFieldDescriptor() :
			base("Val", "Val", "The value to match")
		{
		}

		public override Ipv6Address GetValue(TelbezoOnuClassifClauseDstIpv6 parent)
		{
			return parent.Val;
		}

		public override void SetValue(TelbezoOnuClassifClauseDstIpv6 parent, Ipv6Address value)
		{
			// Goes through the property, so a null address throws.
			parent.Val = value;
		}
	}

	/// <summary>
	/// Descriptor for Op:
	/// The operation to perform if matched
	/// </summary>
	internal class TelbezoOnuClassifClauseDstIpv6_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDstIpv6>
	{
		public TelbezoOnuClassifClauseDstIpv6_OpFieldDescriptor() :
			base("Op", "Op", "The operation to perform if matched")
		{
		}

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDstIpv6 parent)
		{
			return parent.Op;
		}

		public override void SetValue(TelbezoOnuClassifClauseDstIpv6 parent, TelbezoOnuClassifOperator value)
		{
			// Unchanged values raise no change event.
			parent.Op = value;
		}
	}
}
