/*
 * Wraps bridge VLAN and priority-VLAN provisioning for a link in static calls. Each call builds a
 * message, marks it as set, delete or get, and passes it to SendMsg from ProvBase. The get methods
 * read their results back from the same message object after SendMsg returns, so they rely on
 * SendMsg filling that object in.
 */
using System;

using OltCommunicationLib;

using Utilities;

namespace OltMessages.HostUtilities
{
	public class ProvBridge : ProvBase
	{
		private static void Status(string s)
		{
			Debug("ProvBridge: " + s);
		}

		public static void SetPriVlan(MacAddress link, UInt16 vid, byte upCos, byte minPri, byte maxPri, byte switchOnTos, byte txNonTos)
		{
			ManagePriorityVlan msg = new ManagePriorityVlan();
			msg.link = link;
			msg.vlanID = vid;
			msg.upstreamCos = upCos;
			msg.minPriDownstream = minPri;
			msg.maxPriDownstream = maxPri;
			msg.switchOnTosOrCos = switchOnTos;
			msg.transmitNonTosFrames = txNonTos;
			msg.SetToSetMessage();
			SendMsg(msg);
		}

		public static void SetVlan(MacAddress link, VLANTag tag)
		{
			SetVLANTagMessage msg = new SetVLANTagMessage();
			msg.linkLabel = link;
			msg.tagToAdd = tag;
			msg.SetToSetMessage();
			SendMsg(msg);
		}

		public static void DeleteVlan(MacAddress link, VLANTag tag)
		{
			DeleteVLANTagMessage msg = new DeleteVLANTagMessage();
			msg.linkLabel = link;
            // Only the tag's entire ID value is sent; the rest of the VLANTag is not used here.
            msg.vlanIDToDelete = tag.idTag.EntireTag;
			msg.SetToDeleteMessage();
			SendMsg(msg);
		}

		public static void DeletePriVlan(MacAddress link, UInt16 vid, byte upCos)
		{
			ManagePriorityVlan msg = new ManagePriorityVlan();
			msg.link = link;
			// Only link, VLAN ID and upstream CoS are set for the delete; the downstream priority
			// and ToS fields keep their defaults.
			msg.upstreamCos = upCos;
			msg.vlanID = vid;
			msg.SetToDeleteMessage();
			SendMsg(msg);
		}

		public static UtilityBridgeVlans GetVlans(MacAddress link)
		{
			GetVLANTagsforLLMessage msg = new GetVLANTagsforLLMessage();
			msg.linkToGet = link;
			msg.SetToGetMessage();
			SendMsg(msg);

			UtilityBridgeVlans ret = new UtilityBridgeVlans();
			ret.Link = link;
			ret.Vlans = msg.VLANTags;
			return ret;
		}

		public static UtilityBridgePriVlan GetPriVlan(MacAddress link)
		{
			ManagePriorityVlan msg = new ManagePriorityVlan();
			msg.link = link;
			msg.SetToGetMessage();
			SendMsg(msg);

			UtilityBridgePriVlan ret = new UtilityBridgePriVlan();
			// Link is taken from the message after the exchange, whereas GetVlans copies its
			// argument.
			ret.Link = msg.link;
			ret.Vid = msg.vlanID;
			ret.UpCos = msg.upstreamCos;
			ret.MinPri = msg.minPriDownstream;
			ret.MaxPri = msg.maxPriDownstream;
			ret.SwitchOnTos = msg.switchOnTosOrCos;
			ret.TxNonTos = msg.transmitNonTosFrames;

			return ret;
		}
	}
}
