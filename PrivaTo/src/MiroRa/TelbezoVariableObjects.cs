/*
 * Describes the byte layout of a set of Telbezo TLV payloads as plain classes whose public fields
 * carry AutoPacker MessageField attributes, so the packer turns them into bytes and back rather
 * than hand-written code. Most classes hold only scalar fields. The rule and classification
 * classes nest arrays: TelbezoClassificationTlv holds TelbezoRule entries, and each rule holds
 * TelbezoRuleClauseTlv clauses. Each array's count sits in a byte field flagged IS_COUNT that
 * comes before the array among the message fields. TelbezoClassificationTlv ties its op field to
 * its own IsClearRequest method by name.
 */
using System;
using AutoPacker;
using Utilities;

namespace MiroRa
{
	/// <summary>
	/// Capability payload in which every count is a single byte, so each ranges from 0 to 255,
	/// while the two port bitmaps are 64-bit fields.
	/// </summary>
	public class TelbezoOnuCapsTlv : AutoPackable
	{
		// note that the first two fields are under the 'chassis view' below
		// and shouldn't be included in this structure
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public TelbezoServicesSupported services;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte numGePorts;
		/// <summary>
		/// geBitmap and feBitmap are the only 64-bit fields here, and each follows its byte-sized
		/// port count, so the layout runs byte, UInt64, byte, UInt64 before the run of byte fields.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 geBitmap;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte numFePorts;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt64 feBitmap;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte numPotsPorts;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte numE1Ports;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte numUpstreamQueues;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte maxQueuesPerPortUp;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte numDownstreamQueues;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte maxQueuesPerPortDn;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte batteryBackup;
	}

	/// <summary>
	/// Identity payload whose three byte arrays are allocated at 4, 8 and 16 bytes; no count field
	/// goes with them, so those allocations are the only place their sizes are set.
	/// </summary>
	public class TelbezoSerialNumberTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public UInt32 onuModel;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte[] vendorId = new byte[4];
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public MacAddress onuMac = MacAddress.Default;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte[] hwVer = new byte[8];
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte[] swVer = new byte[16];
	}

	#region TELBEZO >= v3.2 OMCI connection setup
	/// <summary>
	/// The seven classes in this region share one shape, a single PhyState field named state, so
	/// code handling them can tell them apart only by their class type.
	/// </summary>
	public class TelbezoPhyAdminStateTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public PhyState state;
	}

	public class TelbezoPhyAdminControlTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public PhyState state;
	}

	public class TelbezoAutoNegAdminStateTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public PhyState state;
	}

	public class TelbezoAutoNegLocalTechnologyAbilityTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public PhyState state;
	}

	public class TelbezoAutoNegAdvertisedTechnologyAbilityTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public PhyState state;
	}

	public class TelbezoAutoNegRestartAutoConfigTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public PhyState state;
	}

	public class TelbezoAutoNegAdminControlTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public PhyState state;
	}

	#endregion TELBEZO >= v3.2 OMCI connection setup

	/// <summary>
	/// Same single-field shape as the PhyState TLVs above, but typed as FecState.
	/// </summary>
	public class TelbezoFecAbilityTlv : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public FecState state;
	} 

	/// <summary>
	/// Derives from PackedClass instead of AutoPackable, and its fields carry no MessageField
	/// attributes, unlike every other class in this file.
	/// </summary>
	public class TelbezoRuleClauseTlv : PackedClass
	{
		public TelbezoFieldSelect field;
		public TelbezoRuleOperator op;
		/// <summary>
		/// Match value is allocated at 6 bytes, and no length field goes with it.
		/// </summary>
		public byte[] matchVal = new byte[6];
	}

	/// <summary>
	/// One classification rule: four byte-wide header fields, then a clause count and the clause
	/// array.
	/// </summary>
	public class TelbezoRule : AutoPackable
	{
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte precidence;
		/// <summary>
		/// Flagged as the TLV length with the single argument 0, whereas the name-binding classes
		/// elsewhere also pass 128.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		[FieldIsTlvLength(0)]
		public byte ruleLength;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte queue;
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public byte priMarking;
		/// <summary>
		/// Flagged IS_COUNT and placed right before the clause array; being a byte, it can count at
		/// most 255 clauses.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN | AutoPackAttributes.IS_COUNT)]
		public byte numClauses;
		/// <summary>
		/// Defaults to an empty array rather than null, so a rule built without clauses still has
		/// an array to pack.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public TelbezoRuleClauseTlv[] rules = new TelbezoRuleClauseTlv[0];
	}

	public class TelbezoClassificationTlv : AutoPackable
	{
		/// <summary>
		/// ClassifyStopIfError names IsClearRequest as a string, so renaming that method without
		/// updating this string breaks the link between them.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		[ClassifyStopIfError("IsClearRequest")]
		public TelbezoClassificationOperation op;
		/// <summary>
		/// IS_COUNT field for the rules array declared below the method; as a byte, it caps the
		/// rule list at 255 entries.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN | AutoPackAttributes.IS_COUNT)]
		public byte ruleCount;

		public bool IsClearRequest()
		{
			// True only when op equals Clear; any other operation value gives false.
			return op == TelbezoClassificationOperation.Clear;
		}

		/// <summary>
		/// Declared after IsClearRequest but is still the message field that follows ruleCount; it
		/// is empty by default, like the clause arrays.
		/// </summary>
		[MessageField(AutoPackAttributes.BY_VALUE | AutoPackAttributes.WORD_ALIGN)]
		public TelbezoRule[] rules = new TelbezoRule[0];
	}
}
