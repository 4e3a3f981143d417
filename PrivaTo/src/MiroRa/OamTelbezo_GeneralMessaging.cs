/*
 * Describes the set response of the vendor-extended frame. After the SetResp opcode, vars is read
 * as a run of entries up to the end of the data, and each entry's branch byte selects its subclass
 * through OamTelbezoVariableSetRespClassifierAttribute.
 */
using System;
using AutoPacker;
using Utilities;

namespace MiroRa
{
	[TelbezoVendorExtendedClassifier(TelbezoOpCode.SetResp)]
	public class TelbezoVariableSetResp : TelbezoVendorExtendedBase
	{
		[MessageField]
		[FieldCountUntilEnd]
		public TelbezoVariableSetRespBase[] vars = new TelbezoVariableSetRespBase[0];
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class OamTelbezoVariableSetRespClassifierAttribute : ObjectClassifierAttribute
	{
		public OamTelbezoVariableSetRespClassifierAttribute(object classifier) : base(classifier)
		{
		}

		public OamTelbezoVariableSetRespClassifierAttribute()
		{
		}
	}

	public class TelbezoVariableSetRespBase : AutoPackable, IUsesClassifier
	{
		[MessageField]
		[ClassifiedBy(typeof(OamTelbezoVariableSetRespClassifierAttribute))]
		public TelbezoBranch branch;
	}

	/// <summary>
	/// Carries the classifier attribute without a value, so it is not tied to one branch; it reads
	/// a leaf and a one-byte return code.
	/// </summary>
	[OamTelbezoVariableSetRespClassifier]
	public class TelbezoExtSetResp : TelbezoVariableSetRespBase
	{
		[MessageField]
		public TelbezoLeafs leaf;

		[MessageField]
		public byte returnCode;
	}

	[OamTelbezoVariableSetRespClassifier(TelbezoBranch.OamTelbezoBranchTermination)] //end
	public class TelbezoVariableSetRespEnd : TelbezoVariableSetRespBase
	{
		[MessageField]
		[FieldCountUntilEnd]
		public byte[] leftOver = new byte[0];
	}
}
