/*
 * Defines packed message layouts for ONU multicast domains and ONU IGMP snooping parameters.
 * AutoPacker builds the wire form from the MessageField flags on each field. Messages that serve
 * both get and set choose their message type and ID through SetToGetMessage or SetToSetMessage,
 * while the delete message fixes its type in its constructor.
 */
using AutoPacker;
using static AutoPacker.PackAttributes;
using Utilities;

namespace OltMessages
{
	/// <summary>
	/// One multicast domain port record; each field is packed with AllTogether and HostFormat.
	/// </summary>
	public class OnuMulticastDomainPort:AutoPackable
	{
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public VlanTag upEponVid = new VlanTag();
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public VlanTag upUniVid = new VlanTag();
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public byte uni;							
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public byte maxGroups;			
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public byte messageRate;	
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public byte reserved;		
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public byte upstreamLink;		 
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public byte dnQueue;				
		[MessageField(AllTogether |  AutoPacker.PackAttributes.HostFormat)]
		public byte upQueue ;			
		public OnuMulticastDomainPort(){}
	}

	/// <summary>
	/// Nothing here derives domainCount from domains.Length, so a caller filling domains sets the
	/// count as well.
	/// </summary>
	public class HostIfOnuMulticastDomains : AutoPackMessage, IGetMessage, ISetMessage
	{ 
		[MessageField(AllTogether | HostMac)]
		public MacAddress onu = new MacAddress();
		[MessageField(AllTogether)]
		public byte domainCount ;
		/// <summary>
		/// Starts as an empty array rather than null, so a message built without domains still has
		/// an array to pack.
		/// </summary>
		[MessageField(AllTogether | HostFormat)]
		public OnuMulticastDomain[] domains = new OnuMulticastDomain[0];
		
		public void SetToSetMessage()
		{
			// Neither type is chosen by the constructor, so one of these two methods must be
			// called before sending.
			SetType(AutoPacker.MessageTypes.Set, MessageIds.SetOnuMulticastDomain);	
		}
		
		public void SetToGetMessage()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.GetOnuMulticastDomain);
		}

		public HostIfOnuMulticastDomains(){}
	}
	public class HostIfDeleteOnuMulticastDomains : AutoPackMessage
	{ 
		[MessageField(AllTogether | HostMac)]
		public MacAddress onu = new MacAddress();
		[MessageField(AllTogether)]
		public byte domainCount;
		[MessageField(AllTogether | HostFormat)]
		public OnuDomainId[] domains = new OnuDomainId[0];		

		/// <summary>
		/// Always a delete, so unlike the other messages here this one needs no type-selection
		/// call.
		/// </summary>
		public HostIfDeleteOnuMulticastDomains()
		{
			SetType(AutoPacker.MessageTypes.Delete, MessageIds.DeleteOnuMulticastDomain);
		}
	}
	/// <summary>
	/// The ONU is packed with HostMac and every parameter field with HostFormat; get and set share
	/// this one layout.
	/// </summary>
	public class HostIfOnuIpmcGlobalSnooping : AutoPackMessage, IGetMessage, ISetMessage
	{
		[MessageField(AllTogether | HostMac)]
		public MacAddress onu = new MacAddress();
		[MessageField(AllTogether | HostFormat)]		
		public byte robustnessCount;
		[MessageField(AllTogether | HostFormat)]		
		public byte lastMemberQueryCount;
		[MessageField(AllTogether | HostFormat)]			
		public OnuSnoopingFastLeave fastLeave;
		[MessageField(AllTogether | HostFormat)]		
		public OnuSnoopingMode mode;
		[MessageField(AllTogether | HostFormat)]
		public OnuGlobalSnoopingOptions options;

		public void SetToGetMessage()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.GetOnuIpmcGlobalSnoopingParameters);
		}

		public void SetToSetMessage()
		{
			SetType(AutoPacker.MessageTypes.Set, MessageIds.SetOnuIpmcGlobalSnoopingParameters);
		}
	}
}
