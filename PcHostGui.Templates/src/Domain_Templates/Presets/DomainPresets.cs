using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Dest_Templates.Presets;
using PcHostGui.Templates.OLT_Templates;
using SharedControls;
using Ixnedex.Host.HostLibs.HostExtensions;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.Domain_Templates.Presets
{
	public static class DomainPresets
	{
		/// <summary>
		/// The number of queues per multicast path when creating any IPMC multicast links.
		/// </summary>
		private const int DefaultIpmcQueuesPerPath = 10;

		/// <summary>
		/// The size of the queues for paths created by the preset.  Currently set to the max possible queue size.
		/// </summary>
		private const ushort DefaultIpmcQueueSize = (ushort)0x100;

		/// <summary>
		/// Returns a list of presets, sorted nicely into preset categories.
		/// </summary>
		/// <returns>A list of all configuration presets, sorted by category.</returns>
		public static List<DomainPresetCategory> GetAllPresets()
		{
			var retVal = new List<DomainPresetCategory>();
			// Any public, non-abstract nested type that implements IDomainPreset is listed
			// automatically. A new preset only needs to be nested here. Each one must have a
			// public parameterless constructor for Activator.
			foreach (Type presetType in typeof(DomainPresets).GetNestedTypes(BindingFlags.Public))
			{
				if (typeof(IDomainPreset).IsAssignableFrom(presetType) && !presetType.IsAbstract)
				{
					var preset = (IDomainPreset)Activator.CreateInstance(presetType);
					string categoryName = preset.CategoryName;
					// Categories appear in the order their first preset is found, and presets keep
					// the reflection order within a category.
					DomainPresetCategory category = retVal.Find(c => c.Name == categoryName);
					if (category == null)
					{
						category = new DomainPresetCategory(categoryName);
						retVal.Add(category);
					}
					category.Presets.Add(preset);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Builds a rule that forwards all traffic to a queue, optionally adding a link set.
		/// </summary>
		/// <param name="setType">The kind of link set to add.</param>
		/// <param name="queueIdx">The queue index to forward to.</param>
		/// <returns>The forwarding rule.</returns>
		public static OltAdvFilterRule GetAlwaysForwardRule(LinkSetType setType, ushort queueIdx)
		{
			// Precedence 10 is the base for forwarding rules. GetNonIPForwardRule raises its copy
			// to 12.
			var retVal = new OltAdvFilterRule { Precedence = 10 };
			retVal.Clauses.Add(new OltAdvFilterClause { Operator = FilterOperator.All });
			// Existing paths are cleared first, so the rule forwards only to the queue added next.
			retVal.Actions.Add(new OltAdvFilterAction { Result = OltRuleCmd.NoOperation });
			retVal.Actions.Add(new OltAdvFilterAction
			{
				Result = OltRuleCmd.SetQueue,
				Param = new OltAdvFilterActionParam { Queue = new OltQueueLabel(0, queueIdx) },
			});
			// With LinkSetType.None, only the queue is set and no current-path link set is added.
			if (setType != LinkSetType.None)
			{
				if (setType == LinkSetType.Unicast)
				{
					retVal.Actions.Add(new OltAdvFilterAction
					{
						Result = OltRuleCmd.SetUnicastLink,
						Param = new OltAdvFilterActionParam { LinkOffset = 0 },
					});
				}
				else if (setType == LinkSetType.Multicast)
				{
					retVal.Actions.Add(new OltAdvFilterAction
					{
						Result = OltRuleCmd.SetMulticastLink,
						Param = new OltAdvFilterActionParam { LinkOffset = 0 },
					});
				}
			}
			return retVal;
		}

		/// <summary>
		/// Builds a forwarding rule that only matches a range of CoS or ToS priorities.
		/// </summary>
		/// <param name="minPri">Minimum priority (inclusive).</param>
		/// <param name="maxPri">Maximum priority (inclusive).</param>
		/// <param name="ipTos">True to match IP ToS, false to match VLAN CoS.</param>
		/// <param name="setType">The kind of link set to add.</param>
		/// <param name="queueIdx">The queue index to forward to.</param>
		/// <returns>The forwarding rule.</returns>
		public static OltAdvFilterRule GetPriForwardRule(byte minPri, byte maxPri, bool ipTos, LinkSetType setType, ushort queueIdx)
		{
			OltAdvFilterRule retVal = GetAlwaysForwardRule(setType, queueIdx);
			// The catch-all clause from the base rule is replaced by the two range bounds. Both
			// must hold, giving minPri <= pri <= maxPri.
			retVal.Clauses.Clear();
			if (ipTos)
			{
				retVal.Clauses.Add(GetTosClause(minPri, FilterOperator.GreaterOrEqual));
				retVal.Clauses.Add(GetTosClause(maxPri, FilterOperator.LessOrEqual));
			}
			else
			{
				retVal.Clauses.Add(GetCosClause(minPri, FilterOperator.GreaterOrEqual));
				retVal.Clauses.Add(GetCosClause(maxPri, FilterOperator.LessOrEqual));
			}
			return retVal;
		}

		/// <summary>
		/// Builds a forwarding rule that matches traffic without an IP priority field.
		/// </summary>
		/// <param name="setType">The kind of link set to add.</param>
		/// <param name="queueIdx">The queue index to forward to.</param>
		/// <returns>The forwarding rule.</returns>
		public static OltAdvFilterRule GetNonIPForwardRule(LinkSetType setType, ushort queueIdx)
		{
			OltAdvFilterRule retVal = GetAlwaysForwardRule(setType, queueIdx);
			retVal.Precedence = 12;
			// The priority range clauses do not match non-IP frames. This rule catches frames that
			// have no IP priority field.
			retVal.Clauses.Clear();
			retVal.Clauses.Add(new OltAdvFilterClause
			{
				FieldSelect = OltFieldSelect.IpPriority,
				Operator = FilterOperator.NotExists,
			});
			return retVal;
		}

		/// <summary>
		/// Gets the ID of the well-known broadcast path between an NNI and a PON.
		/// </summary>
		/// <param name="olt">The OLT object.</param>
		/// <param name="nniPort">NNI port.</param>
		/// <param name="eponPort">PON port.</param>
		/// <returns>The path ID.</returns>
		private static ushort GetBroadcastPathID(OltTemplate olt, ushort nniPort, ushort eponPort)
		{
			// Well-known broadcast path IDs are laid out two per PON, one block per NNI: ID = 2 +
			// 2*pon + 2*numPons*nni. With 2 PONs, NNI 1 and PON 1 give 2 + 2 + 4 = 8. NNI 0 and
			// PON 0 always give 2.
			return (ushort)(2 + 2 * eponPort + 2 * olt.Info.NumEponPorts * nniPort);
		}

		/// <summary>
		/// Gets the well-known broadcast path between an NNI and a PON.
		/// </summary>
		/// <param name="olt">The OLT object.</param>
		/// <param name="nniPort">NNI port.</param>
		/// <param name="eponPort">PON port.</param>
		/// <returns>The OLT path.</returns>
		private static OltPath GetBroadcastPath(OltTemplate olt, ushort nniPort, ushort eponPort)
		{
			ushort pathID = GetBroadcastPathID(olt, nniPort, eponPort);
			return olt.Paths.GetPath(pathID);
		}

		/// <summary>
		/// IP multicast specific preset: Create path for all IPMIC traffic from an NNI to a PON.
		/// </summary>
		/// <param name="nniPort">NNI port.</param>
		/// <param name="eponPort">PON port (laser).</param>
		/// <returns>An OLT path.</returns>
		private static OltPathParams GetIpmcPath(ushort nniPort, ushort eponPort)
		{
			var retVal = new OltPathParams();
			retVal.EndpointA = new OltPathEndpoint { Port = new PortLabel(PortType.Pon, eponPort) };
			retVal.EndpointB = new OltPathEndpoint { Port = new PortLabel(PortType.Nni, nniPort) };
			int i;
			// EndpointA is the PON side. It gets DefaultIpmcQueuesPerPath queues of
			// DefaultIpmcQueueSize each.
			for (i = 0; i < DefaultIpmcQueuesPerPath; ++i)
			{
				retVal.EndpointA.QueueSizes.Add(DefaultIpmcQueueSize);
			}
			return retVal;
		}

		/// <summary>
		/// Common helper function for determining if a path should be created wen creating any presets that
		/// use a number of different port-mapping arrangements (meaning, which paths to create based on the
		/// "map" mode selected).
		/// </summary>
		/// <param name="eponPort">The logical PON port for a given path.</param>
		/// <param name="nniPort">The logical NNI port for a given path.</param>
		/// <param name="ports">The port map mode selected</param>
		/// <returns>True if the path should be created, false otherwise.</returns>
		private static bool PortPathShouldBeCreated(ushort eponPort, ushort nniPort, PortMapType ports)
		{
			switch (ports)
			{
				case PortMapType.None:
					return false;
				case PortMapType.OneSide:
					// OneSide keeps only the pair PON 0 / NNI 0.
					return (eponPort == 0 && nniPort == 0);
				case PortMapType.Segregated:
					// Segregated pairs each PON with the NNI of the same index only. A PON with no
					// matching NNI gets no path.
					return (eponPort == nniPort);
				case PortMapType.Mesh:
					return true;
				default:
					// An unknown map value throws instead of silently creating no path.
					throw new ApplicationException();
			}
		}

		/// <summary>
		/// Enhances the destination rule template in a domain with all-queues rules.
		/// </summary>
		/// <param name="domain">The domain to modify.</param>
		/// <param name="olt">The OLT object.</param>
		private static void SetupSingleDestDefaults(DomainTemplate domain, OltTemplate olt)
		{
			// The olt parameter is not used. The default destination always comes from the named
			// default destination preset.
			domain.DefaultDestSet = DestPresets.GetPreset(DestPresets.DefaultDestPresetName).DestSet;
		}

		/// <summary>
		/// Establishes the multicast path saved in the domain to handle IP multicast.
		/// </summary>
		/// <param name="domain">The domain to modify.</param>
		/// <param name="olt">The OLT object.</param>
		/// <param name="floodingPorts">A port-map to set up flooding paths for.</param>
		/// <param name="ipmcPorts">A port-map to set up IP multicast-specific paths for.</param>
		private static void SetupMulticastPaths(DomainTemplate domain, OltTemplate olt, PortMapType floodingPorts, PortMapType ipmcPorts)
		{
			ushort linkIndex = 0;
			for (ushort eponPort = 0; eponPort < olt.Info.NumEponPorts; ++eponPort)
			{
				var link = new DomainParamsTemplate.MulticastLink();
				// These links never allocate their own multicast link. Flooding always rides the
				// well-known broadcast paths.
				link.AllocateMcastLink = false;
				for (ushort nniPort = 0; nniPort < olt.Info.NumNniPorts; ++nniPort)
				{
					bool floodingPortsShouldBeCreated = PortPathShouldBeCreated(eponPort, nniPort, floodingPorts);
					bool ipmcPortsShouldBeCreated = PortPathShouldBeCreated(eponPort, nniPort, ipmcPorts);
					if (floodingPortsShouldBeCreated)
					{
						OltPath broadcastPath = GetBroadcastPath(olt, nniPort, eponPort);
						link.FloodingPaths.Add(new DomainParamsTemplate.MulticastPath
						{
							PathID = broadcastPath.PathID,
							PathParams = (OltPathParams)broadcastPath.Params.Clone(),
						});
					}
					if (ipmcPortsShouldBeCreated)
					{
						// Unlike flooding paths, IPMC paths carry no PathID and get no rules here.
						OltPathParams ipmcPath = GetIpmcPath(nniPort, eponPort);
						link.IpmcPaths.Add(new DomainParamsTemplate.MulticastPath { PathParams = ipmcPath });
					}
				}
				// Every flooding path gets one always-forward rule into multicast queue 0.
				for (ushort pathIndex = 0; pathIndex < link.FloodingPaths.Count; ++pathIndex)
				{
					DomainRulesTemplate.MulticastPath rules = domain.Rules.GetFloodingPath(linkIndex, pathIndex);
					rules.Rules.Add(GetAlwaysForwardRule(LinkSetType.Multicast, 0));
				}
				if (link.FloodingPaths.Count > 0 || link.IpmcPaths.Count > 0)
				{
					domain.Params.MulticastLinks.Add(link);
					// linkIndex counts only the links actually added, so the flooding rules
					// written for an empty link land in a slot that the next kept link reuses.
					++linkIndex;
				}
			}
		}

		/// <summary>
		/// Enhances the domain with a single CVID-0 key selector set to a specific VID.
		/// </summary>
		/// <param name="domain">The domain to modify.</param>
		/// <param name="cvid0">The VID to use for the new domain selector.</param>
		private static void SetupSelectorCvid0(DomainTemplate domain, ushort cvid0)
		{
			domain.Params.SelectorType = DomainParamsTemplate.DomainSelectorType.Vid;
			var selector = new DomainSelectorValue();
			// SVID is set to null so the selector keys on CVID-0 alone.
			selector.SetStackedVid(DomainSelectorVidType.Svid0, null);
			selector.SetStackedVid(DomainSelectorVidType.Cvid0, cvid0);
			domain.Selectors.Selectors.Add(selector);
		}

		/// <summary>
		/// Enhances the domain with an untagged packet selector set
		/// </summary>
		/// <param name="domain">The domain to modify.</param>
		private static void SetupSelectorUntagged(DomainTemplate domain)
		{
			domain.Params.SelectorType = DomainParamsTemplate.DomainSelectorType.Vid;
			var selector = new DomainSelectorValue();
			// With RightMask and Value both 0, this selector stands for untagged packets.
			selector.RightMask = 0;
			selector.Value = 0;
			domain.Selectors.Selectors.Add(selector);
		}

		/// <summary>
		/// Builds a clause comparing the CoS bits of CVID-0.
		/// </summary>
		/// <param name="cos">The CoS value.</param>
		/// <param name="op">The comparison operator.</param>
		/// <returns>The clause.</returns>
		private static OltAdvFilterClause GetCosClause(byte cos, FilterOperator op)
		{
			return new OltAdvFilterClause
			{
				FieldSelect = OltFieldSelect.Cvlan0,
				LeftMask = 0x30, RightMask = 13,
				MatchValue = (ulong)((cos & 7) << 13),
				Operator = op,
			};
		}

		/// <summary>
		/// Builds a clause comparing the IP ToS precedence bits.
		/// </summary>
		/// <param name="tos">The ToS value.</param>
		/// <param name="op">The comparison operator.</param>
		/// <returns>The clause.</returns>
		private static OltAdvFilterClause GetTosClause(byte tos, FilterOperator op)
		{
			return new OltAdvFilterClause
			{
				FieldSelect = OltFieldSelect.IpPriority,
				LeftMask = 0x38, RightMask = 5,
				MatchValue = (ulong)((tos & 7) << 5),
				Operator = op,
			};
		}

		/// <summary>
		/// Sets up a number of rules to make VLAN translation happen.
		/// </summary>
		/// <param name="domain">The domain to which to add the rules.</param>
		/// <param name="networkVid">The network (NNI side) VID.</param>
		/// <param name="eponVid">The user (PON side) VID.</param>
		private static void SetupVlanTranslationRules(DomainTemplate domain, ushort networkVid, ushort eponVid)
		{
			var downRule = new OltAdvFilterRule { Precedence = 14 };
			var upRule = new OltAdvFilterRule { Precedence = 14 };
			// Set up the rule clauses.
			if (networkVid == 0)
			{
				// Source filter: Untagged
				downRule.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.NotExists,
				});
			}
			else
			{
				// Source filter: CVID-0 == ??? (lower 12 bits == VID)
				downRule.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.IntWithMaskEqual,
					LeftMask = 0x34, RightMask = 0,
					MatchValue = networkVid,
				});
			}
			// The upstream rule matches on the PON-side VID, and the downstream rule on the
			// network-side VID.
			if (eponVid == 0)
			{
				// Source filter: Untagged
				upRule.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.NotExists,
				});
			}
			else
			{
				// Source filter: CVID-0 == ??? (lower 12 bits == VID)
				upRule.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.IntWithMaskEqual,
					LeftMask = 0x34, RightMask = 0,
					MatchValue = eponVid,
				});
			}
			// Set up the two rules, depending on whether or not VLAN translation is occuring.
			if (networkVid == eponVid)
			{
				// No translation; add a rule that allows bidirectional flow.
				downRule.Actions.Add(new OltAdvFilterAction { Result = OltRuleCmd.ClearDiscardFlag });
				upRule.Actions.Add(new OltAdvFilterAction { Result = OltRuleCmd.ClearDiscardFlag });
			}
			else if (networkVid == 0)
			{
				// Add CVID-0---add downstream, strip upstream.
				downRule.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.AddVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = eponVid },
				});
				upRule.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.DeleteVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
				});
			}
			else if (eponVid == 0)
			{
				// Strip CVID-0---strip downstream, add upstream.
				downRule.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.DeleteVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
				});
				upRule.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.AddVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = networkVid },
				});
			}
			else
			{
				// Translate CVID-0---rule 1.
				downRule.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.DeleteVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
				});
				// On translation the CVID-0 tag is removed before the new one is added, so the
				// frame leaves with exactly one tag.
				downRule.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.AddVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = eponVid },
				});
				// Translate CVID-0---rule 2.
				upRule.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.DeleteVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
				});
				upRule.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.AddVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = networkVid },
				});
			}
			// These lists replace any down and up rules the domain already had. Callers that add
			// rules must do so after this call.
			domain.Rules.DownRules = new List<OltAdvFilterRule> { downRule };
			domain.Rules.UpRules = new List<OltAdvFilterRule> { upRule };
			// Add some rules to translate untagged packets
			{
				OltAdvFilterRule downRule2;
				// Frames carrying VID 0, such as priority-tagged frames, are not matched by the
				// NotExists clause above. They get their own retag rule.
				if (networkVid == 0 && eponVid != 0)
				{
					// Translate untagged---rules 1
					downRule2 = new OltAdvFilterRule { Precedence = 14 };
					downRule2.Clauses.Add(new OltAdvFilterClause
					{
						FieldSelect = OltFieldSelect.Cvlan0,
						Operator = FilterOperator.IntWithMaskEqual,
						LeftMask = 0x34, RightMask = 0, MatchValue = 0,
					});
					downRule2.Actions.Add(new OltAdvFilterAction
					{
						Result = OltRuleCmd.DeleteVlanTag,
						Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
					});
					downRule2.Actions.Add(new OltAdvFilterAction
					{
						Result = OltRuleCmd.AddVlanTag,
						Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = eponVid },
					});
					domain.Rules.DownRules.Add(downRule2);
				}
				OltAdvFilterRule upRule2;
				// This is the upstream counterpart: VID-0 frames from the PON are retagged with
				// the network VID.
				if (networkVid != 0 && eponVid == 0)
				{
					// Translate untagged---rules 2.
					upRule2 = new OltAdvFilterRule { Precedence = 14 };
					upRule2.Clauses.Add(new OltAdvFilterClause
					{
						FieldSelect = OltFieldSelect.Cvlan0,
						Operator = FilterOperator.IntWithMaskEqual,
						LeftMask = 0x34,
						RightMask = 0, 
						MatchValue = 0,
					});
					upRule2.Actions.Add(new OltAdvFilterAction
					{
						Result = OltRuleCmd.DeleteVlanTag,
						Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
					});
					upRule2.Actions.Add(new OltAdvFilterAction
					{
						Result = OltRuleCmd.AddVlanTag,
						Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = networkVid },
					});
					domain.Rules.UpRules.Add(upRule2);
				}
			}
		}

		#region Preset implementations

		/// <summary>
		/// Preset: Single VLAN (one PON).
		/// </summary>
		public class Single : IDomainPreset
		{
			// User-changeable parameters
			private ushort vid = 1;

			#region IDomainPreset Members

			public string Name
			{
				get { return "Single VID (One PON)"; }
			}

			public string CategoryName
			{
				get { return "Default Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key based on user parameter
				SetupSelectorCvid0(retVal, vid);
				// Set up paths for IPMC/Broadcast
				SetupMulticastPaths(retVal, olt, PortMapType.OneSide, PortMapType.None);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("VLAN ID", 1, 4095, vid) };
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			public void SetParameterValues(List<ulong> values)
			{
				vid = (ushort)values[0];
			}

			#endregion
		}

		/// <summary>
		/// Preset: Multiple VLAN (one PON).
		/// </summary>
		public class Multi : IDomainPreset
		{
			private ushort minVid = 1, maxVid = 5;

			#region IDomainPreset Members

			public string Name
			{
				get { return "Multiple VIDs (One PON)"; }
			}

			public string CategoryName
			{
				get { return "Default Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters.
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				retVal.Params.SelectorType = DomainParamsTemplate.DomainSelectorType.Vid;
				// Set up the CVID-0 key: set none active, then in loop activate all.
				for (ushort vid = minVid; vid <= maxVid; ++vid)
				{
					var selector = new DomainSelectorValue();
					selector.SetStackedVid(DomainSelectorVidType.Svid0, null);
					selector.SetStackedVid(DomainSelectorVidType.Cvid0, vid);
					retVal.Selectors.Selectors.Add(selector);
				}
				// Set up IPMC/Broadcast paths for one-sided traffic.
				SetupMulticastPaths(retVal, olt, PortMapType.OneSide, PortMapType.None);
				// Fix up the default rule sets to route to all queues.
				SetupSingleDestDefaults(retVal, olt);
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{
				       		new DomainPresetParameter("Minimum VID", 1, 4095, minVid),
				       		new DomainPresetParameter("Maximum VID", 1, 4095, maxVid),
				       	};
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						minVid = (ushort)numericValue;
						break;
					case 1:
						maxVid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		/// <summary>
		/// Preset: Single VLAN (all PONs).
		/// </summary>
		public class AllPorts : IDomainPreset
		{
			// User-changeable parameters
			private ushort vid = 1;

			#region IDomainPreset Members

			public string Name
			{
				get { return "Single VID (Both PONs)"; }
			}

			public string CategoryName
			{
				get { return "Default Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key based on user parameter
				SetupSelectorCvid0(retVal, vid);
				// Set up paths for IPMC/Broadcast
				SetupMulticastPaths(retVal, olt, PortMapType.Mesh, PortMapType.None);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("VLAN ID", 1, 4095, vid) };
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		#endregion
		#region Bridging mode presets

		/// <summary>
		/// Generic class for bridging mode presets.  These are types of domains that were before represented
		/// as static .DOMAINBASE templates.  Since this is derived from IDomainPreset, these are fully
		/// selectable from the Set Domain dialog, just like the IPMC and Default presets shown above.
		/// </summary>
		/// <remarks>
		/// The reason all of the other domain types (including bridging modes) are not presets is that
		/// these have individual codepaths in the code instead of fully generic algorithms.  Bridging
		/// mode preset generic "recipes," given the constraints on specific fields to fill in, is possible
		/// the way it is done here.
		/// </remarks>
		public abstract class BridgingModeBase : IDomainPreset
		{
			protected enum DomainMcastLinkMode { None, Shared, UseBCast };
			protected enum DomainUpRulesMode { NoChange, Overwrite, OverwriteOrInsert, Add };
			protected enum DomainDownRulesMode { NoChange, Strip, Overwrite, DropTagged };
			protected enum DomainPriMode { None, CoS, ToS };

			#region Common data

			protected class PriRange
			{
				public byte Min { get; private set; }
				public byte Max { get; private set; }
				public byte Upstream { get; private set; }

				public PriRange(byte min, byte max, byte upstream)
				{
					Min = min;
					Max = max;
					Upstream = upstream;
				}
			}

			// User-changeable
			protected PortMapType ponMode = PortMapType.OneSide;
			protected bool igmpOn;

			#endregion
			#region Configuration switches

			public abstract string Name { get; }

			public virtual string CategoryName { get { return "Legacy Bridging Modes"; } }

			public bool UseUnmanagedDomain { get { return IsSimpleBridge; } }
			protected abstract ushort VidSelector { get; }
			protected virtual ushort TranslatedVid { get { return 0; } }
			protected virtual bool DiscardUnknownMacs { get { return false; } }
			protected abstract bool LearningEnabled { get; }
			protected virtual bool IsDedicated { get { return false; } }
			protected virtual bool IsSimpleBridge { get { return false; } }
			protected abstract DomainMcastLinkMode MulticastLinkMode { get; }
			protected abstract DomainDownRulesMode DownRulesMode { get; }
			protected abstract DomainUpRulesMode UpRulesMode { get; }
			protected virtual DomainPriMode PriMode { get { return DomainPriMode.None; } }
			/// <summary>
			/// Accessing PriRanges throws unless a subclass overrides it. Only read it when PriMode
			/// is not None.
			/// </summary>
			protected virtual List<PriRange> PriRanges { get { throw new InvalidOperationException(); } }
			/// <summary>
			/// Accessing NonIPLink also throws unless overridden. It is only read in ToS mode.
			/// </summary>
			protected virtual int NonIPLink { get { throw new InvalidOperationException(); } }

			#endregion

			#region Generation functions

			public virtual DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				var retVal = new DomainTemplate(olt);
				// Setup main parameters
				retVal.Params.DomainID = newDomainID;
				// The flags come from DiscardUnknownMacs and IsDedicated only.
				retVal.Params.CurFlags = GetFlags();
				// Configure the selector
				if (IsSimpleBridge)
				{
					SetupSelectorUntagged(retVal);
					// This overrides the untagged selector's RightMask with 0x30, leaving the
					// untagged value of 0.
					retVal.Selectors.Selectors[0].RightMask = 0x30;
				}
				else
					SetupSelectorCvid0(retVal, VidSelector);
				// Configure multicast links and paths
				SetupMulticastLinks(retVal, olt);
				// Configure the down and up rule sets
				retVal.Rules.DownRules = GetDownRules();
				retVal.Rules.UpRules = GetUpRules();
				// Configure IGMP
				SetupIgmp(retVal);
				// Create default destination
				retVal.DefaultDestSet = GetDefaultDestSet();
				return retVal;
			}

			private DomainParamsTemplate.Flags GetFlags()
			{
				var retVal = DomainParamsTemplate.Flags.None;
				if (DiscardUnknownMacs)
					retVal |= DomainParamsTemplate.Flags.DiscardUnknownMac;
				if (IsDedicated)
					retVal |= DomainParamsTemplate.Flags.Dedicated;
				return retVal;
			}

			private void SetupMulticastLinks(DomainTemplate domain, OltTemplate olt)
			{
				domain.Rules.MulticastLinks.Clear();
				domain.Params.MulticastLinks.Clear();
				if (MulticastLinkMode == DomainMcastLinkMode.None)
					return;
				// Without priority forwarding, each PON gets one link. Otherwise it gets one link
				// per priority range.
				int maxPriIndex = 1;
				if (PriMode != DomainPriMode.None)
					maxPriIndex = PriRanges.Count;
				ushort nextActiveLink = 0;		// Increment while creating
				for (ushort eponPort = 0; eponPort < olt.Info.NumEponPorts; ++eponPort)
				{
					for (int priIndex = 0; priIndex < maxPriIndex; ++priIndex)
					{
						ushort nextFloodingPathNumber = 0;		// Needed to build paths by map
						ushort nextIpmcPathNumber = 0;			// Needed to set up forwarding for broadcast stuff too
						var link = new DomainParamsTemplate.MulticastLink();
						// Shared links allocate their own multicast link and build new default
						// multicast paths. All other modes reuse the well-known broadcast paths.
						link.AllocateMcastLink = (MulticastLinkMode == DomainMcastLinkMode.Shared);
						for (ushort nniPort = 0; nniPort < olt.Info.NumNniPorts; ++nniPort)
						{
							// Set up flooding paths
							if (PortPathShouldBeCreated(eponPort, nniPort, ponMode))
							{
								DomainParamsTemplate.MulticastPath floodingPath = GetFloodingMcastPath(olt, eponPort, nniPort, !link.AllocateMcastLink);
								link.FloodingPaths.Add(floodingPath);
								// The flooding rule index is the priority index, so each
								// per-priority link floods only its own CoS/ToS range. The rule
								// slot is addressed by the count of links added so far, not by the
								// loop counters.
								domain.Rules.GetFloodingPath(nextActiveLink, nextFloodingPathNumber).Rules = GetFloodingRules(priIndex);
								++nextFloodingPathNumber;
							}
							// Set up IPMC paths
							if (priIndex == 0 && PortPathShouldBeCreated(eponPort, nniPort, GetIpmcPortMap()))
							{
								link.IpmcPaths.Add(GetIpmcMcastPath(eponPort, nniPort));
								++nextIpmcPathNumber;
								// Make sure there is an NNI->LAN broadcast path in case it's needed
								OltPath bcastPath = GetBroadcastPath(olt, nniPort, eponPort);
								// Flooding paths may already include this well-known broadcast
								// path from the step above. The check avoids adding it twice.
								if (!link.FloodingPaths.Any(p => p.PathID == bcastPath.PathID))
								{
									link.FloodingPaths.Add(new DomainParamsTemplate.MulticastPath
									{
										PathID = bcastPath.PathID,
										PathParams = (OltPathParams)bcastPath.Params.Clone(),
									});
									domain.Rules.GetFloodingPath(nextActiveLink, nextFloodingPathNumber).Rules.Add(GetAlwaysForwardRule(LinkSetType.Multicast, 0));
									++nextFloodingPathNumber;
								}
							}
						}
						// Don't add a mcast link if it's empty.  Preserves backwards compatibility for non-pri-forwarded bridging.
						if (link.FloodingPaths.Count > 0 || link.IpmcPaths.Count > 0)
						{
							domain.Params.MulticastLinks.Add(link);
							++nextActiveLink;
						}
					}
				}
			}

			private List<OltAdvFilterRule> GetFloodingRules(int linkIndex)
			{
				var retVal = new List<OltAdvFilterRule>();
				if (PriMode == DomainPriMode.None)
					retVal.Add(GetAlwaysForwardRule(LinkSetType.Multicast, 0));
				else
				{
					bool useToS = (PriMode == DomainPriMode.ToS);
					PriRange range = PriRanges[linkIndex];
					retVal.Add(GetPriForwardRule(range.Min, range.Max, useToS, LinkSetType.Multicast, 0));
					if (useToS && NonIPLink == linkIndex)
						retVal.Add(GetNonIPForwardRule(LinkSetType.Multicast, 0));
				}
				return retVal;
			}

			private DomainParamsTemplate.MulticastPath GetFloodingMcastPath(OltTemplate olt, ushort eponPort, ushort nniPort, bool useWellKnown)
			{
				if (useWellKnown)
				{
					OltPath bcastPath = GetBroadcastPath(olt, nniPort, eponPort);
					return new DomainParamsTemplate.MulticastPath
					{
						PathID = bcastPath.PathID,
						PathParams = (OltPathParams)bcastPath.Params.Clone(),
					};
				}
				else
					return new DomainParamsTemplate.MulticastPath { PathParams = OltPathParams.GetDefaultMulticast(eponPort, nniPort) };
			}

			private DomainParamsTemplate.MulticastPath GetIpmcMcastPath(ushort eponPort, ushort nniPort)
			{
				return new DomainParamsTemplate.MulticastPath { PathParams = GetIpmcPath(nniPort, eponPort) };
			}

			private PortMapType GetIpmcPortMap()
			{
				// IGMP follows the PON mode: Segregated and Mesh both give a full mesh of IPMC
				// paths. Without igmpOn, no IPMC paths are built.
				if (igmpOn)
				{
					if (ponMode != PortMapType.OneSide)
						return PortMapType.Mesh;
					else
						return PortMapType.OneSide;
				}
				else
					return PortMapType.None;
			}

			private List<OltAdvFilterRule> GetDownRules()
			{
				// Only the modes that keep the VID unchanged get the IP multicast pass-through
				// rule. Overwrite and Strip already act on the selector VID.
				bool ipmcEnabled = false;
				var retVal = new List<OltAdvFilterRule>();
				switch (DownRulesMode)
				{
					case DomainDownRulesMode.NoChange:
						ipmcEnabled = igmpOn;
						// No rules.
						break;
					case DomainDownRulesMode.DropTagged:
						// Precedence 9 ranks below the precedence-14 rules used elsewhere in these
						// presets.
						retVal.Add(GetDropTaggedRule(9));
						ipmcEnabled = igmpOn;
						break;
					case DomainDownRulesMode.Overwrite:
						retVal.Add(GetReplaceVlanRule(14, VidSelector, TranslatedVid));
						break;
					case DomainDownRulesMode.Strip:
						retVal.Add(GetStripVlanRule(14, VidSelector));
						break;
				}
				if (ipmcEnabled)
				{
					if (IsSimpleBridge)
						retVal.Add(GetNoChangeUntaggedRule(14));
					else
						retVal.Add(GetNoChangeVlanRule(14, VidSelector));
				}
				return retVal;
			}

			private List<OltAdvFilterRule> GetUpRules()
			{
				bool ipmcEnabled = false;
				var retVal = new List<OltAdvFilterRule>();
				switch (UpRulesMode)
				{
					case DomainUpRulesMode.NoChange:
						ipmcEnabled = igmpOn;
						// No rules.
						break;
					case DomainUpRulesMode.Overwrite:
						retVal.Add(GetReplaceVlanRule(14, VidSelector));
						break;
					case DomainUpRulesMode.OverwriteOrInsert:
						retVal.Add(GetReplaceVlanRule(14, VidSelector));
						retVal.Add(GetAddVlanIfNoneRule(14, VidSelector));
						break;
					case DomainUpRulesMode.Add:
						retVal.Add(GetAddVlanAlwaysRule(14, VidSelector));
						ipmcEnabled = igmpOn;
						break;
				}
				if (ipmcEnabled)
				{
					if (IsSimpleBridge)
						retVal.Add(GetNoChangeUntaggedRule(14));
					else
						retVal.Add(GetNoChangeVlanRule(14, VidSelector));
				}
				return retVal;
			}

			private void SetupIgmp(DomainTemplate domain)
			{
				switch (GetIpmcPortMap())
				{
					case PortMapType.OneSide:
						domain.Igmp.Enabled = true;
						domain.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultOneSide();
						break;
					case PortMapType.Segregated:
					case PortMapType.Mesh:
						domain.Igmp.Enabled = true;
						domain.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultMesh();
						break;
					default:
						domain.Igmp.Enabled = false;
						break;
				}
			}

			protected virtual DestSet GetDefaultDestSet()
			{
				DestSet retVal;
				if (PriMode == DomainPriMode.None)
				{
					string presetName = DestPresets.DefaultDestPresetName;
					retVal = DestPresets.GetPreset(presetName).DestSet;
				}
				else
				{
					retVal = new DestSet();
					retVal.Dests.Add(new DestTemplate());
					// Priority modes use one destination with one link per priority range. Each
					// link's upstream rules restamp the VID with that range's upstream CoS.
					retVal.CurrentType = DestSet.Type.MultiLink;
					bool useToS = (PriMode == DomainPriMode.ToS);
					for (int linkIndex = 0; linkIndex < PriRanges.Count; ++linkIndex)
					{
						PriRange range = PriRanges[linkIndex];
						// Create destination parameters
						var params_ = new DestParamsTemplate.DestLink();
						params_.Paths.Add(new DestParamsTemplate.DestPath());
						params_.Paths[0].PathParams = OltPathParams.GetDefaultUnicast(0, 0);
						retVal.Dests[0].Params.Links.Add(params_);
						// Create destination rules
						var rules = new DestRulesTemplate.Link();
						rules.Paths.Add(new DestRulesTemplate.Path());
						// This combines the selector VID with the range's upstream priority into
						// one 16-bit tag value.
						ushort vid = new VlanTag(VidSelector, (Priority)range.Upstream).ToU16();
						rules.Paths[0].UpRules.Add(GetAlwaysForwardRule(LinkSetType.None, 0));
						rules.Paths[0].UpRules.Add(GetReplaceVlanRule(14, vid));
						rules.Paths[0].UpRules.Add(GetAddVlanIfNoneRule(14, vid));
						rules.Paths[0].DownRules.Add(GetPriForwardRule(range.Min, range.Max, useToS, LinkSetType.Unicast, 0));
						// The non-IP rule goes only on the link chosen as NonIPLink, and only in
						// ToS mode.
						if (useToS && NonIPLink == linkIndex)
							rules.Paths[0].DownRules.Add(GetNonIPForwardRule(LinkSetType.Unicast, 0));
						retVal.Dests[0].Rules.Links.Add(rules);
					}
				}
				// Setup learning templates
				if (LearningEnabled)
					retVal.Dests[0].Learning.SetToDefaultEnabled();
				else
					retVal.Dests[0].Learning.SetToDefaultDisabled();
				return retVal;
			}

			#endregion
			#region IDomainPreset Members

			public virtual List<DomainPresetParameter> GetParameters()
			{
				var retVal = new List<DomainPresetParameter>();
				retVal.AddRange(GetCommonParameters());
				retVal.AddRange(GetExtraParameters());
				return retVal;
			}

			public virtual void SetParameterValueNumber(int idx, ulong numericValue)
			{
				// Common parameters only take choices. A numeric index below their count is
				// rejected, and higher indices are shifted so that extra parameter 0 follows the
				// common ones.
				int commonParamCount = GetCommonParameters().Count();
				if (idx < commonParamCount)
					throw new InvalidOperationException();
				else
					SetExtraParameterValueNumber(idx - commonParamCount, numericValue);
			}

			public virtual void SetParameterValueChoice(int idx, int choiceIndex)
			{
				// When IsDedicated hides "IP Multicast Enabled", the common count drops to one, so
				// choice index 1 goes to the extra parameters instead of igmpOn.
				int commonParamCount = GetCommonParameters().Count();
				if (idx < commonParamCount)
				{
					switch (idx)
					{
						case 0:
							// The UI choice list starts at "Single PON" while PortMapType starts
							// at None, so choice 0 maps to OneSide, 1 to Segregated and 2 to Mesh.
							// GetCommonParameters applies the reverse offset, so the two must
							// change together.
							ponMode = (PortMapType)choiceIndex + 1;
							break;
						case 1:
							igmpOn = (choiceIndex == 1);
							break;
						default:
							throw new NotSupportedException();
					}
				}
				else
					SetExtraParameterValueChoice(idx - commonParamCount, choiceIndex);
			}

			#endregion
			#region Individual rule builders

			protected static OltAdvFilterRule GetNoChangeVlanRule(byte precedence, ushort vlan)
			{
				var retVal = new OltAdvFilterRule { Precedence = precedence };
				retVal.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.IntWithMaskEqual,
					LeftMask = 0x34, RightMask = 0, MatchValue = vlan,
				});
				retVal.Actions.Add(new OltAdvFilterAction { Result = OltRuleCmd.ClearDiscardFlag });
				return retVal;
			}

			protected static OltAdvFilterRule GetNoChangeUntaggedRule(byte precedence)
			{
				var retVal = new OltAdvFilterRule { Precedence = precedence };
				retVal.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.NotExists,
				});
				retVal.Actions.Add(new OltAdvFilterAction { Result = OltRuleCmd.ClearDiscardFlag });
				return retVal;
			}

			protected static OltAdvFilterRule GetReplaceVlanRule(byte precedence, ushort origVid, ushort newVid)
			{
				var retVal = new OltAdvFilterRule { Precedence = precedence };
				retVal.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.IntWithMaskEqual,
					LeftMask = 0x34, RightMask = 0,
					MatchValue = origVid,
				});
				retVal.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.DeleteVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
				});
				retVal.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.AddVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = newVid },
				});
				return retVal;
			}

			protected static OltAdvFilterRule GetStripVlanRule(byte precedence, ushort oldVlan)
			{
				var retVal = new OltAdvFilterRule { Precedence = precedence };
				retVal.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.IntWithMaskEqual,
					LeftMask = 0x34, RightMask = 0,
					MatchValue = oldVlan,
				});
				retVal.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.DeleteVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
				});
				return retVal;
			}

			protected static OltAdvFilterRule GetAddVlanAlwaysRule(byte precedence, ushort newVlan)
			{
				var retVal = new OltAdvFilterRule { Precedence = precedence };
				retVal.Clauses.Add(new OltAdvFilterClause
				{
					Operator = FilterOperator.All,
				});
				retVal.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.AddVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = newVlan },
				});
				return retVal;
			}

			protected static OltAdvFilterRule GetAddVlanIfNoneRule(byte precedence, ushort newVlan)
			{
				var retVal = new OltAdvFilterRule { Precedence = precedence };
				retVal.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.NotExists,
				});
				retVal.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.AddVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = newVlan },
				});
				return retVal;
			}

			protected static OltAdvFilterRule GetReplaceVlanRule(byte precedence, ushort newVlan)
			{
				var retVal = new OltAdvFilterRule { Precedence = precedence };
				retVal.Clauses.Add(new OltAdvFilterClause
				{
					FieldSelect = OltFieldSelect.Cvlan0,
					Operator = FilterOperator.Exists,
				});
				retVal.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.DeleteVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1 },
				});
				retVal.Actions.Add(new OltAdvFilterAction
				{
					Result = OltRuleCmd.AddVlanTag,
					Param = new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = newVlan },
				});
				return retVal;
			}

			protected static OltAdvFilterRule GetDropTaggedRule(byte precedence)
			{
				var retVal = new OltAdvFilterRule { Precedence = precedence };
				retVal.Clauses.Add(new OltAdvFilterClause
				{
					Operator = FilterOperator.Exists,
					FieldSelect = OltFieldSelect.Cvlan0,
				});
				retVal.Actions.Add(new OltAdvFilterAction { Result = OltRuleCmd.SetDiscardFlag });
				return retVal;
			}

			#endregion
			#region Common parameters

			private IEnumerable<DomainPresetParameter> GetCommonParameters()
			{
				yield return new DomainPresetParameter("PON Mode",
					new[] { "Single PON", "Dual PON", "Mesh" }, true, (int)ponMode - 1);
				// Dedicated presets hide the IP multicast choice, so igmpOn keeps its field value
				// for them. This also changes the index where the extra parameters start.
				if (!IsDedicated)
				{
					yield return new DomainPresetParameter("IP Multicast Enabled",
						new[] { "No", "Yes" }, true, igmpOn ? 1 : 0);
				}
			}

			protected abstract IEnumerable<DomainPresetParameter> GetExtraParameters();

			protected abstract void SetExtraParameterValueNumber(int idx, ulong numericValue);

			protected abstract void SetExtraParameterValueChoice(int idx, int choiceIdx);

			#endregion
		}

		/// <summary>
		/// Generic preset body for a bridging mode which uses a single VID.
		/// </summary>
		public abstract class BridgingModeBaseWithVid : BridgingModeBase
		{
			protected ushort vid = 1;

			protected override ushort VidSelector
			{
				get { return vid; }
			}

			protected override IEnumerable<DomainPresetParameter> GetExtraParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("VLAN ID", 1, 4095, vid) };
			}

			protected override void SetExtraParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			protected override void SetExtraParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Bridge mode basic (was CommonViper.DOMAINBASE).
		/// </summary>
		public class BridgingModeSimpleBridge : BridgingModeBase
		{
			// User-changeable params
			private bool discardUnknownMacs;
			private bool forwardUnknownVids;

			public override string Name
			{
				get { return "Simple Bridge"; }
			}

			protected override bool IsSimpleBridge
			{
				get { return true; }
			}

			protected override ushort VidSelector
			{
				get { return 0; }
			}

			protected override bool DiscardUnknownMacs
			{
				get { return discardUnknownMacs; }
			}

			protected override bool LearningEnabled
			{
				get { return true; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.UseBCast; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return forwardUnknownVids ? DomainDownRulesMode.NoChange : DomainDownRulesMode.DropTagged; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.NoChange; }
			}

			protected override IEnumerable<DomainPresetParameter> GetExtraParameters()
			{
				var retVal = new[]
				             	{
				             		new DomainPresetParameter("Discard Unknown MAC DA", new[] { "No", "Yes", }, true, discardUnknownMacs ? 1 : 0),
				             		new DomainPresetParameter("Forward Unknown VIDs", new[] { "No", "Yes", }, true, forwardUnknownVids ? 1 : 0),
				             	};
				return retVal;
			}

			protected override void SetExtraParameterValueNumber(int idx, ulong numericValue)
			{
				throw new InvalidOperationException();
			}

			protected override void SetExtraParameterValueChoice(int idx, int choiceIndex)
			{
				switch (idx)
				{
					case 0:
						discardUnknownMacs = (choiceIndex == 1);
						break;
					case 1:
						forwardUnknownVids = (choiceIndex == 1);
						break;
					default:
						throw new InvalidOperationException();
				}
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Dedicated 1 tag (was CommonViper.DOMAINM1TAG).
		/// </summary>
		public class BridgingModeDedicatedSingle : BridgingModeBaseWithVid
		{
			public override string Name
			{
				get { return "Dedicated Single VLAN"; }
			}

			protected override bool LearningEnabled
			{
				get { return false; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.None; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.Strip; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.OverwriteOrInsert; }
			}

			protected override bool IsDedicated
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Dedicated 2 tag (was CommonViper.DOMAINM2TAG).
		/// </summary>
		public class BridgingModeDedicatedDouble : BridgingModeBaseWithVid
		{
			public override string Name
			{
				get { return "Dedicated Double VLAN"; }
			}

			protected override bool LearningEnabled
			{
				get { return false; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.None; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.Strip; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.Add; }
			}

			protected override bool IsDedicated
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Shared 1 tag (was CommonViper.DOMAINS1TAG).
		/// </summary>
		public class BridgingModeShared : BridgingModeBaseWithVid
		{
			public override string Name
			{
				get { return "Shared VLAN"; }
			}

			protected override bool LearningEnabled
			{
				get { return true; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.Shared; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.Strip; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.OverwriteOrInsert; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Transparent.
		/// </summary>
		public class BridgingModeTransparent : BridgingModeBaseWithVid
		{
			public int NumVids { get; set; }

			public override string Name
			{
				get { return "Transparent VLAN";  }
			}

			protected override bool LearningEnabled
			{
				get { return false; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.UseBCast; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.NoChange; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.NoChange; }
			}

			public BridgingModeTransparent()
			{
				// This defaults to one VID, so the preset behaves like a single-VID transparent
				// domain until the user changes it.
				NumVids = 1;
			}

			public override DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				DomainTemplate retVal = base.GetDomain(newDomainID, olt);
				// Modify the selector key(s) according to VID range
				retVal.Selectors.Selectors.Clear();
				// The VID range starts at the "First VID" value and holds NumVids entries. For vid
				// 10 and NumVids 3 the selectors are 10, 11 and 12. The bound is computed as int,
				// so the ushort loop variable cannot wrap.
				for (ushort vid = this.vid; vid < this.vid + NumVids; ++vid)
				{
					var selector = new DomainSelectorValue();
					selector.SetStackedVid(DomainSelectorVidType.Svid0, null);
					selector.SetStackedVid(DomainSelectorVidType.Cvid0, vid);
					retVal.Selectors.Selectors.Add(selector);
				}
				// Modify the rules so that they don't just check for exact VLAN, but an inclusive range
				foreach (OltAdvFilterRule rule in retVal.Rules.DownRules.Concat(retVal.Rules.UpRules)
					.Where(r => r.Clauses.Any(c => c.FieldSelect == OltFieldSelect.Cvlan0 && c.MatchValue == vid)))
				{
					rule.Clauses.Clear();
					rule.Clauses.Add(new OltAdvFilterClause
					{
						FieldSelect = OltFieldSelect.Cvlan0,
						Operator = FilterOperator.GreaterOrEqual,
						LeftMask = 0x34, RightMask = 0, MatchValue = vid,
					});
					rule.Clauses.Add(new OltAdvFilterClause
					{
						FieldSelect = OltFieldSelect.Cvlan0,
						Operator = FilterOperator.LessOrEqual,
						LeftMask = 0x34, RightMask = 0, MatchValue = (ushort)(vid + NumVids - 1),
					});
				}
				return retVal;
			}

			protected override IEnumerable<DomainPresetParameter> GetExtraParameters()
			{
				var retVal = new List<DomainPresetParameter>(base.GetExtraParameters());
				// The base list has a single entry, the VLAN ID, which is renamed here to "First
				// VID".
				retVal[0].Name = "First VID";
				// The number of VIDs is limited to 1-128 selectors.
				retVal.Add(new DomainPresetParameter("Number of VIDs", 1, 128, (ulong)NumVids));
				return retVal;
			}

			protected override void SetExtraParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						base.SetExtraParameterValueNumber(idx, numericValue);
						break;
					case 1:
						NumVids = (int)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			protected override void SetExtraParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Translated.
		/// </summary>
		public class BridgingModeTranslated : BridgingModeBase
		{
			// User-changeable
			private ushort nwVid = 1;
			private ushort eponVid = 2;

			public override string Name
			{
				get { return "Translated VLAN";  }
			}

			protected override ushort VidSelector
			{
				get { return nwVid; }
			}

			protected override ushort TranslatedVid
			{
				get { return eponVid; }
			}

			protected override bool LearningEnabled
			{
				get { return false; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.UseBCast; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.Overwrite; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.Overwrite; }
			}

			protected override IEnumerable<DomainPresetParameter> GetExtraParameters()
			{
				return new[]
				       	{
				       		new DomainPresetParameter("Network VID", 1, 4095, nwVid),
							new DomainPresetParameter("EPON VID", 1, 4095, eponVid),
				       	};
			}

			protected override void SetExtraParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						nwVid = (ushort)numericValue;
						break;
					case 1:
						eponVid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			protected override void SetExtraParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Prioritized.
		/// </summary>
		public class BridgingModePrioritized : BridgingModeBase
		{
			// User-changeable
			protected ushort vid = 1;
			protected byte link0min, link0max = 3, link0up;
			protected byte link1min = 4, link1max = 7, link1up = 4;
			protected bool tosInsteadOfCos;
			protected int linkForNonIp;

			public override string Name
			{
				get { return "Prioritized VLAN -- 2 Links"; }
			}

			protected override ushort VidSelector
			{
				get { return vid; }
			}

			protected override bool LearningEnabled
			{
				get { return false; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.None; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.Strip; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.NoChange; }
			}

			protected override bool IsDedicated
			{
				get { return true; }
			}

			protected override DomainPriMode PriMode
			{
				get { return tosInsteadOfCos ? DomainPriMode.ToS : DomainPriMode.CoS; }
			}

			protected override List<PriRange> PriRanges
			{
				get
				{
					return new List<PriRange>
					       	{
					       		new PriRange(link0min, link0max, link0up),
					       		new PriRange(link1min, link1max, link1up),
					       	};
				}
			}

			protected override int NonIPLink
			{
				get { return linkForNonIp; }
			}

			protected override IEnumerable<DomainPresetParameter> GetExtraParameters()
			{
				var params_ = new DomainPresetParameter[9];
				params_[0] = new DomainPresetParameter("VLAN ID", 1, 4095, vid);
				// The ranges are bounded to 0-7 because only three priority bits are compared.
				params_[1] = new DomainPresetParameter(string.Format("Link {0} Min CoS/ToS", 0), 0, 7, link0min);
				params_[2] = new DomainPresetParameter(string.Format("Link {0} Max CoS/ToS", 0), 0, 7, link0max);
				params_[3] = new DomainPresetParameter(string.Format("Link {0} Upstream CoS", 0), 0, 7, link0up);
				params_[4] = new DomainPresetParameter(string.Format("Link {0} Min CoS/ToS", 1), 0, 7, link1min);
				params_[5] = new DomainPresetParameter(string.Format("Link {0} Max CoS/ToS", 1), 0, 7, link1max);
				params_[6] = new DomainPresetParameter(string.Format("Link {0} Upstream CoS", 1), 0, 7, link1up);
				params_[7] = new DomainPresetParameter(string.Format("ToS Instead of CoS"), new[] { "No", "Yes" }, true, tosInsteadOfCos ? 1 : 0);
				params_[8] = new DomainPresetParameter(string.Format("Link for Non-IP Traffic"), 0, 1, (ulong)linkForNonIp);
				return params_;
			}

			protected override void SetExtraParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					case 1:
						link0min = (byte)numericValue;
						break;
					case 2:
						link0max = (byte)numericValue;
						break;
					case 3:
						link0up = (byte)numericValue;
						break;
					case 4:
						link1min = (byte)numericValue;
						break;
					case 5:
						link1max = (byte)numericValue;
						break;
					case 6:
						link1up = (byte)numericValue;
						break;
					// Index 7 is the ToS choice parameter and is handled by
					// SetExtraParameterValueChoice. That is why numeric indices skip from 6 to 8.
					case 8:
						linkForNonIp = (byte)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			protected override void SetExtraParameterValueChoice(int idx, int choiceIndex)
			{
				switch (idx)
				{
					case 7:
						tosInsteadOfCos = (choiceIndex == 1);
						break;
					default:
						throw new InvalidOperationException();
				}

			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Priority Copy.
		/// </summary>
		public class BridgingModePriCopySingle : BridgingModeDedicatedSingle
		{
			public override string Name
			{
				get { return "Priority Copy Single VLAN"; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Priority Copy double-tagged.
		/// </summary>
		public class BridgingModePriCopyDouble : BridgingModeDedicatedDouble
		{
			public override string Name
			{
				get { return "Priority Copy Double VLAN"; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Priority Shared.
		/// </summary>
		public class BridgingModePriShared : BridgingModePrioritized
		{
			public override string Name
			{
				get { return "Priority Shared VLAN -- 2 Links"; }
			}

			protected override bool LearningEnabled
			{
				get { return true; }
			}

			protected override bool IsDedicated
			{
				get { return false; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.Shared; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Priority Simple Bridge.
		/// </summary>
		public class BridgingModePriSimpleBridge : BridgingModeBase
		{
			// User-changeable params
			private bool discardUnknownMacs;
			private bool forwardUnknownVids;
			// User-changeable
			protected byte link0min, link0max = 3, link0up;
			protected byte link1min = 4, link1max = 7, link1up = 4;
			private bool tosInsteadOfCos;
			private int linkForNonIp;

			public override string Name
			{
				get { return "Priority Simple Bridge -- 2 Links"; }
			}

			protected override bool IsSimpleBridge
			{
				get { return true; }
			}

			protected override ushort VidSelector
			{
				get { return 0; }
			}

			protected override bool DiscardUnknownMacs
			{
				get { return discardUnknownMacs; }
			}

			protected override bool LearningEnabled
			{
				get { return true; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.UseBCast; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return forwardUnknownVids ? DomainDownRulesMode.NoChange : DomainDownRulesMode.DropTagged; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.NoChange; }
			}

			protected override DomainPriMode PriMode
			{
				get { return tosInsteadOfCos ? DomainPriMode.ToS : DomainPriMode.CoS; }
			}

			protected override List<PriRange> PriRanges
			{
				get
				{
					return new List<PriRange>
					       	{
					       		new PriRange(link0min, link0max, link0up),
					       		new PriRange(link1min, link1max, link1up),
					       	};
				}
			}

			protected override int NonIPLink
			{
				get { return linkForNonIp; }
			}

			protected override IEnumerable<DomainPresetParameter> GetExtraParameters()
			{
				var retVal = new[]
				             	{
				             		new DomainPresetParameter("Discard Unknown MAC DA", new[] { "No", "Yes", }, true, discardUnknownMacs ? 1 : 0),
				             		new DomainPresetParameter("Forward Unknown VIDs", new[] { "No", "Yes", }, true, forwardUnknownVids ? 1 : 0),
									new DomainPresetParameter(string.Format("Link {0} Min CoS/ToS", 0), 0, 7, link0min),
									new DomainPresetParameter(string.Format("Link {0} Max CoS/ToS", 0), 0, 7, link0max),
									new DomainPresetParameter(string.Format("Link {0} Upstream CoS", 0), 0, 7, link0up),
									new DomainPresetParameter(string.Format("Link {0} Min CoS/ToS", 1), 0, 7, link1min),
									new DomainPresetParameter(string.Format("Link {0} Max CoS/ToS", 1), 0, 7, link1max),
									new DomainPresetParameter(string.Format("Link {0} Upstream CoS", 1), 0, 7, link1up),
									new DomainPresetParameter(string.Format("ToS Instead of CoS"), new[] { "No", "Yes" }, true, tosInsteadOfCos ? 1 : 0),
									new DomainPresetParameter(string.Format("Link for Non-IP Traffic"), 0, 1, (ulong)linkForNonIp),
				             	};
				return retVal;
			}

			protected override void SetExtraParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 2:
						link0min = (byte)numericValue;
						break;
					case 3:
						link0max = (byte)numericValue;
						break;
					case 4:
						link0up = (byte)numericValue;
						break;
					case 5:
						link1min = (byte)numericValue;
						break;
					case 6:
						link1max = (byte)numericValue;
						break;
					case 7:
						link1up = (byte)numericValue;
						break;
					// Indices 0, 1 and 8 are choice parameters handled by
					// SetExtraParameterValueChoice, so this numeric switch skips them.
					case 9:
						linkForNonIp = (byte)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			protected override void SetExtraParameterValueChoice(int idx, int choiceIndex)
			{
				switch (idx)
				{
					case 0:
						discardUnknownMacs = (choiceIndex == 1);
						break;
					case 1:
						forwardUnknownVids = (choiceIndex == 1);
						break;
					case 8:
						tosInsteadOfCos = (choiceIndex == 1);
						break;
					default:
						throw new InvalidOperationException();
				}
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Transparent Priority Shared.
		/// </summary>
		public class BridgingModeTransPriShared : BridgingModePriShared
		{
			public override string Name
			{
				get { return "Transparent Priority Shared VLAN -- 2 Links"; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.NoChange; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.NoChange; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Transparent shared with Broadcast.
		/// </summary>
		public class BridgingModeTransSharedBCast : BridgingModeShared
		{
			public override string Name
			{
				get { return "Transparent Shared VLAN With Broadcast"; }
			}

			protected override DomainMcastLinkMode MulticastLinkMode
			{
				get { return DomainMcastLinkMode.UseBCast; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.NoChange; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.NoChange; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Shared with 2 tags on vladd port.
		/// </summary>
		public class BridgingModeDoubleTagShared : BridgingModeShared
		{
			public override string Name
			{
				get { return "Double Tagged Shared VLAN"; }
			}

			protected override DomainDownRulesMode DownRulesMode
			{
				get { return DomainDownRulesMode.Strip; }
			}

			protected override DomainUpRulesMode UpRulesMode
			{
				get { return DomainUpRulesMode.Add; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: Unmanaged domain (was CommonViper.DOMAINNONE).
		/// </summary>
		public class Unmanaged : IDomainPreset
		{
			#region IDomainPreset Members

			public string Name
			{
				get { return "Unmanaged Domain -- Catch-All"; }
			}

			public string CategoryName
			{
				get { return "Special Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return true; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				var retVal = new DomainTemplate(olt);
				// Setup main parameters
				retVal.Params.DomainID = newDomainID;
				// Configure the selector
				SetupSelectorUntagged(retVal);
				// Configure multicast links and paths for broadcast
				SetupMulticastPaths(retVal, olt, PortMapType.Mesh, PortMapType.None);
				// Create default destination
				SetupSingleDestDefaults(retVal, olt);
				return retVal;
			}

			public List<OltPath> GetPrereqPaths(OltTemplate olt, DomainTemplate domain)
			{
				return new List<OltPath>();
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>();
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				throw new InvalidOperationException();
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		public class UntaggedOnly : IDomainPreset
		{
			#region IDomainPreset Members

			public string Name
			{
				get { return "Unmanaged Domain -- Untagged Only"; }
			}

			public string CategoryName
			{
				get { return "Special Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return true; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				var retVal = new DomainTemplate(olt);
				// Setup main parameters
				retVal.Params.DomainID = newDomainID;
				// Configure the selector
				SetupSelectorUntagged(retVal);
				// Configure multicast links and paths for broadcast
				SetupMulticastPaths(retVal, olt, PortMapType.Mesh, PortMapType.None);
				// Create default destination
				SetupSingleDestDefaults(retVal, olt);
				// Add the filters to drop tagged packets
				retVal.Rules.DownRules.Add(
					new OltAdvFilterRule
					{
						Precedence = DefaultIpmcQueuesPerPath,
						Clauses = new List<OltAdvFilterClause>
						          	{
						          		new OltAdvFilterClause { Operator = FilterOperator.Exists, FieldSelect = OltFieldSelect.Cvlan0 },
						          	},
						Actions = new List<OltAdvFilterAction>
						          	{
						          		new OltAdvFilterAction { Result = OltRuleCmd.SetDiscardFlag },
						          	},
					});
				return retVal;
			}

			public List<OltPath> GetPrereqPaths(OltTemplate olt, DomainTemplate domain)
			{
				return new List<OltPath>();
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>();
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				throw new InvalidOperationException();
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}
		/// <summary>
		/// Legacy bridging mode preset: TELBEZO test case X (was CommonViper.DOMAINPM-1TAG).
		/// </summary>
		public class TelbezoTestCaseX : IDomainPreset
		{
			private const ushort NetVid = 2000;
			private const ushort UserVid = 100;
			private static readonly ushort[] ServiceVids = new ushort[] { 11, 12, 13 };
			#region IDomainPreset Members

			public string Name
			{
				get { return "Test Case X"; }
			}

			public string CategoryName
			{
				get { return "Special Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters.
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				retVal.Params.SelectorType = DomainParamsTemplate.DomainSelectorType.Vid;
				retVal.Selectors.Selectors.Add(new DomainSelectorValue
				{
					Value = ((ulong)NetVid << 12) | UserVid,
					RightMask = 0,
				});
				retVal.Params.CurFlags = DomainParamsTemplate.Flags.DiscardUnknownMac;
				// Create default rule
				var defaultRule = new OltAdvFilterRule();
				defaultRule.Precedence = DefaultIpmcQueuesPerPath;
				defaultRule.Clauses.Add(new OltAdvFilterClause { Operator = FilterOperator.All });
				// Bitmap 0x3 strips both tag layers. Bitmap 1 and bitmap 2 address single layers.
				defaultRule.Actions.Add(new OltAdvFilterAction { Param = new OltAdvFilterActionParam { VlanLayerBitmap = 0x3 }, Result = OltRuleCmd.DeleteVlanTag });
				retVal.Rules.DownRules.Add(defaultRule);
				// Create one destination per service VID.
				var destSet = new DestSet();
				destSet.CurrentType = DestSet.Type.MultiDest;
				foreach (ushort serviceVid in ServiceVids)
				{
					destSet.Dests.Add(SetupDestination(UserVid, serviceVid));
				}
				retVal.DefaultDestSet = destSet;
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>();
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				throw new InvalidOperationException();
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			public void SetParameterValues(List<ulong> values)
			{
			}

			#endregion

			/// <summary>
			/// Common function: Sets up one destination, with the parameters blindly hard-coded.
			/// </summary>
			/// <param name="userTag">The CVID to save (and restore) on the LAN side.</param>
			/// <param name="serviceTag">The CVID to compare on the PON side.</param>
			/// <returns>The destination.</returns>
			private static DestTemplate SetupDestination(ushort userTag, ushort serviceTag)
			{
				var retVal = new DestTemplate();
				// Setup destination rules
				retVal.Learning.SetToDefaultEnabled();
				// Setup destination params
				retVal.Params.Links.Add(new DestParamsTemplate.DestLink());
				// Each destination keys on its service VID in the upper 12-bit field, with a
				// RightMask of 0xc.
				retVal.Params.Links[0].Selector.Value.Value = (ulong)serviceTag << 12;
				retVal.Params.Links[0].Selector.Value.RightMask = 0xc;
				retVal.Params.Links[0].Paths.Add(new DestParamsTemplate.DestPath());
				retVal.Params.Links[0].Paths[0].PathParams = OltPathParams.GetDefaultUnicast(0, 0);
				retVal.Params.Links[0].Paths[0].DownTableSize = 4;
				retVal.Params.Links[0].Paths[0].UpTableSize = 4;
				// Setup destination rules
				retVal.Rules.Links.Add(new DestRulesTemplate.Link());
				retVal.Rules.Links[0].Paths.Add(new DestRulesTemplate.Path());
				retVal.Rules.Links[0].Paths[0].DownRules.Add(new OltAdvFilterRule
				{
					Precedence = DefaultIpmcQueuesPerPath,
					Clauses = new List<OltAdvFilterClause>
					          	{
					          		new OltAdvFilterClause { Operator = FilterOperator.All },
					          	},
					// Change VIDs, then forward to the Nth queue
					Actions = new List<OltAdvFilterAction>
					          	{
					          		new OltAdvFilterAction { Result = OltRuleCmd.NoOperation },
					          		new OltAdvFilterAction { Result = OltRuleCmd.SetQueue },
					          		new OltAdvFilterAction { Result = OltRuleCmd.SetUnicastLink },
					          		new OltAdvFilterAction { Result = OltRuleCmd.AddVlanTag, Param =
					          			new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = serviceTag } },
					          	},
				});
				retVal.Rules.Links[0].Paths[0].UpRules.Add(new OltAdvFilterRule
				{
					Precedence = DefaultIpmcQueuesPerPath,
					Clauses = new List<OltAdvFilterClause>
					          	{
					          		new OltAdvFilterClause { Operator = FilterOperator.All },
					          	},
					// Change VIDs, then forward to the Nth queue
					Actions = new List<OltAdvFilterAction>
					          	{
					          		new OltAdvFilterAction { Result = OltRuleCmd.NoOperation },
					          		new OltAdvFilterAction { Result = OltRuleCmd.SetQueue },
					          		new OltAdvFilterAction { Result = OltRuleCmd.SetUnicastLink },
					          		new OltAdvFilterAction { Result = OltRuleCmd.DeleteVlanTag, Param = new OltAdvFilterActionParam { VlanLayerBitmap = 0x3, } },
					          		new OltAdvFilterAction { Result = OltRuleCmd.AddVlanTag, Param =
					          			new OltAdvFilterActionParam { VlanLayerBitmap = 2, VlanEtherType = 0x8100, Vid = NetVid } },
					          		new OltAdvFilterAction { Result = OltRuleCmd.AddVlanTag, Param =
					          			new OltAdvFilterActionParam { VlanLayerBitmap = 1, VlanEtherType = 0x8100, Vid = userTag } },
					          	},
				});
				return retVal;
			}
		}

		/// <summary>
		/// Base for all DRARINIX special bridging-mode presets.
		/// </summary>
		public abstract class Drarinix2LinkBase : BridgingModePriShared
		{
			public abstract bool UseToS { get; }

			public override string CategoryName
			{
				get { return "Special Configurations"; }
			}

			public Drarinix2LinkBase()
			{
				// These defaults are fixed in the constructor. GetParameters exposes only the VLAN
				// ID, so the rest cannot be changed from the UI.
				ponMode = PortMapType.Segregated;
				igmpOn = true;
				// Link 0 carries the high priorities 4-7 and link 1 the low priorities 0-3, the
				// reverse of the BridgingModePrioritized defaults.
				link0min = 4; link0max = 7; link1min = 0; link1max = 3;
				// UseToS is abstract and is called from this base constructor, so overrides must
				// return a constant and must not rely on state in the derived class.
				tosInsteadOfCos = UseToS; linkForNonIp = 0;
			}

			/// <summary>
			/// Parameters don't change much for DRARINIX.
			/// </summary>
			/// <returns>The UI parameter list for this type.</returns>
			public override List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
					{
						new DomainPresetParameter("VLAN ID", 1, 4095, vid),
					};
			}

			/// <summary>
			/// Sets the VLAN ID, the only numeric parameter.
			/// </summary>
			/// <param name="idx">The parameter index.</param>
			/// <param name="numericValue">The new value.</param>
			public override void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			/// <summary>
			/// There are no choice parameters.
			/// </summary>
			/// <param name="idx">Ignored.</param>
			/// <param name="choiceIndex">Ignored.</param>
			public override void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: DRARINIX (was SinglePortBrSingleVlanToS).
		/// </summary>
		public class Drarinix2LinkToS : Drarinix2LinkBase
		{
			public override string Name
			{
				get { return "Combo IPMC/Pri Shared VLAN -- 2 Links (ToS)"; }
			}

			public override bool UseToS
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Legacy bridging mode preset: DRARINIX.
		/// </summary>
		public class Drarinix2LinkCoS : Drarinix2LinkBase
		{
			public override string Name
			{
				get { return "Combo IPMC/Pri Shared VLAN -- 2 Links (CoS)"; }
			}

			public override bool UseToS
			{
				get { return false; }
			}
		}

		// VID unmodified
		public class IgmpUnmod : IDomainPreset
		{
			// User-changeable parameters
			private ushort vid = 1;

			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- VID Unmodified"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key based on user parameter
				SetupSelectorCvid0(retVal, vid);
				// Set up paths for IPMC/Broadcast (one-side + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.OneSide, PortMapType.OneSide);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, vid, vid);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultOneSide();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("VLAN ID", 1, 4095, vid) };
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// VID unmodified, all ports
		public class IgmpUnmodAllPorts : IDomainPreset
		{
			// User-changeable parameters
			private ushort vid = 1;

			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- VID Unmodified (Both PONs)"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key based on user parameter
				SetupSelectorCvid0(retVal, vid);
				// Set up paths for IPMC/Broadcast (mesh + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.Mesh, PortMapType.Mesh);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, vid, vid);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultMesh();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("VLAN ID", 1, 4095, vid) };
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// VID translated
		public class IgmpTrans : IDomainPreset
		{
			// User-changeable parameters
			private ushort nwVid = 1, eponVid = 2;

			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- VID Translated"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key based on user parameter
				SetupSelectorCvid0(retVal, nwVid);
				// Set up paths for IPMC/Broadcast (one-side + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.OneSide, PortMapType.OneSide);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, nwVid, eponVid);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultOneSide();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{
				       		new DomainPresetParameter("Network VID", 1, 4095, nwVid),
							new DomainPresetParameter("EPON VID", 1, 4095, eponVid),
				       	};
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						nwVid = (ushort)numericValue;
						break;
					case 1:
						eponVid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// VID translated, all ports
		public class IgmpTransAllPorts : IDomainPreset
		{
			// User-changeable parameters
			private ushort nwVid = 1, eponVid = 2;

			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- VID Translated (Both PONs)"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key based on user parameter
				SetupSelectorCvid0(retVal, nwVid);
				// Set up paths for IPMC/Broadcast (mesh + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.Mesh, PortMapType.Mesh);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, nwVid, eponVid);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultMesh();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{
				       		new DomainPresetParameter("Network VID", 1, 4095, nwVid),
							new DomainPresetParameter("EPON VID", 1, 4095, eponVid),
				       	};
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						nwVid = (ushort)numericValue;
						break;
					case 1:
						eponVid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// VID stripped
		public class IgmpStrip : IDomainPreset
		{
			// User-changeable parameters
			private ushort vid = 1;

			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- VID Stripped"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key based on user parameter
				SetupSelectorCvid0(retVal, vid);
				// Set up paths for IPMC/Broadcast (one-side + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.OneSide, PortMapType.OneSide);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, vid, 0);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultOneSide();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("VLAN ID", 1, 4095, vid) };
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// VID stripped, all ports
		public class IgmpStripAllPorts : IDomainPreset
		{
			// User-changeable parameters
			private ushort vid = 1;

			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- VID Stripped (Both PONs)"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return false; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key based on user parameter
				SetupSelectorCvid0(retVal, vid);
				// Set up paths for IPMC/Broadcast (mesh + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.Mesh, PortMapType.Mesh);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, vid, 0);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultMesh();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("VLAN ID", 1, 4095, vid) };
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// Untagged
		public class IgmpUntagged : IDomainPreset
		{
			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- Untagged"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return true; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key for untagged
				SetupSelectorUntagged(retVal);
				// Set up paths for IPMC/Broadcast (one-side + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.OneSide, PortMapType.OneSide);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, 0, 0);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultOneSide();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>();
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				throw new InvalidOperationException();
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// Untagged, all ports
		public class IgmpUntaggedAllPorts : IDomainPreset
		{
			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- Untagged (Both PONs)"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return true; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key for untagged
				SetupSelectorUntagged(retVal);
				// Set up paths for IPMC/Broadcast (mesh + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.Mesh, PortMapType.Mesh);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, 0, 0);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultMesh();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>();
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				throw new InvalidOperationException();
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// Untagged/Add tag
		public class IgmpUntaggedAdd : IDomainPreset
		{
			// User-changeable parameters
			private ushort vid = 1;

			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- Untagged/Add Tag"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return true; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key for untagged
				SetupSelectorUntagged(retVal);
				// Set up paths for IPMC/Broadcast (one-side + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.OneSide, PortMapType.OneSide);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, 0, vid);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultOneSide();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("EPON VID", 1, 4095, vid) };
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		// Untagged/Add tag, all ports
		public class IgmpUntaggedAddAllPorts : IDomainPreset
		{
			// User-changeable parameters
			private ushort vid = 1;

			#region IDomainPreset Members

			public string Name
			{
				get { return "IP Multicast -- Untagged/Add Tag (Both PONs)"; }
			}

			public string CategoryName
			{
				get { return "IP Multicast Configurations"; }
			}

			public bool UseUnmanagedDomain
			{
				get { return true; }
			}

			public DomainTemplate GetDomain(ushort newDomainID, OltTemplate olt)
			{
				// Setup main parameters
				var retVal = new DomainTemplate(olt);
				retVal.Params.DomainID = newDomainID;
				// Set up the selector key for untagged
				SetupSelectorUntagged(retVal);
				// Set up paths for IPMC/Broadcast (mesh + igmp)
				SetupMulticastPaths(retVal, olt, PortMapType.Mesh, PortMapType.Mesh);
				// Set up rules to route to well known paths
				SetupVlanTranslationRules(retVal, 0, vid);
				// Fix up the default rule sets to route to all queues
				SetupSingleDestDefaults(retVal, olt);
				// Enable IGMP
				retVal.Igmp.Enabled = true;
				retVal.Igmp.Params = DomainIgmpTemplate.IgmpParams.GetDefaultMesh();
				return retVal;
			}

			public List<DomainPresetParameter> GetParameters()
			{
				return new List<DomainPresetParameter>
				       	{ new DomainPresetParameter("EPON VID", 1, 4095, vid) };
			}

			public void SetParameterValueNumber(int idx, ulong numericValue)
			{
				switch (idx)
				{
					case 0:
						vid = (ushort)numericValue;
						break;
					default:
						throw new InvalidOperationException();
				}
			}

			public void SetParameterValueChoice(int idx, int choiceIndex)
			{
				throw new InvalidOperationException();
			}

			#endregion
		}

		#endregion

		/// <summary>
		/// The order of these values is relied on by the PON Mode choice list: values are the
		/// choice index plus one.
		/// </summary>
		public enum PortMapType
		{
			None,
			OneSide,
			Segregated,
			Mesh
		}

		public enum LinkSetType
		{
			None,
			Unicast,
			Multicast,
		}
	}
}
