/*
 * Describes the multicast TLVs whose first field selects the concrete class. For VLAN TLVs, op
 * picks Clear, List, Del or Add, which all share a list of 16-bit VLAN values read to the end of
 * the data, or the unknown class, which keeps raw bytes. Group TLVs use
 * OamTelbezoGroupMulticastClassifierAttribute instead.
 */
using System;
using AutoPacker;
using Utilities;

namespace MiroRa
{
	public class OamTelbezoMcastGroupTlv : AutoPackable, IUsesClassifier
	{
		[MessageField]
		[ClassifiedBy(typeof(OamTelbezoGroupMulticastClassifierAttribute))]
		[ClassifyStopIfError("IsClearRequest")]
		public OamTelbezoMcastGroupOp mode;

		public bool IsClearRequest()
		{
			return mode == OamTelbezoMcastGroupOp.OamTelbezoMcastGroupClear;
		}
	}

	public class OamTelbezoMcastVlanTlv : AutoPackable, IUsesClassifier
	{
		[MessageField]
		[ClassifiedBy (typeof (OamTelbezoVlanMulticastClassifierAttribute)),
		 ClassifyStopIfError ("IsClearRequest")]
		public OamTelbezoMcastVlanOp op;

		/// <summary>
		/// Only OamTelbezoMcastVlanClear returns true; every other op, including one with no
		/// matching class, returns false.
		/// </summary>
		public bool IsClearRequest()
		{
			return op == OamTelbezoMcastVlanOp.OamTelbezoMcastVlanClear;
		}
	}

    public class OamTelbezoMcastVlanTlvAddDelBase : OamTelbezoMcastVlanTlv
	{
        /// <summary>
        /// Each element is a UInt16, two bytes wide.
        /// </summary>
        [MessageField, FieldCountUntilEnd]
        public UInt16[] vlans = new UInt16[0];
    }

	[OamTelbezoVlanMulticastClassifier(OamTelbezoMcastVlanOp.OamTelbezoMcastVlanClear)]
	public class OamTelbezoMulticastVlanClear : OamTelbezoMcastVlanTlvAddDelBase
	{}

	[OamTelbezoVlanMulticastClassifier(OamTelbezoMcastVlanOp.OamTelbezoMcastVlanList)]
	public class OamTelbezoMulticastVlanGet : OamTelbezoMcastVlanTlvAddDelBase
	{}

	[OamTelbezoVlanMulticastClassifier(OamTelbezoMcastVlanOp.OamTelbezoMcastVlanDel)]
	public class OamTelbezoMulticastVlanDelete : OamTelbezoMcastVlanTlvAddDelBase
	{}

	[OamTelbezoVlanMulticastClassifier(OamTelbezoMcastVlanOp.OamTelbezoMcastVlanAdd)]
	public class OamTelbezoMulticastVlanAdd : OamTelbezoMcastVlanTlvAddDelBase
	{}

	[OamTelbezoVlanMulticastClassifier]
	public class OamTelbezoMcastVlanUnknown : OamTelbezoMcastVlanTlv
	{
		[MessageField, FieldCountUntilEnd]
		public byte[] unknown = new byte[0];
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class OamTelbezoVlanMulticastClassifierAttribute : ObjectClassifierAttribute
	{
		public OamTelbezoVlanMulticastClassifierAttribute(object classifier) : base(classifier)
		{}

		public OamTelbezoVlanMulticastClassifierAttribute()
		{}
	}
}
