using System;
using System.IO;
using System.Runtime.CompilerServices;
using AutoPacker;
using Utilities;
using TekOpCode = PrivaTo.BeltaraOpCode;
using TekVendorExtendedBase = PrivaTo.BeltaraVendorExtendedBase;
using TekVendorExtendedClassifier = PrivaTo.BeltaraVendorExtendedClassifier;

#if NEVER_DEFINED_PLUGINCLIPARSER_TEK_SET_REQUEST // older copy of the Beltara set-request classes (BeltaraVariables.cs, BeltaraVariableBases.cs), written against Tek* enums that exist as Beltara*
namespace PrivaTo
{
	// Token: 0x0200008E RID: 142
	[OamTekVariableSetReqClassifier]
	public class TekExtBranchUnknown : TekVariableSetReqBase
	{

		// Token: 0x040008E3 RID: 2275
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[ClassifiedBy(typeof(OamTekVarSetLeafClassifierAttribute))]
		public TekLeafs leaf;

		// Token: 0x040008E4 RID: 2276
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[FieldIsTlvLength(0)]
		public byte length;
	}
}

namespace PrivaTo
{
	// Token: 0x02000095 RID: 149
	[OamTekVariableSetReqClassifier(TekBranch.OamTekBranchAttribute)]
	public class TekExtSetReq : TekVariableSetReqBase
	{

		// Token: 0x040008F7 RID: 2295
		[ClassifiedBy(typeof(OamTekVarSetLeafClassifierAttribute))]
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public TekLeafs leaf;

		// Token: 0x040008F8 RID: 2296
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[FieldIsTlvLength(0)]
		public byte length;
	}
}

namespace PrivaTo
{
	// Token: 0x02000096 RID: 150
	[OamTekVarSetLeafClassifier]
	public class UnknownTekExtSetRequestLeaf : TekExtBranchUnknown
	{

		// Token: 0x040008F9 RID: 2297
		[CountFieldPrior("length", 128u)]
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public byte[] val = new byte[0];
	}
}

namespace PrivaTo
{
	// Token: 0x020000B2 RID: 178
	[AttributeUsage(AttributeTargets.Class)]
	public class OamTekVarSetLeafClassifierAttribute : ObjectClassifierAttribute
	{

		// Token: 0x060007EB RID: 2027 RVA: 0x00038EF2 File Offset: 0x000370F2
		public OamTekVarSetLeafClassifierAttribute(object classifier) : base(classifier)
		{
		}

		// Token: 0x060007EC RID: 2028 RVA: 0x00038EFB File Offset: 0x000370FB
		public OamTekVarSetLeafClassifierAttribute()
		{
		}
	}
}

namespace PrivaTo
{
	// Token: 0x02000219 RID: 537
	[AttributeUsage(AttributeTargets.Class)]
	public class OamTekVariableSetReqClassifierAttribute : ObjectClassifierAttribute
	{

		// Token: 0x06000D29 RID: 3369 RVA: 0x0004C3DE File Offset: 0x0004A5DE
		public OamTekVariableSetReqClassifierAttribute(object classifier) : base(classifier)
		{
		}

		// Token: 0x06000D2A RID: 3370 RVA: 0x00010C3B File Offset: 0x0000EE3B
		public OamTekVariableSetReqClassifierAttribute()
		{
		}
	}
}

#endif
namespace PrivaTo
{
	// Token: 0x20000242 RID: 578
	[TekVendorExtendedClassifier(TekOpCode.OpFileAck)]
	public class TkOamFileTransferAck : TekVendorExtendedBase
	{

		// Token: 0x04000BE2 RID: 3042
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public ushort blockNumber;

		// Token: 0x04000BE3 RID: 3043
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public OamTkFileErr error;
	}
}

namespace PrivaTo
{
	// Token: 0x02000245 RID: 581
	[TekVendorExtendedClassifier(TekOpCode.OpFileRdReq)]
	public class TkOamFileTransferReadReq : TekVendorExtendedBase
	{

		// Token: 0x04000BE9 RID: 3049
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public TkOamFileTransferType error;
	}
}

namespace PrivaTo
{
	// Token: 0x02000246 RID: 582
	[TekVendorExtendedClassifier(TekOpCode.OpFileData)]
	public class TkOamFileTransferData : TekVendorExtendedBase
	{

		// Token: 0x04000BEA RID: 3050
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public ushort blockNumber;

		// Token: 0x04000BEB RID: 3051
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public ushort blockSize;

		// Token: 0x04000BEC RID: 3052
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public byte[] data = new byte[0];
	}
}

