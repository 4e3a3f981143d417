using System;

namespace AutoPacker
{
	/// <summary>
	/// The attribute forms the message classes of other parts are written with: no argument, a raw
	/// number, the AutoPackAttributes flags, and named arguments.
	/// </summary>
	public partial class MessageFieldAttribute
	{
		/// <summary>
		/// A field marked without flags is packed and unpacked always, as one without the attribute.
		/// </summary>
		public MessageFieldAttribute()
			: this(PackAttributes.AlwaysPackAndUnpack)
		{
		}

		/// <summary>
		/// Two flag sets, e.g. a field description and a message context: the field has both.
		/// </summary>
		public MessageFieldAttribute(PackAttributes packAttrs, PackAttributes morePackAttrs)
			: this(packAttrs | morePackAttrs)
		{
		}

		/// <summary>
		/// The flags as a number, e.g. 0x20BC for Param.
		/// </summary>
		public MessageFieldAttribute(int packAttrs)
			: this((PackAttributes)packAttrs)
		{
		}

		/// <summary>
		/// Every AutoPackAttributes field is packed and unpacked always; IS_COUNT makes it the count
		/// of the array that follows and FILL_TO_END reads the array to the end of the data.
		/// AUTO_SIZE sizes the array from the data: with PREPEND_COUNT by a count before it (a U8
		/// count, or the field a CountFieldPrior names), without it the array takes the rest of the
		/// data.
		/// </summary>
		public MessageFieldAttribute(AutoPackAttributes autoPackAttrs)
			: this(PackAttributes.AlwaysPackAndUnpack
				| ((autoPackAttrs & AutoPackAttributes.IS_COUNT) != 0 ? PackAttributes.CountField : PackAttributes.Never)
				| ((autoPackAttrs & AutoPackAttributes.FILL_TO_END) != 0 ? PackAttributes.ContinuousStream : PackAttributes.Never)
				| ((autoPackAttrs & (AutoPackAttributes.AUTO_SIZE | AutoPackAttributes.PREPEND_COUNT)) == AutoPackAttributes.AUTO_SIZE
					? PackAttributes.ContinuousStream : PackAttributes.Never))
		{
			prependCount = (autoPackAttrs & AutoPackAttributes.PREPEND_COUNT) != 0;
		}

		bool prependCount;

		/// <summary>
		/// The flags the field is packed and unpacked with: a PREPEND_COUNT array gets its U8 count
		/// written before it, unless a CountFieldPrior names the field that holds its count.
		/// </summary>
		internal static PackAttributes FlagsOf(MessageFieldAttribute mfa, System.Reflection.FieldInfo field)
		{
			if (mfa.prependCount && field.GetCustomAttributes(typeof(CountFieldPriorAttribute), true).Length == 0)
				return mfa.PackAttribute | PackAttributes.CountFieldU8;
			return mfa.PackAttribute;
		}

		/// <summary>
		/// Flags with no pack or unpack bit (names that only describe the field) leave the field
		/// packed and unpacked always; only NO_PACK and Never keep a field out.
		/// </summary>
		static PackAttributes WithDirection(PackAttributes packAttrs)
		{
			if (packAttrs != PackAttributes.Never
				&& (packAttrs & PackAttributes.AlwaysPackAndUnpack) == 0
				&& (packAttrs & PackAttributes.NO_PACK) != PackAttributes.NO_PACK)
			{
				return packAttrs | PackAttributes.AlwaysPackAndUnpack;
			}
			return packAttrs;
		}

		public PackAttributes PackingType
		{
			get { return packAttrs; }
			set { packAttrs = WithDirection(value); }
		}

		/// <summary>
		/// Position of the field in the message; fields are packed in declaration order.
		/// </summary>
		public int Order { get; set; }

		/// <summary>
		/// Packed length in bytes, for display and converters.
		/// </summary>
		public int Length { get; set; }

		public string MessageConverterName { get; set; }

		/// <summary>
		/// An array field is read with as many elements as this field holds (or as long as this
		/// array field is).
		/// </summary>
		public string SizeBasedOnFieldName { get; set; }

		/// <summary>
		/// An array field is read with exactly this many elements when above 0.
		/// </summary>
		public int SizeValue { get; set; }

		public bool CanBeRemainingObjects { get; set; }

		// Flags written as members of this attribute: they name the field's wire type, which the
		// field type already decides, so only PayloadCount carries a packing meaning.
		public const PackAttributes Byte = PackAttributes.Byte;
		public const PackAttributes UInt16 = PackAttributes.Uint16;
		public const PackAttributes sUInt16 = PackAttributes.Uint16;
		public const PackAttributes Int16 = PackAttributes.Signed;
		public const PackAttributes UInt32 = PackAttributes.Uint32;
		public const PackAttributes Array = PackAttributes.Array;
		public const PackAttributes Struct = PackAttributes.Structured;
		public const PackAttributes ObjectLabel = PackAttributes.Label;
		public const PackAttributes Label = PackAttributes.Label;
		public const PackAttributes MacAddress = PackAttributes.MacAddress;
		public const PackAttributes IpAddress = PackAttributes.Address;
		public const PackAttributes TaggedLogicalLink = PackAttributes.LinkLabel;
		public const PackAttributes VlanTag = PackAttributes.VlanTag;
		public const PackAttributes IdentifierUser = PackAttributes.Index;
		public const PackAttributes StatisticsIdentifier = PackAttributes.Index;
		public const PackAttributes DestinationID = PackAttributes.Address;
		public const PackAttributes StatsAlarmInfoBase = PackAttributes.Structured;
		/// <summary>
		/// The count of the array that follows.
		/// </summary>
		public const PackAttributes PayloadCount = PackAttributes.CountField;
	}

	/// <summary>
	/// Field flags of the older attribute form.
	/// </summary>
	[Flags]
	public enum AutoPackAttributes
	{
		BY_VALUE = 1 << 0,
		WORD_ALIGN = 1 << 1,
		BY_REF = 1 << 2,
		AUTO_SIZE = 1 << 3,
		PREPEND_COUNT = 1 << 4,
		IS_COUNT = 1 << 5,
		BY_CLASS_REF = 1 << 6,
		FILL_TO_END = 1 << 7,
	}

	/// <summary>
	/// The array field is read until the data ends.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class FieldCountUntilEndAttribute : Attribute
	{
	}

	/// <summary>
	/// The field holds the element count of the array declared right after it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class FieldIsCountAttribute : Attribute
	{
	}
}
