/*
 * Describes DhcpV6RelayAgentInsertionEntry to the message framework as a Layer3 structure whose
 * three fields are listed in the same order as its wire layout. Each field descriptor reads, and
 * where allowed writes, one property of an entry. The count field is read-only because the entry
 * computes it from the byte list. The byte list's list info points at that count descriptor, which
 * ties the two fields together.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class DhcpV6RelayAgentInsertionEntryDescriptor : StructureDescriptor<DhcpV6RelayAgentInsertionEntry>
	{
		public DhcpV6RelayAgentInsertionEntryDescriptor()
			: base(
				"DhcpV6RelayAgentInsertionEntry", 
				"Dhcp V6 Relay Agent Insertion Entry", 
				"A single DHCP relay agent option insertion entry",
				Categories.Layer3,
				null
			)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order matches Pack: option code, then byte count, then the bytes.
			return new IFieldDescriptor[]{
				new DhcpV6RelayAgentInsertionEntry_OptionCodeFieldDescriptor(), 
                new DhcpV6RelayAgentInsertionEntry_OptionDataCountFieldDescriptor(), 
                new DhcpV6RelayAgentInsertionEntry_OptionDataFieldDescriptor(), 
			};
		}
	}
	
	internal class DhcpV6RelayAgentInsertionEntry_OptionCodeFieldDescriptor : FieldDescriptor<UInt16, DhcpV6RelayAgentInsertionEntry>
	{
		public DhcpV6RelayAgentInsertionEntry_OptionCodeFieldDescriptor() : base("OptionCode", "Option Code", "DHCP option code") {}
		public override UInt16 GetValue(DhcpV6RelayAgentInsertionEntry parent) { return parent.OptionCode; }
		public override void SetValue(DhcpV6RelayAgentInsertionEntry parent, UInt16 value) { parent.OptionCode = value; }
	}

	internal class DhcpV6RelayAgentInsertionEntry_OptionDataCountFieldDescriptor : FieldDescriptor<UInt16, DhcpV6RelayAgentInsertionEntry>
	{
		public DhcpV6RelayAgentInsertionEntry_OptionDataCountFieldDescriptor() : base("OptionDataCount", "Option Data Count", "Number of elements in Option Data") {}
		/// <summary>
		/// OptionDataCount has no setter on the entry, so this descriptor reports it as not
		/// settable and overrides only GetValue.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
		public override UInt16 GetValue(DhcpV6RelayAgentInsertionEntry parent) { return parent.OptionDataCount; }
	}

	internal class DhcpV6RelayAgentInsertionEntry_OptionDataFieldDescriptor : FieldDescriptor<BoundedList<byte>, DhcpV6RelayAgentInsertionEntry>
	{
		public DhcpV6RelayAgentInsertionEntry_OptionDataFieldDescriptor() : base("OptionData", "Option Data", "DHCP option data (aribtrary byte string)") {}
		public override IListFieldInfo GetListInfo()
		{
			// The third argument links the byte list to its count field descriptor, and the first
			// two are left null.
			return new ListFieldInfo<byte>(null, null, new DhcpV6RelayAgentInsertionEntry_OptionDataCountFieldDescriptor());
		}
		public override BoundedList<byte> GetValue(DhcpV6RelayAgentInsertionEntry parent) { return parent.OptionData; }
		public override void SetValue(DhcpV6RelayAgentInsertionEntry parent, BoundedList<byte> value) { parent.OptionData = value; }
	}
}