#if NEVER_DEFINED_PLUGINCLIPARSER_TEK_SET_RESPONSE // older copy of the Beltara set request/response classes (Eoam_Set_Response.cs); same OUI and opcode as BeltaraVarSetResp
namespace PrivaTo
{
	// Token: 0x0200024A RID: 586
	[TekVendorExtendedClassifier(TekOpCode.SetResponse)]
	public class TekVariableSetResponse : TekVendorExtendedBase
	{

		// Token: 0x04000BF1 RID: 3057
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public TekVariableSetResponseBase[] vars = new TekVariableSetResponseBase[0];
	}
}

namespace PrivaTo
{
	// Token: 0x02000261 RID: 609
	[OamTekVariableSetResponseClassifier]
	public class TekExtSetResponse : TekVariableSetResponseBase
	{

		// Token: 0x04000C3C RID: 3132
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public TekLeafs leaf;

		// Token: 0x04000C3D RID: 3133
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public byte returnCode;
	}
}

namespace PrivaTo
{
	// Token: 0x02000262 RID: 610
	[OamTekVariableSetResponseClassifier(TekBranch.OamTekBranchTermination)]
	public class TekVariableSetResponseEnd : TekVariableSetResponseBase
	{

		// Token: 0x04000C3E RID: 3134
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public byte[] leftOver = new byte[0];
	}
}

namespace PrivaTo
{
	// Token: 0x02000264 RID: 612
	[AttributeUsage(AttributeTargets.Class)]
	public class OamTekVariableSetResponseClassifierAttribute : ObjectClassifierAttribute
	{

		// Token: 0x06000F8B RID: 3979 RVA: 0x00056CA3 File Offset: 0x00054EA3
		public OamTekVariableSetResponseClassifierAttribute(object classifier) : base(classifier)
		{
		}

		// Token: 0x06000F8C RID: 3980 RVA: 0x00010C3B File Offset: 0x0000EE3B
		public OamTekVariableSetResponseClassifierAttribute()
		{
		}
	}
}

namespace PrivaTo
{
	// Token: 0x02000281 RID: 641
	[ClassifiedUnpack]
	public class TekVariableSetReqBase : AutoPackable
	{

		// Token: 0x04000C7F RID: 3199
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[ClassifiedBy(typeof(OamTekVariableSetReqClassifierAttribute))]
		public TekBranch branch;
	}
}

namespace PrivaTo
{
	// Token: 0x02000338 RID: 824
	[OamTekVariableSetReqClassifier(TekBranch.OamTekBranchAction)]
	public class TekExtActReq : TekVariableSetReqBase
	{

		// Token: 0x04000F8C RID: 3980
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[ClassifiedBy(typeof(OamTekVarSetActionClassifierAttribute))]
		public TekActions act;

		// Token: 0x04000F8D RID: 3981
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[FieldIsTlvLength(0, 128)]
		public byte length;
	}
}

namespace PrivaTo
{
	// Token: 0x02000339 RID: 825
	[OamTekVarSetActionClassifier(TekActions.OamExtActAddRule)]
	public class OamTekAttrOldClassiferSet : TekExtActReq
	{

		// Token: 0x04000F8E RID: 3982
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public TekOldRuleSpecTlv group = new TekOldRuleSpecTlv();
	}
}

namespace PrivaTo
{
	// Token: 0x0200033A RID: 826
	[OamTekVarSetActionClassifier(TekActions.OamExtActNewAddRule)]
	public class OamTekAttrClassiferSet : TekExtActReq
	{

		// Token: 0x04000F8F RID: 3983
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public TekAdvRuleSpecTlv group = new TekAdvRuleSpecTlv();
	}
}

namespace PrivaTo
{
	// Token: 0x0200033B RID: 827
	[OamTekVarSetActionClassifier]
	public class OamTekAttrActionDefault : TekExtActReq
	{

		// Token: 0x04000F90 RID: 3984
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public byte[] val = new byte[0];
	}
}

namespace PrivaTo
{
	// Token: 0x0200033E RID: 830
	[AttributeUsage(AttributeTargets.Class)]
	public class OamTekVarSetActionClassifierAttribute : ObjectClassifierAttribute
	{

		// Token: 0x0600218B RID: 8587 RVA: 0x000900CF File Offset: 0x0008E2CF
		public OamTekVarSetActionClassifierAttribute(object classifier) : base(classifier)
		{
		}

		// Token: 0x0600218C RID: 8588 RVA: 0x000423D5 File Offset: 0x000405D5
		public OamTekVarSetActionClassifierAttribute()
		{
		}
	}
}

namespace PrivaTo
{
	// Token: 0x02000342 RID: 834
	[ClassifiedUnpack]
	public class TekVariableSetResponseBase : AutoPackable
	{

