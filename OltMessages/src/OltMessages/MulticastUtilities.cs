/*
 * Defines ONU IP multicast group records and the message that gets, adds or deletes them. A group
 * carries a destination of type OnuIpmcDestinationBase, allowed to hold a subclass through
 * AllowDerived. The subclass is tagged by its type field, which is marked ClassifiedBy with the
 * attribute defined here. Each of the three subclasses sets type in its constructor to the value
 * named in its own classifier attribute: MAC, IPv4 or IPv6.
 */
using System;
using AutoPacker;
using static AutoPacker.PackAttributes;
using Utilities;


namespace OltMessages
{	
	public class OnuIpmcGroup: AutoPackable
	{									
		[MessageField(AllTogether | HostFormat)]
		public OnuDomainId domain = new OnuDomainId();
		[MessageField(AllTogether | HostFormat)]
		public OnuPortBitmap ports;
		[MessageField(AllTogether | HostFormat)]
		public byte reserved;
		[MessageField(AllTogether | HostFormat)]
		public OnuIpmcGroupOptions options;
		//must allocate base to a child class
		[MessageField(AllTogether | AllowDerived | HostFormat)]
		public OnuIpmcDestinationBase dest = new OnuIpmcDestinationMac();		
		[MessageField(AllTogether | HostFormat)]
		public LabelMulticastGroup group = new LabelMulticastGroup();

		public OnuIpmcGroup(){}
		/// <summary>
		/// Leaves reserved at zero; a group built with the parameterless constructor keeps the
		/// default MAC destination and an empty label group.
		/// </summary>
		public OnuIpmcGroup(OnuDomainId domain, OnuPortBitmap ports, 
			OnuIpmcGroupOptions options, OnuIpmcDestinationBase dest, 
			LabelMulticastGroup group)
		{
			this.domain = domain;
			this.ports = ports;
			this.options = options;
			this.dest = dest;
			this.group = group;
		}    
	}//OnuIpmcGroup


	/// <summary>
	/// Limited to classes, it pairs a subclass with the destination value that identifies it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class OnuIpmcDestinationClassifierAttribute: ObjectClassifierAttribute
	{
		public OnuIpmcDestinationClassifierAttribute(object classifier): base(classifier) {}
		public OnuIpmcDestinationClassifierAttribute() {}
	}//class OnuIpmcDestinationClassifierAttribute

	/// <summary>
	/// The type field is the packed tag that tells the destination subclasses apart, so it must
	/// agree with the classifier attribute of the concrete class.
	/// </summary>
	public class OnuIpmcDestinationBase : AutoPackable, IUsesClassifier
	{
		[MessageField]
		[ClassifiedBy(typeof(OnuIpmcDestinationClassifierAttribute))]		
		public OnuIpmcDestination type;
	}//class OnuIpmcDestinationBase
	
	[OnuIpmcDestinationClassifierAttribute((OnuIpmcDestination.MacDa))]
	public class OnuIpmcDestinationMac : OnuIpmcDestinationBase
	{
		public OnuIpmcDestinationMac()
		{
			// Sets the tag to match this class's attribute, so a new instance packs with a
			// consistent type value.
			type = OnuIpmcDestination.MacDa;
		}
		[MessageField]
		public MacAddress mac = new MacAddress();
	}//class OnuIpmcDestinationMac
	
	[OnuIpmcDestinationClassifierAttribute((OnuIpmcDestination.Ipv4Da))]
	public class OnuIpmcDestinationIpv4 : OnuIpmcDestinationBase
	{
		public OnuIpmcDestinationIpv4()
		{
			type = OnuIpmcDestination.Ipv4Da;
		}
		[MessageField]		
		public IpAddress ip = new IpAddress();
	}//class OnuIpmcDestinationIpv4	
	
	[OnuIpmcDestinationClassifierAttribute((OnuIpmcDestination.Ipv6Da))]	
	public class OnuIpmcDestinationIpv6 : OnuIpmcDestinationBase
	{
		public OnuIpmcDestinationIpv6()
		{
			type = OnuIpmcDestination.Ipv6Da;
		}
		[MessageField]		
		public Ipv6Address ip = new Ipv6Address();
	}//class OnuIpmcDestinationIpv6

	/// <summary>
	/// groupCount is a separate packed field and is not computed from groups; the same layout
	/// serves get, add and delete, chosen by the SetTo methods.
	/// </summary>
	public class HostIfOnuIpmcGroups : AutoPackMessage, IGetMessage, IAddMessage, IDeleteMessage
	{
		[MessageField(AllTogether | HostMac)]
		public MacAddress onu = new MacAddress();
		[MessageField(AllTogether)]
		public byte groupCount;
		[MessageField(AllTogether | HostFormat)]
		public OnuIpmcGroup[] groups = new OnuIpmcGroup[0];

		public void SetToGetMessage()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.GetOnuIpmcGroups);
		}
		public void SetToAddMessage()
		{
			SetType(AutoPacker.MessageTypes.Add, MessageIds.AddOnuIpmcGroups);
		}
		public void SetToDeleteMessage()
		{
			SetType(AutoPacker.MessageTypes.Delete, MessageIds.DeleteOnuIpmcGroups);
		}
	}//class HostIfOnuIpmcGroups
}//namespace
