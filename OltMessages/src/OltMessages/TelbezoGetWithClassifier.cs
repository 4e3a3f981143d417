/*
 * Base element of the multicast group arrays: a length byte, a label type and a user VLAN that
 * starts as a new VlanTag. lblType is the field that ClassifiedBy links to
 * TelbezoHostGetGroupClassifierAttribute, whose argument names the label value a subclass stands
 * for.
 */
namespace OltMessages
{
	using System;
	using AutoPacker;
	using Utilities;

	[AttributeUsage(AttributeTargets.Class)]
	public class TelbezoHostGetGroupClassifierAttribute : ObjectClassifierAttribute
	{
		public TelbezoHostGetGroupClassifierAttribute(object classifier)
			: base(classifier)
		{
		}

		public TelbezoHostGetGroupClassifierAttribute()
		{
		}
	}

	public class HostTelbezoMcastGroupBase : AutoPackable, IUsesClassifier
	{
		[MessageField((PackAttributes)128)]
		public byte length;

		[MessageField((PackAttributes)128)]
		[ClassifiedBy(typeof(TelbezoHostGetGroupClassifierAttribute))]
		public TelbezoMcastHostLabel lblType;

		[MessageField(PackAttributes.ManagementByte)]
		public VlanTag userVlan = new VlanTag();
	}
}
