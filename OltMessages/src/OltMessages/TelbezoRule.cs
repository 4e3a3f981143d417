/*
 * Defines classification rules and the clauses they test. HostTelbezoRule holds the precidence,
 * destQ and priMarking bytes, followed by a counted array of clauses. Every clause derives from
 * TelbezoRuleClauseBase, whose field selector is what ClassifiedBy links to
 * TelbezoClauseClassifierAttribute. Each TelbezoRuleClauseV2 subclass tags one TelbezoFieldSelect
 * value, passes it up and carries an Ipv6Address match value. TelbezoRuleClause carries a tag with
 * no value and a MacAddress match value.
 */
using System;
using AutoPacker;
using Utilities;
using OltMessages;

namespace OltMessages
{
	[AttributeUsage(AttributeTargets.Class)]
	public class TelbezoClauseClassifierAttribute : ObjectClassifierAttribute
	{
		public TelbezoClauseClassifierAttribute(object classifier)
			: base(classifier)
		{
		}

		public TelbezoClauseClassifierAttribute()
		{
		}
	}

	public class TelbezoRuleClauseBase : AutoPackable, IUsesClassifier
	{
		[MessageField(PackAttributes.ManagementByte)]
		[ClassifiedBy(typeof(TelbezoClauseClassifierAttribute))]
		public MiroRa.TelbezoFieldSelect field;

		/// <summary>
		/// Leaves field at the enum default; only the constructors that take arguments set it.
		/// </summary>
		public TelbezoRuleClauseBase()
		{
		}

		public TelbezoRuleClauseBase(MiroRa.TelbezoFieldSelect field)
		{
			this.field = field;
		}
	}

	[TelbezoClauseClassifier]
	public class TelbezoRuleClause : TelbezoRuleClauseBase
	{
		[MessageField(PackAttributes.ManagementByte)]
		public MiroRa.TelbezoRuleOperator op;

		[MessageField(PackAttributes.ManagementByte)]
		public MacAddress matchVal = MacAddress.Default;

		/// <summary>
		/// Leaves op at its default and matchVal at MacAddress.Default.
		/// </summary>
		public TelbezoRuleClause()
		{
		}

		/// <summary>
		/// matchVal arrives as a ulong and is converted with the explicit MacAddress cast before it
		/// is stored.
		/// </summary>
		public TelbezoRuleClause(MiroRa.TelbezoFieldSelect field, ulong matchVal, MiroRa.TelbezoRuleOperator op)
			: base(field)
		{
			this.op = op;
			this.matchVal = (MacAddress)matchVal;
		}
	}

	/// <summary>
	/// Has no classifier tag of its own. It supplies the operator and the Ipv6Address match value
	/// shared by the tagged subclasses below.
	/// </summary>
	public class TelbezoRuleClauseV2 : TelbezoRuleClauseBase
	{
		[MessageField(PackAttributes.ManagementByte)]
		public MiroRa.TelbezoRuleOperator op;

		[MessageField(PackAttributes.ManagementByte)]
		public Ipv6Address matchVal = Ipv6Address.Default;

		public TelbezoRuleClauseV2()
		{
		}

		public TelbezoRuleClauseV2(MiroRa.TelbezoFieldSelect field, Ipv6Address matchVal, MiroRa.TelbezoRuleOperator op)
			: base(field)
		{
			this.op = op;
			this.matchVal = matchVal;
		}
	}

	[TelbezoClauseClassifier(MiroRa.TelbezoFieldSelect.IpdaV6)]
	public class TelbezoRuleClauseV2Ipv4v6 : TelbezoRuleClauseV2
	{
		/// <summary>
		/// As in every tagged sibling below, the parameterless constructor leaves field at the enum
		/// default rather than the tagged selector until it is assigned.
		/// </summary>
		public TelbezoRuleClauseV2Ipv4v6()
		{
		}

		public TelbezoRuleClauseV2Ipv4v6(Ipv6Address matchVal, MiroRa.TelbezoRuleOperator op)
			: base(MiroRa.TelbezoFieldSelect.IpdaV6, matchVal, op)
		{
		}
	}
	[TelbezoClauseClassifier(MiroRa.TelbezoFieldSelect.IpdaV6Flow)]
	public class TelbezoRuleClauseV2Ipv6FlowLabel : TelbezoRuleClauseV2
	{
		public TelbezoRuleClauseV2Ipv6FlowLabel()
		{
		}

