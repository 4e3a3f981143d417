using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// A class to describe a TELBEZO ONU Classif Clause Dst Ipv6 Pre.
    /// </summary>
    internal class TelbezoOnuClassifClauseDstIpv6PreDescriptor : StructureDescriptor<TelbezoOnuClassifClauseDstIpv6Pre>
    {
        /// <summary>
        /// Constructs a TelbezoOnuClassifClauseDstIpv6PreDescriptor
        /// Default Constructor.
        /// </summary>
        public TelbezoOnuClassifClauseDstIpv6PreDescriptor()
            : base("TelbezoOnuClassifClauseDstIpv6Pre", "Telbezo ONU Classif Clause Dst Ipv6 Pre", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
        {
        }

		/// <summary>
		/// Return enumerable collection of field descriptors.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Order matches the wire layout: Val, then Op.
			IFieldDescriptor[] fields = new IFieldDescriptor[2];

			// Val is the address with the prefix length carried in its least significant byte, per
			// the field's description text.
			fields[0] = new TelbezoOnuClassifClauseDstIpv6Pre_ValFieldDescriptor();
			fields[1] = new TelbezoOnuClassifClauseDstIpv6Pre_OpFieldDescriptor();

			return fields;
		}

    }

	/// <summary>
	/// A class to represent Val for Telbezo Onu Classif Clause Dst Ipv6 Pre.
	/// </summary>
	internal class TelbezoOnuClassifClauseDstIpv6Pre_ValFieldDescriptor :
	FieldDescriptor<Utilities.Ipv6Address, TelbezoOnuClassifClauseDstIpv6Pre>
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public TelbezoOnuClassifClauseDstIpv6Pre_ValFieldDescriptor()
			:base
			(
				"Val",
				"Val",
				"The value to match (the prefix length must be packed into the LSB)"
			)
		{
		}

		/// <summary>
		/// Returns a field value from within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <returns>Value.</returns>
		public override Utilities.Ipv6Address GetValue(TelbezoOnuClassifClauseDstIpv6Pre parent)
		{
			return parent.Val;
		}

		/// <summary>
		/// Sets a field value within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <param name="value">Value.</param>
		public override void SetValue(TelbezoOnuClassifClauseDstIpv6Pre parent, Utilities.Ipv6Address value)
		{
			parent.Val = value;
		}
	}

	/// <summary>
	/// A class to represent Op for Telbezo Onu Classif Clause Dst Ipv6 Pre.
	/// </summary>
	internal class TelbezoOnuClassifClauseDstIpv6Pre_OpFieldDescriptor :
	FieldDescriptor<Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDstIpv6Pre>
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public TelbezoOnuClassifClauseDstIpv6Pre_OpFieldDescriptor()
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
		public override Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDstIpv6Pre parent)
		{
			return parent.Op;
		}

		/// <summary>
		/// Sets a field value within the given structure.
		/// </summary>
		/// <param name="parent">Structure.</param>
		/// <param name="value">Value.</param>
		public override void SetValue(TelbezoOnuClassifClauseDstIpv6Pre parent, Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
