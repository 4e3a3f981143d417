/*
 * Describes the churning messages of the vendor-extended frame for AutoPacker.
 * TelbezoVendorExtendedChruningBase is selected for the Churning opcode, and its code field then
 * picks the subclass whose TelbezoDbaCodeClassifier value matches: a key request, a new churning
 * key, or TelbezoChurningUnknown, which carries the attribute with no value.
 */
using System;
using AutoPacker;
using Utilities;

namespace MiroRa
{
	[TelbezoVendorExtendedClassifier(TelbezoOpCode.Churning)]
	public class TelbezoVendorExtendedChruningBase : TelbezoVendorExtendedBase
	{
		[MessageField]
		
		[ClassifiedBy(typeof(TelbezoDbaCodeClassifierAttribute))]
		public TelbezoChurningCodes code;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class TelbezoDbaCodeClassifierAttribute : ObjectClassifierAttribute
	{
		public TelbezoDbaCodeClassifierAttribute(object classifier) : base(classifier)
		{ }

		public TelbezoDbaCodeClassifierAttribute()
		{ }
	}

	[TelbezoDbaCodeClassifier(TelbezoChurningCodes.NewKeyRequest)]
	public class TelbezoChurningKeyRequest : TelbezoVendorExtendedChruningBase
	{
		[MessageField]
		public byte inUseKeyIndex;

		/// <summary>
		/// Holds every byte after inUseKeyIndex up to the end of the data, so trailing bytes are
		/// kept rather than dropped.
		/// </summary>
		[MessageField, FieldCountUntilEnd]
		public byte[] leftOver = new byte[0];
	}

	[TelbezoDbaCodeClassifier(TelbezoChurningCodes.NewChurningKey)]
	public class TelbezoChurningKeyResp : TelbezoVendorExtendedChruningBase
	{
		[MessageField]
		public byte newKeyIndex;

		/// <summary>
		/// Starts as a three-byte array in a freshly built object.
		/// </summary>
		[MessageField]
		public byte[] churningKey = new byte[3];

		[MessageField, FieldCountUntilEnd]
		public byte[] leftOver = new byte[0];
	}

	[TelbezoDbaCodeClassifier]
	public class TelbezoChurningUnknown : TelbezoVendorExtendedChruningBase
	{
		[MessageField, FieldCountUntilEnd]
		public byte[] val = new byte[0];
	}

}
