/*
 * Builds a statistics preset in which the user picks ONUs and then receives stat categories for
 * the OLT and ONU ports and queues tied to those ONUs. CollectUserInput fills Onus from a dialog,
 * and GetCategories then concatenates six lazy generators, each of which walks Onus directly or
 * the OLT list that GetOlts derives from it. Onus is null until a dialog is confirmed, so the
 * categories can only be built after CollectUserInput has returned true. Every selection uses
 * AllNonZero mode and carries the owning OLT's MAC.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Utilities;

using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.ONU_Templates;
using PortLabel = PcHostGui.Templates.PortLabel;

namespace PcHostGui.CustomStats
{

	public class OnuPacketLossDebugSystemPreset : SystemPreset
	{
		public OnuPacketLossDebugSystemPreset()
		{
			// Null means no selection yet; building categories in this state throws on the first
			// foreach over Onus.
			Onus = null;
		}

		public override string Name
		{
			get { return "ONU Packet Loss Debug"; }
		}

		public List<OnuTemplate> Onus { get; private set; }

		protected override bool CollectUserInput(Form parentForm, List<OltTemplate> olts)
		{
			//Create and initialize the MultiDeviceSelector
			MultiDeviceSelector device_selector = new MultiDeviceSelector();
			device_selector.Olts.AddRange(olts);
			// The filter lists only OnuTemplate instances, which the cast in ConvertAll below
			// relies on.
			device_selector.ShownDeviceFilter = delegate(FirstClassDeviceTemplate t)
			{
				return (t as OnuTemplate != null);
			};
			device_selector.BuildList();

			//Get the user selection
			OKCancelDialog selector = new OKCancelDialog("Select ONUs", device_selector);
			// On cancel this returns before assignment, so Onus keeps whatever an earlier
			// confirmed selection set.
			if (selector.ShowDialog(parentForm) != DialogResult.OK)
				return false;

			Onus = device_selector.GetSelected().ConvertAll<OnuTemplate>(delegate(FirstClassDeviceTemplate d) { return (OnuTemplate)d; });

			return true;
		}

		protected override IEnumerable<StatCategory> GetCategories()
		{
			List<StatCategory> categories = new List<StatCategory>();

			// AddRange enumerates each generator at once, in this order: OLT network ports, OLT
			// queues, OLT PON ports, then the ONU PON ports, queues and user ports.
			categories.AddRange(GetOltNniCategories());
			categories.AddRange(GetOltFifoCategories());
			categories.AddRange(GetOltEponCategories());
			categories.AddRange(GetOnuEponCategories());
			categories.AddRange(GetOnuFifoCategories());
			categories.AddRange(GetOnuUniCategories());

			return categories;
		}

		List<OltTemplate> GetOlts()
		{
			// Keyed by MAC so that several selected ONUs on one OLT yield that OLT once; for
			// example, three ONUs spread over two OLTs give a two-entry list.
			Dictionary<MacAddress, OltTemplate> olts = new Dictionary<MacAddress,OltTemplate>();
			foreach (OnuTemplate onu in Onus)
			{
				if (!olts.ContainsKey(onu.Olt.Mac))
					olts[onu.Olt.Mac] = onu.Olt;
			}

			List<OltTemplate> olt_list = new List<OltTemplate>(olts.Values);
			// Sorting by MAC gives the per-OLT categories a stable order that does not depend on
			// the order of the ONU selection.
			olt_list.Sort(delegate(OltTemplate o1, OltTemplate o2) { return o1.Mac.CompareTo(o2.Mac); });

			return olt_list;
		}

		IEnumerable<StatCategory> GetOltNniCategories()
		{
			foreach (OltTemplate olt in GetOlts())
			{
				// Each NNI port yields two categories, Rx then Tx, so an OLT with two NNI ports
				// contributes four.
				for (ushort port_index = 0; port_index < olt.Info.NumNniPorts; ++port_index)
				{
					//Yield the NNI stats
					TaggedLabel nni_label = olt.NniPorts[port_index].Label;
					StatIDSelector.Selection nni =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = nni_label,
							Group = StatisticGroup.NniRx,
							OltMac = olt.Mac,
						};
					yield return new StatCategory(nni);

					StatIDSelector.Selection nni_extended =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = nni_label,
							Group = StatisticGroup.NniTx,
							OltMac = olt.Mac,
						};
					yield return new StatCategory(nni_extended);
				}
			}
		}

		IEnumerable<StatCategory> GetOltFifoCategories()
		{
			foreach (OnuTemplate onu in Onus)
			{
				foreach (LinkTemplate link in onu.GetAllLinks())
				{
					// A fresh list for each link collects its upstream unicast queues followed by
					// its multicast queues, and each one becomes an OLT queue category addressed
					// by path endpoint and queue index.
					List<OltQueueLabel> TxFifoList = new List<OltQueueLabel>();
					TxFifoList.AddRange(link.Functions.GetAssocatedUnicastQueues(LinkFunctionsTemplate.QueueDirection.Upstream));
					TxFifoList.AddRange(link.Functions.GetAssocatedMulticastQueues());
					foreach (OltQueueLabel queue in TxFifoList)
					{
						StatIDSelector.Selection link_fifo =
							new StatIDSelector.Selection
							{
								Mode = StatIDSelector.ElementMode.AllNonZero,
								Label = new TaggedLabel { Type = TaggedLabelType.OltQueue, PathID = queue.PathEndpointID, QueueNumber = queue.QueueIndex },
								Group = StatisticGroup.OltQueue,
								OltMac = onu.Olt.Mac,
							};
						yield return new StatCategory(link_fifo);
					}
				} 
			}
		}

		IEnumerable<StatCategory> GetOltEponCategories()
		{
			foreach (OltTemplate olt in GetOlts())
			{
				// Each EPON port yields four categories in this order: MAC Rx, LIF Rx, LIF Tx, MAC
				// Tx.
				for (ushort port_index = 0; port_index < olt.Info.NumEponPorts; ++port_index)
				{
					//Yield the PON stats
					var pon_label = olt.EponPorts[port_index].Label;
					StatIDSelector.Selection pon =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = pon_label,
							Group = StatisticGroup.EponMacRx,
							OltMac = olt.Mac,
						};
					yield return new StatCategory(pon);

					//Yield the DBA stats
					StatIDSelector.Selection pon_dba =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = pon_label,
							Group = StatisticGroup.EponLifRx,
							OltMac = olt.Mac,
						};
					yield return new StatCategory(pon_dba);

					StatIDSelector.Selection pon_secure =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = pon_label,
							Group = StatisticGroup.EponLifTx,
							OltMac = olt.Mac,
						};
					yield return new StatCategory(pon_secure);

					StatIDSelector.Selection pon_extended =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = pon_label,
							Group = StatisticGroup.EponMacTx,
							OltMac = olt.Mac,
						};
					yield return new StatCategory(pon_extended);
				}
			}
		}

		IEnumerable<StatCategory> GetOnuEponCategories()
		{
			foreach (OnuTemplate onu in Onus)
			{
				// The ONU port count comes from onu.Info.Info, not the single Info level used for
				// OLTs.
				for (ushort port_index = 0; port_index < onu.Info.Info.NumEponPorts; ++port_index)
				{
					var port_label = onu.EponPorts[port_index].Label;
					StatIDSelector.Selection port =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = port_label,
							Group = StatisticGroup.OnuEponRx,
							OltMac = onu.Olt.Mac,
						};
					yield return new StatCategory(port);

					StatIDSelector.Selection port_extended =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = port_label,
							Group = StatisticGroup.OnuEponTx,
							OltMac = onu.Olt.Mac,
						};
					yield return new StatCategory(port_extended);
				}
			}
		}

		IEnumerable<StatCategory> GetOnuFifoCategories()
		{
			foreach (OnuTemplate onu in Onus)
			{
				// The revert runs lazily, when enumeration reaches this ONU, and it changes the
				// ONU's queue configuration as a side effect. The port and link counts below are
				// read after it.
				if (onu.QueueConfig.Dirty)
					onu.QueueConfig.Revert();

				//Yield all of the UNI queues
				for (ushort port_index = 0; port_index < onu.QueueConfig.Ports.Count; ++port_index)
				{
					// One category per configured queue size entry, so a port with four sizes
					// yields queue numbers 0 to 3.
					for (ushort queue_index = 0; queue_index < onu.QueueConfig.Ports[port_index].Sizes.Count; ++queue_index)
					{
						StatIDSelector.Selection onu_uni_fifo =
							new StatIDSelector.Selection
							{
								Mode = StatIDSelector.ElementMode.AllNonZero,
								Label = new TaggedLabel
								{
									Type = TaggedLabelType.OnuPortQueue,
									Mac = onu.Mac,
									PortLabel = new PortLabel(Ixnedex.Utils.Internal.PortType.User, port_index),
									QueueNumber = queue_index,
								},
								Group = StatisticGroup.OnuQueue,
								OltMac = onu.Olt.Mac,
							};
						yield return new StatCategory(onu_uni_fifo);
					}
				}

				//Yield all of the NNI queues
				for (ushort llid_index = 0; llid_index < onu.QueueConfig.Links.Count; ++llid_index)
				{
					for (ushort queue_index = 0; queue_index < onu.QueueConfig.Links[llid_index].Sizes.Count; ++queue_index)
					{
						StatIDSelector.Selection onu_nni_fifo =
							new StatIDSelector.Selection
							{
								Mode = StatIDSelector.ElementMode.AllNonZero,
								Label = new TaggedLabel
								{
									Type = TaggedLabelType.OnuLinkQueue,
									Mac = new MacAddress(onu.Mac.ToLong() + llid_index),
									QueueNumber = queue_index,
								},
								Group = StatisticGroup.OnuQueue,
								OltMac = onu.Olt.Mac,
							};
						yield return new StatCategory(onu_nni_fifo);
					}
				}
			}
		}

		IEnumerable<StatCategory> GetOnuUniCategories()
		{
			foreach (OnuTemplate onu in Onus)
			{
				// Like the EPON loop, this counts user ports from onu.Info.Info and yields an Rx
				// and a Tx category for each port.
				for (ushort port_index = 0; port_index < onu.Info.Info.NumUserPorts; ++port_index)
				{
					//Yield the UNI port stats
					var uni_label = onu.UserPorts[port_index].Label;
					StatIDSelector.Selection uni =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = uni_label,
							Group = StatisticGroup.UniRx,
							OltMac = onu.Olt.Mac,
						};
					yield return new StatCategory(uni);

					StatIDSelector.Selection uni_extended =
						new StatIDSelector.Selection
						{
							Mode = StatIDSelector.ElementMode.AllNonZero,
							Label = uni_label,
							Group = StatisticGroup.UniTx,
							OltMac = onu.Olt.Mac,
						};
					yield return new StatCategory(uni_extended);
				}
			}
		}
	}
}
