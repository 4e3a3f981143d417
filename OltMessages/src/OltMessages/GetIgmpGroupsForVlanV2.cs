using Utilities;
using AutoPacker;
using System.Xml.Serialization;
using OltCommunicationLib;

namespace OltMessages
{	
	#region GetIgmpGroupsForVlanV2
	/// <summary>
	/// IGMP version 2
	/// </summary>
	public class GetIgmpGroupsForVlanV2 : AutoPackMessage,
		IGetMessage
	{
		/// <summary>
		/// vid value to search for.
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public ushort vlan;

		/// <summary>
		/// Together with vlan, selects which port's groups to fetch; it defaults to the default OLT
		/// port.
		/// </summary>
		[MessageField(PackAttributes.DntDisplay)]
		public TaggedPortLabel portLabel = new OltTaggedPortLabel(PortLabel.Default);

		/// <summary>
		/// size in packet header indicates how many groups were found 
		/// (and actual size of the array in the packet).
		/// </summary>
		[MessageField(PackAttributes.Dflt)]
		public HxIgmpGroupEntryGetOrSet[] groups = 
			new HxIgmpGroupEntryGetOrSet[0];

		/// <summary>
		/// The reply fills groups, and its length comes from the packet size instead of a count
		/// field.
		/// </summary>
		public void SetToGetMessage()
		{
			SetType(MessageTypes.GetReq, MessageIds.GetIgmpGroupStatusPerVlanV2);
		}
	}
	#endregion
}
