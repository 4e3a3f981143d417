/*
 * Keeps local copies of a link's bridge VLAN settings and moves them to and from the device
 * through ProvBridge and ManagementBridge. Refresh overwrites the local fields with what
 * ProvBridge returns, while Commit and Delete send the local values, so Link must be set first.
 * UtilityBridgeVlans handles a VLAN tag list; UtilityBridgePriVlan handles one priority VLAN
 * entry.
 */
using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using System.Net.Sockets;
using OltMessages;

namespace OltMessages.HostUtilities
{
	public class UtilityBridgeVlans
	{
		private MacAddress         link;
		private VLANTag[]          vlans;

		public MacAddress Link
		{
			get { return this.link; }
			set { this.link = value; }
		}
		public VLANTag[] Vlans
		{
			get { return this.vlans; }
			set { this.vlans = value; }
		}

		public void Refresh()
		{
			UtilityBridgeVlans UtilBridge = ProvBridge.GetVlans(this.link);
			this.link  = UtilBridge.Link;
			this.vlans = UtilBridge.Vlans;
		}
		
		public void Commit()
		{
			ManagementBridge.SetVlans(this.vlans, new MacAddress[] {this.link});
		}

		/// <summary>
		/// Sends the whole current list for deletion; this.vlans keeps its entries locally.
		/// </summary>
		public void Delete()
		{
			ManagementBridge.DeleteVlans(this.vlans, new MacAddress[] {this.link});
		}
		
		/// <summary>
		/// Removes each given tag from the local list by matching idTag.EntireTag, then sends only
		/// the given tags. A missing or repeated tag throws UtilityException before this.vlans
		/// changes or anything is sent; for example, vlans {100, 200} with Delete(200) leaves
		/// {100}.
		/// </summary>
		public void Delete( params VLANTag[] delete )
		{
			System.Collections.ArrayList newVlans = new System.Collections.ArrayList(this.vlans);

			foreach(VLANTag victim in delete)
			{
				bool found = false;

				foreach(VLANTag curVlan in newVlans)
				{
					if(curVlan.idTag.EntireTag == victim.idTag.EntireTag)
					{
						found = true;
						newVlans.Remove(curVlan);
						// Break is required here: continuing the foreach after Remove would throw
						// InvalidOperationException.
						break;
					}
				}

				if(!found)
				{
					throw(new UtilityException(victim + " not in current provisioning"));
				}
			}

			this.vlans = (VLANTag[])newVlans.ToArray(typeof(VLANTag));
			ManagementBridge.DeleteVlans(delete, new MacAddress[] {this.link});
		}
	}

	public class UtilityBridgePriVlan
	{
		private MacAddress         link;
		private UInt16			   vid;
		private byte               upCos;
		private byte			   minPri;
		private byte			   maxPri;
		private byte			   switchOnTos;
		private byte			   txNonTos;

		public MacAddress Link
		{
			get { return this.link; }
			set { this.link = value; }
		}
		
		public UInt16 Vid
		{
			get { return this.vid; }
			set { this.vid = value; }
		}
		
		public byte UpCos
		{
			get { return this.upCos; }
			set { this.upCos = value; }
		}
		
		public byte MinPri
		{
			get { return this.minPri; }
			set { this.minPri = value; }
		}
		
		public byte MaxPri
		{
			get { return this.maxPri; }
			set { this.maxPri = value; }
		}
		
		public byte SwitchOnTos
		{
			get { return this.switchOnTos; }
			set { this.switchOnTos = value; }
		}
		
		public byte TxNonTos
		{
			get { return this.txNonTos; }
			set { this.txNonTos = value; }
		}


		public void Commit()
		{
			ProvBridge.SetPriVlan(link, vid, upCos, minPri, maxPri, switchOnTos, txNonTos);
		}

		public void Refresh()
		{
			UtilityBridgePriVlan retUB = ProvBridge.GetPriVlan(link);
			
			this.link  = retUB.Link;
			this.vid = retUB.Vid;
			this.upCos = retUB.upCos;
			this.minPri = retUB.minPri;
			this.maxPri = retUB.maxPri;
			this.txNonTos = retUB.txNonTos;
			this.switchOnTos = retUB.SwitchOnTos;
		}

		/// <summary>
		/// Only vid and upCos, with the link, identify the entry; the priority fields are not sent.
		/// </summary>
		public void Delete()
		{
			ManagementBridge.DeletePriVlan(this.vid, this.upCos, new MacAddress[] {this.link});
		}
	}
}
