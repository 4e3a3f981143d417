/*
 * Declares attributes that carry packing metadata for message fields and classes. They say which
 * message types a field takes part in, how an array's length is fixed or taken from elsewhere,
 * when a field needs enough data left, and which class ends an open-ended array read. Most of them
 * just store their constructor arguments, and the packing and unpacking code reads them back by
 * reflection.
 */
using System;


namespace AutoPacker
{
	[AttributeUsage(AttributeTargets.Field)]
	public class ClassifiedListStopAttribute : Attribute
	{
		object endOfListClassifier;
		public object EndOfListClassifier
		{
			get { return endOfListClassifier; }
		}

		public ClassifiedListStopAttribute(object endOfListClassifier)
		{
			this.endOfListClassifier = endOfListClassifier;
		}
	}


	/// <summary>
	/// Carries no AttributeUsage, so it can be placed on any target. LengthType tells which of
	/// FixedSizeIs or DynamicSizeDefinedByField holds the meaningful value.
	/// </summary>
	public class ArrayAttribute : Attribute
	{
		public ArrayAttributes LengthType;

		/// <summary>
		/// Valid if LengthType is FixedSize
		/// </summary>
		public int FixedSizeIs;

		/// <summary>
		/// Valid if LengthType is DynamicSize
		/// </summary>
		public string DynamicSizeDefinedByField = "";


		public ArrayAttribute(int fixedSize)
		{
			this.FixedSizeIs = fixedSize;
			this.LengthType = ArrayAttributes.FixedSize;
		}

		public ArrayAttribute(string str)
		{
			this.DynamicSizeDefinedByField = str;
			this.LengthType = ArrayAttributes.DynamicSize;
		}

		/// <summary>
		/// Being private, this constructor forces every use of the attribute through one of the two
		/// sizing constructors.
		/// </summary>
		private ArrayAttribute() { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class MessageContinueOnlyIfDataLeftAttribute : Attribute
	{
		uint howMuchLeft;

		public uint HowMuchLeft
		{
			get { return this.howMuchLeft; }
		}

		public MessageContinueOnlyIfDataLeftAttribute(uint howMuchLeft)
		{
			this.howMuchLeft = howMuchLeft;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class CountFieldPriorAttribute : Attribute
	{
		public string fieldName;
		public uint ignoreBits;

		public CountFieldPriorAttribute(string fieldName)
		{
			this.fieldName = fieldName;
		}

		public CountFieldPriorAttribute(string fieldName, uint ignoreBits)
		{
			this.fieldName = fieldName;
			this.ignoreBits = ignoreBits;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class FieldIsTlvLengthAttribute : Attribute
	{
		/// <summary>
		/// Keeps Int32.MaxValue when the one-argument constructor is used; only the two-argument
		/// form replaces it with zeroVal.
		/// </summary>
		public int specialVal = Int32.MaxValue;
		/// <summary>
		/// Chains to the one-argument constructor first, so modifyBy is set before specialVal is
		/// overwritten.
		/// </summary>
		public FieldIsTlvLengthAttribute(int modifyBy, int zeroVal)
			: this(modifyBy)
		{
			specialVal = zeroVal;
		}

		public int modifyBy;
		public FieldIsTlvLengthAttribute(int modifyBy)
		{
			this.modifyBy = modifyBy;
		}
	}


	[AttributeUsage(AttributeTargets.Field)]
	public class ClassifyStopIfErrorAttribute : Attribute
	{
		public string func;
		public ClassifyStopIfErrorAttribute(string func)
		{
			this.func = func;
		}
	}


	[AttributeUsage(AttributeTargets.Field)]
	public class CountFieldExtendedAttribute : Attribute
	{
		/// <summary>
		/// Applies the stored operation to a count. For example, val 0x1A with modifyBy 0x0F gives
		/// 0x29 under Add and 0x0A under And. Any other ModifyByOp value reaches the throw.
		/// </summary>
		public int PeformModify(int val)
		{
			switch (op)
			{
				case ModifyByOp.Add: return val + modifyBy;
				case ModifyByOp.And: return val & modifyBy;
			}
			throw new Exception("Unhandled op");
		}
		int modifyBy;
		ModifyByOp op;

		/// <summary>
		/// Without an explicit operation, modifyBy is added to the value.
		/// </summary>
		public CountFieldExtendedAttribute(int modifyBy)
			: this(modifyBy, ModifyByOp.Add)
		{
		}
		public CountFieldExtendedAttribute(int modifyBy, ModifyByOp op)
		{
			this.op = op;
			this.modifyBy = modifyBy;
		}

	}

	[AttributeUsage(AttributeTargets.Field)]
	public partial class MessageFieldAttribute : Attribute
	{
		PackAttributes packAttrs;

		public PackAttributes PackAttribute
		{
			get { return packAttrs; }
		}

		/// <summary>
		/// Stores whatever WithDirection returns for the given flags, so PackAttribute reports that
		/// result rather than the raw argument.
		/// </summary>
		public MessageFieldAttribute(PackAttributes packAttrs)
		{
			this.packAttrs = WithDirection(packAttrs);
		}

	}


	/// <summary>
	/// Marks a class, not a field. UnpackArray stops its open-ended read after an element whose
	/// type carries this attribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class EndContinuousUnpackAttribute : Attribute
	{
		public EndContinuousUnpackAttribute() { }
	}


}