		// Token: 0x04000F99 RID: 3993
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[ClassifiedBy(typeof(OamTekVariableSetResponseClassifierAttribute))]
		public TekBranch branch;
	}
}

#endif
namespace StandardOam
{
	// Token: 0x0200008B RID: 139
	public enum ProtocolTypes : ushort
	{

		// Token: 0x040008D5 RID: 2261
		IP = 2048,

		// Token: 0x040008D6 RID: 2262
		VLAN = 33024,

		// Token: 0x040008D7 RID: 2263
		EAPOL = 34958,

		// Token: 0x040008D8 RID: 2264
		Loopback = 36864,

		// Token: 0x040008D9 RID: 2265
		OAM = 34825,

		// Token: 0x040008DA RID: 2266
		MPCP = 34824,

		// Token: 0x040008DB RID: 2267
		ARP = 2054,

		// Token: 0x040008DC RID: 2268
		IPV6 = 34525
	}
}

namespace StandardOam
{
	// Token: 0x0200024F RID: 591
	[OamOpCodeClassifier(OamOpCode.VarResponse)]
	public class StdVariableGetResponse : OamFrameHeader
	{

		// Token: 0x04000BFC RID: 3068
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public StdVariableGetRespBase[] vars = new StdVariableGetRespBase[0];
	}
}

namespace StandardOam
{
	// Token: 0x02000271 RID: 625
	[OamStdVarGetLeafClassifier]
	public class UnknownStdExtGetResponseLeaf : StdExtVariableResp
	{

		// Token: 0x04000C64 RID: 3172
		[CountFieldPrior("length", 128)]
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public byte[] val = new byte[0];
	}
}

#if NEVER_DEFINED_PLUGINCLIPARSER_TELBEZO_SET_RESPONSE // older copy of TelbezoVariableSetResp (OamTelbezo_GeneralMessaging.cs); same opcode
namespace MiroRa
{
	// Token: 0x02000120 RID: 288
	[TelbezoVendorExtendedClassifier(TelbezoOpCode.SetResponse)]
	public class TelbezoVariableSetResponse : TelbezoVendorExtendedBase
	{

		// Token: 0x040011DE RID: 4574
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public TelbezoVariableSetResponseBase[] vars = new TelbezoVariableSetResponseBase[0];
	}
}

namespace MiroRa
{
	// Token: 0x0200013A RID: 314
	[ClassifiedUnpack]
	public class TelbezoVariableSetResponseBase : AutoPackable
	{

		// Token: 0x04001227 RID: 4647
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[ClassifiedBy(typeof(OamTelbezoVariableSetResponseClassifierAttribute))]
		public TelbezoBranch branch;
	}
}

namespace MiroRa
{
	// Token: 0x0200013B RID: 315
	[OamTelbezoVariableSetResponseClassifier]
	public class TelbezoExtSetResponse : TelbezoVariableSetResponseBase
	{

		// Token: 0x04001228 RID: 4648
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public TelbezoLeafs leaf;

		// Token: 0x04001229 RID: 4649
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public byte returnCode;
	}
}

namespace MiroRa
{
	// Token: 0x0200013C RID: 316
	[OamTelbezoVariableSetResponseClassifier(TelbezoBranch.OamTelbezoBranchTermination)]
	public class TelbezoVariableSetResponseEnd : TelbezoVariableSetResponseBase
	{

		// Token: 0x0400122A RID: 4650
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public byte[] leftOver = new byte[0];
	}
}

#endif
namespace MiroRa
{
	// Token: 0x0200014B RID: 331
	[OamTelbezoVarGetLeafClassifier(TelbezoLeafs.OamTelbezoAttrFirmwareVer)]
	public class OamFirmwareVerResponse : TelbezoExtVariableResp
	{

		// Token: 0x04001298 RID: 4760
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public TelbezoFirmwareVerTlv firm = new TelbezoFirmwareVerTlv();
	}
}

namespace MiroRa
{
	// Token: 0x02000150 RID: 336
	[OamTelbezoVarGetLeafClassifier(TelbezoLeafs.OamTelbezoAttrOnuSn)]
	public class OamSerialNumberResponse : TelbezoExtVariableResp
	{

		// Token: 0x040012D7 RID: 4823
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public TelbezoSerialNumberTlv sn = new TelbezoSerialNumberTlv();
	}
}

#if NEVER_DEFINED_PLUGINCLIPARSER_TELBEZO_SET_RESPONSE_CLASSIFIER // classifier of the Telbezo set-response copy above
namespace MiroRa
{
	// Token: 0x02000169 RID: 361
	[AttributeUsage(AttributeTargets.Class)]
	public class OamTelbezoVariableSetResponseClassifierAttribute : ObjectClassifierAttribute
	{

