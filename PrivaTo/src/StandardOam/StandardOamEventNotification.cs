/*
 * Describes the event notification frame: after the header come a sequence number and then link
 * event TLVs read until the end of the data. Each TLV's opcode picks its class. Vendor events read
 * a length, an OUI and their value, while End and unmatched opcodes keep their remaining bytes as
 * raw data.
 */
using System;
using AutoPacker;
using Utilities;

namespace StandardOam
{
	//event notification
	[OamOpCodeClassifier(OamOpCode.EventNotification)]
	public class OamLinkEventTlv : OamFrameHeader
	{
		[MessageField]
		public ushort seqNum;

		[MessageField, FieldCountUntilEnd]
		public OamOneLinkEventTlvBase[] tlvs = new OamOneLinkEventTlvBase[0];
	}

	public class OamOneLinkEventTlvBase : AutoPackable, IUsesClassifier
	{
		[MessageField]
		[ClassifiedBy(typeof(OamLinkEventTlvClassifierAttribute))]
		public OamLinkEventOpcodes opCode;
	}

	[OamLinkEventTlvClassifier]
	public class OamOneLinkEventTlvDefault : OamOneLinkEventTlvBase
	{
		[MessageField, FieldCountUntilEnd]
		public byte[] val = new byte[0];
	}

	[OamLinkEventTlvClassifier(OamLinkEventOpcodes.VendorEvent)]
	public class OamOneLinkEventTlvVendor : OamOneLinkEventTlvBase
	{
		/// <summary>
		/// Marked with -2, rather than the 0 used by the Telbezo and Beltara length fields.
		/// </summary>
		[MessageField, FieldIsTlvLength(-2)]
		public byte length;
		[MessageField]
		public Oui oui;
		[MessageField, FieldCountUntilEnd]
		public byte[] val=new byte[0];
	}

	[OamLinkEventTlvClassifier(OamLinkEventOpcodes.End)]
	public class OamOneLinkEventTlvEnd : OamOneLinkEventTlvBase
	{
		[MessageField, FieldCountUntilEnd]
		public byte[] val=new byte[0];
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class OamLinkEventTlvClassifierAttribute : ObjectClassifierAttribute
	{
		public OamLinkEventTlvClassifierAttribute(object classifier) : base(classifier)
		{}

		public OamLinkEventTlvClassifierAttribute()
		{}
	}

}