		public TelbezoRuleClauseV2Ipv6FlowLabel(Ipv6Address matchVal, MiroRa.TelbezoRuleOperator op)
			: base(MiroRa.TelbezoFieldSelect.IpdaV6Flow, matchVal, op)
		{
		}
	}
	[TelbezoClauseClassifier(MiroRa.TelbezoFieldSelect.IpdaV6Dest)]
	public class TelbezoRuleClauseV2Ipv6Dest : TelbezoRuleClauseV2
	{
		public TelbezoRuleClauseV2Ipv6Dest()
		{
		}

		public TelbezoRuleClauseV2Ipv6Dest(Ipv6Address matchVal, MiroRa.TelbezoRuleOperator op)
			: base(MiroRa.TelbezoFieldSelect.IpdaV6Dest, matchVal, op)
		{
		}
	}
	[TelbezoClauseClassifier(MiroRa.TelbezoFieldSelect.IpdaV6Src)]
	public class TelbezoRuleClauseV2Ipv6Src : TelbezoRuleClauseV2
	{
		public TelbezoRuleClauseV2Ipv6Src()
		{
		}

		public TelbezoRuleClauseV2Ipv6Src(Ipv6Address matchVal, MiroRa.TelbezoRuleOperator op)
			: base(MiroRa.TelbezoFieldSelect.IpdaV6Src, matchVal, op)
		{
		}
	}
	[TelbezoClauseClassifier(MiroRa.TelbezoFieldSelect.IpdaV6DestPrefix)]
	public class TelbezoRuleClauseV2Ipv6DestPrefix : TelbezoRuleClauseV2
	{
		public TelbezoRuleClauseV2Ipv6DestPrefix()
		{
		}

		public TelbezoRuleClauseV2Ipv6DestPrefix(Ipv6Address matchVal, MiroRa.TelbezoRuleOperator op)
			: base(MiroRa.TelbezoFieldSelect.IpdaV6DestPrefix, matchVal, op)
		{
		}
	}
	[TelbezoClauseClassifier(MiroRa.TelbezoFieldSelect.IpdaV6SrcPrefix)]
	public class TelbezoRuleClauseV2Ipv6SrcPrefix : TelbezoRuleClauseV2
	{
		public TelbezoRuleClauseV2Ipv6SrcPrefix()
		{
		}

		public TelbezoRuleClauseV2Ipv6SrcPrefix(Ipv6Address matchVal, MiroRa.TelbezoRuleOperator op)
			: base(MiroRa.TelbezoFieldSelect.IpdaV6SrcPrefix, matchVal, op)
		{
		}
	}
	[TelbezoClauseClassifier(MiroRa.TelbezoFieldSelect.IpdaV6NextHeader)]
	public class TelbezoRuleClauseV2Ipv6NextHeader : TelbezoRuleClauseV2
	{
		public TelbezoRuleClauseV2Ipv6NextHeader()
		{
		}

		public TelbezoRuleClauseV2Ipv6NextHeader(Ipv6Address matchVal, MiroRa.TelbezoRuleOperator op)
			: base(MiroRa.TelbezoFieldSelect.IpdaV6NextHeader, matchVal, op)
		{
		}
	}

	public class HostTelbezoRule : AutoPackable
	{
		[MessageField(PackAttributes.ManagementByte)]
		public byte precidence;

		[MessageField(PackAttributes.ManagementByte)]
		public byte destQ;

		[MessageField(PackAttributes.ManagementByte)]
		public byte priMarking;

		/// <summary>
		/// Must equal clauses.Length. The params constructor derives it, but code that assigns
		/// clauses directly must update it too.
		/// </summary>
		[MessageField(PackAttributes.ArrayCount | PackAttributes.ManagementByte)]
		public byte clauseCount;

		/// <summary>
		/// Declared with the base clause type; the default is an empty TelbezoRuleClause array.
		/// </summary>
		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoRuleClauseBase[] clauses = new TelbezoRuleClause[0];

		public HostTelbezoRule()
		{
		}

		/// <summary>
		/// Accepts only TelbezoRuleClause entries and stores the array as given. HostTelbezoRule(1,
		/// 2, 3) with no clauses yields clauseCount 0 and an empty array, while an explicit null
		/// throws at the Length read.
		/// </summary>
		public HostTelbezoRule(byte precidence, byte destQ, byte priMarking, params TelbezoRuleClause[] clauses)
		{
			this.precidence = precidence;
			this.destQ = destQ;
			this.priMarking = priMarking;
			// A length above 255 wraps in the byte cast, so 256 clauses give clauseCount 0.
			this.clauseCount = (byte)clauses.Length;
			this.clauses = clauses;
		}
	}
}