		// Token: 0x0600098E RID: 2446 RVA: 0x000641C3 File Offset: 0x000623C3
		public OamTelbezoVariableSetResponseClassifierAttribute(object classifier) : base(classifier)
		{
		}

		// Token: 0x0600098F RID: 2447 RVA: 0x00010C3B File Offset: 0x0000EE3B
		public OamTelbezoVariableSetResponseClassifierAttribute()
		{
		}
	}
}

#endif
namespace MiroRa
{
	/// <summary>
	/// Registered under TelbezoOpCode.ExtVarResponse, so an extended-OAM frame carrying that opcode
	/// unpacks into this type. The frame body after the vendor-extended header is a run of variable
	/// containers read until the frame is used up. This is a get response, so it pairs with the
	/// get-response base type, not with the set-response types in this namespace.
	/// </summary>
	[TelbezoVendorExtendedClassifier(TelbezoOpCode.ExtVarResponse)]
	public class TelbezoVariableGetResponse : TelbezoVendorExtendedBase
	{

		/// <summary>
		/// Each element is resolved to a concrete subclass by its own classifier fields as it is
		/// read, so the array can hold responses of mixed types. Max_1024 caps the amount read, so
		/// an oversized or malformed frame stops at that bound instead of growing without limit. An
		/// empty frame body leaves the zero-length default, never null, so callers can enumerate it
		/// without a null check.
		/// </summary>
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public TelbezoVariableGetRespBase[] vars = new TelbezoVariableGetRespBase[0];
	}
}

namespace MiroRa
{
	/// <summary>
	/// The attribute has no classifier value, so this is the fallback for any standard-variable
	/// response whose code matches no registered subclass. Without it, one unrecognised variable
	/// would leave the classified unpack with no target type, and the rest of the frame could not
	/// be read. Keeping this catch-all means an unknown leaf is carried as raw bytes and parsing
	/// goes on to the next container.
	/// </summary>
	[OamTelbezoStdVarClassifier]
	public class UnknownTelbezoStdGetResponseLeaf : TelbezoStdVariableResp
	{

		/// <summary>
		/// The byte count comes from the "length" field read earlier in the same container, so this
		/// field must stay after that one in declaration order. The 128 passed with it is the
		/// special length value handled the same way as in the set-request leaf with
		/// CountFieldPrior("length", 128u). The value is passed through, not given its own meaning
		/// here. A zero length gives an empty array, and the next container starts right after the
		/// length byte.
		/// </summary>
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[CountFieldPrior("length", 128)]
		public byte[] val = new byte[0];
	}
}

namespace MiroRa
{
	/// <summary>
	/// This is the fallback for extended get-response leaves whose leaf code has no registered
	/// subclass, such as the firmware-version and serial-number responses above. The empty
	/// classifier makes it the default match for OamTelbezoVarGetLeafClassifier. Removing it would make
	/// any unlisted leaf stop the unpack of the whole response.
	/// </summary>
	[OamTelbezoVarGetLeafClassifier]
	public class UnknownTelbezoExtGetResponseLeaf : TelbezoExtVariableResp
	{

		/// <summary>
		/// The raw value length is taken from the prior "length" field, with 128 as the special
		/// count value, in the same way as the standard-variable fallback. Reading exactly that
		/// many bytes keeps later containers aligned. If the length were read wrongly, every
		/// following branch and leaf code would be taken from the wrong offset.
		/// </summary>
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		[CountFieldPrior("length", 128)]
		public byte[] val = new byte[0];
	}
}

#if NEVER_DEFINED_PLUGINCLIPARSER_TELBEZO_CHURNING_KEY_RESPONSE // older copy of TelbezoChurningKeyResp (OamTelbezo_Churning.cs); same code
namespace MiroRa
{
	// Token: 0x020001E3 RID: 483
	[TelbezoDbaCodeClassifier(TelbezoChurningCodes.NewChurningKey)]
	public class TelbezoChurningKeyResponse : TelbezoVendorExtendedChruningBase
	{

		// Token: 0x0400156F RID: 5487
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public byte newKeyIndex;

		// Token: 0x04001570 RID: 5488
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed)]
		public byte[] churningKey = new byte[3];

		// Token: 0x04001571 RID: 5489
		[MessageFieldAttribute(PackAttributes.LittleEndian | PackAttributes.Packed | PackAttributes.Max_1024)]
		public byte[] leftOver = new byte[0];
	}
}
#endif
