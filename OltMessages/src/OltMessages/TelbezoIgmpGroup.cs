/*
 * Defines IGMP group-set bodies chosen by label type. TelbezoHostIgmpGroupSetBase holds lblType,
 * the field that ClassifiedBy ties to TelbezoHostIgmpGroupSetClassifierAttribute. Each typed
 * subclass is tagged with one label value and passes that same value to the base constructor, so a
 * built object carries the label its tag names; keep the two in step when adding a subclass. The
 * three typed subclasses each hold an array of their matching entry class.
 * TelbezoHostIgmpGroupUnknown holds raw bytes under a tag with no value.
 */
namespace OltMessages
{
	using System;
	using AutoPacker;
	using Utilities;

	[AttributeUsage(AttributeTargets.Class)]
	public class TelbezoHostIgmpGroupSetClassifierAttribute : ObjectClassifierAttribute
	{
		public TelbezoHostIgmpGroupSetClassifierAttribute(object classifier)
			: base(classifier)
		{
		}

		public TelbezoHostIgmpGroupSetClassifierAttribute()
		{
		}
	}

	public class TelbezoHostIgmpGroupSetBase : AutoPackable, IUsesClassifier
	{
		[MessageField(PackAttributes.ManagementByte)]
		[ClassifiedBy(typeof(TelbezoHostIgmpGroupSetClassifierAttribute))]
		public TelbezoMcastHostLabel lblType;

		public TelbezoHostIgmpGroupSetBase()
		{
		}

		/// <summary>
		/// Every typed subclass calls this overload; the parameterless one leaves lblType at the
		/// enum default.
		/// </summary>
		public TelbezoHostIgmpGroupSetBase(TelbezoMcastHostLabel lblType)
		{
			this.lblType = lblType;
		}
	}

	[TelbezoHostIgmpGroupSetClassifier(TelbezoMcastHostLabel.McastDaMacSaMac)]
	public class TelbezoHostIgmpGroupByDaSa : TelbezoHostIgmpGroupSetBase
	{
		[MessageField(PackAttributes.ArrayLength | PackAttributes.ManagementByte)]
		public TelbezoHostDaSa[] groups = new TelbezoHostDaSa[0];

		public TelbezoHostIgmpGroupByDaSa() 
			: base(TelbezoMcastHostLabel.McastDaMacSaMac)
		{
		}

		/// <summary>
		/// params lets callers list entries inline. Passing null explicitly stores null in place of
		/// the empty default array.
		/// </summary>
		public TelbezoHostIgmpGroupByDaSa(params TelbezoHostDaSa[] groups) 
			: base(TelbezoMcastHostLabel.McastDaMacSaMac)
		{
			this.groups = groups;
		}
	}

	[TelbezoHostIgmpGroupSetClassifier(TelbezoMcastHostLabel.McastDaMacVid)]
	public class TelbezoHostIgmpGroupByDaVlan : TelbezoHostIgmpGroupSetBase
	{
		[MessageField(PackAttributes.ArrayLength | PackAttributes.ManagementByte)]
		public TelbezoHostDaVlan[] groups = new TelbezoHostDaVlan[0];

		public TelbezoHostIgmpGroupByDaVlan() 
			: base(TelbezoMcastHostLabel.McastDaMacVid)
		{
		}

		public TelbezoHostIgmpGroupByDaVlan(params TelbezoHostDaVlan[] groups) 
			: base(TelbezoMcastHostLabel.McastDaMacVid)
		{
			this.groups = groups;
		}
	}

	[TelbezoHostIgmpGroupSetClassifier(TelbezoMcastHostLabel.McastDaMacOnly)]
	public class TelbezoHostIgmpGroupByDa : TelbezoHostIgmpGroupSetBase
	{
		[MessageField(PackAttributes.ArrayLength | PackAttributes.ManagementByte)]
		public TelbezoHostDa[] groups = new TelbezoHostDa[0];

		public TelbezoHostIgmpGroupByDa()
			: base(TelbezoMcastHostLabel.McastDaMacOnly)
		{
		}

		public TelbezoHostIgmpGroupByDa(params TelbezoHostDa[] groups)
			: base(TelbezoMcastHostLabel.McastDaMacOnly)
		{
			this.groups = groups;
		}
	}

	/// <summary>
	/// Uses the parameterless base constructor, so lblType stays at the enum default until
	/// assigned.
	/// </summary>
	[TelbezoHostIgmpGroupSetClassifier]
	public class TelbezoHostIgmpGroupUnknown : TelbezoHostIgmpGroupSetBase
	{
		[MessageField(PackAttributes.ArrayLength | PackAttributes.ManagementByte)]
		public byte[] val = new byte[0];
	}

}
