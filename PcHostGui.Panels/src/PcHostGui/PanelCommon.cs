using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui
{
	public class PanelCommon
	{
		/// <summary>
		/// Gets a "nice" (user-readable) name for the given alarm
		/// </summary>
		/// <param name="pAlarm">Alarm to get a name for</param>
		/// <returns>The name</returns>
		public static string GetNiceName(Ixnedex.Host.Messages.Tip.Structures.Alarm pAlarm)
		{
			// The display names come from the message framework's enum descriptor, not from this
			// class. The cast assumes the Alarm type is registered as an enum.
			Ixnedex.Host.MessageFramework.IEnumDescriptor typeDescriptor = (Ixnedex.Host.MessageFramework.IEnumDescriptor)PcHostGui.Templates.OltConnection.MessageManagement.GetCustomTypeDescriptor(typeof(Ixnedex.Host.Messages.Tip.Structures.Alarm));
			var foundEntry = typeDescriptor.GetEntries().FirstOrDefault(e => (Ixnedex.Host.Messages.Tip.Structures.Alarm)e.Value == pAlarm);
			if (foundEntry != null)
				return foundEntry.LongName;
			// A value with no descriptor entry still gets a label that includes its numeric value.
			// This method never returns null.
			return $"Unknown Alarm ({(int)pAlarm})";
		}


		/// <summary>
		/// Gets the list of all applicable alarms based on the OLT device type
		/// </summary>
		/// <param name="olt">OLT to get applicable alarms for</param>
		/// <returns>List of applicable alarms for the given OLT</returns>
		public static List<Ixnedex.Host.Messages.Tip.Structures.Alarm> GetApplicableAlarms(PcHostGui.Templates.OLT_Templates.OltTemplate olt)
		{
			//Get all possible alarms
			var utilized = new List<Ixnedex.Host.Messages.Tip.Structures.Alarm>();
			// Starts from every defined Alarm value, so newly added alarms are included by default
			// unless they are listed below.
			foreach (Ixnedex.Host.Messages.Tip.Structures.Alarm val in Enum.GetValues(typeof(Ixnedex.Host.Messages.Tip.Structures.Alarm)))
			{
				//Skip alarms that don't apply to 2G+ OLTs
				if(olt.Info.IsTwoGigPlus)
				{
					// For 2G+ OLTs the alarms listed here are left out. Every other value is still
					// added.
					switch (val)
					{
#if NEVER_DEFINED_OTHER_FAMILY_ALARMS // alarms of other OLT families, not in Ixnedex.Host.Messages' Alarm
						case Ixnedex.Host.Messages.Tip.Structures.Alarm.LCPDyingGasp:
						case Ixnedex.Host.Messages.Tip.Structures.Alarm.LCPLoopback:
						case Ixnedex.Host.Messages.Tip.Structures.Alarm.LCP_PPOE_To_Raw_Ethernet_OVERFLOW:
						case Ixnedex.Host.Messages.Tip.Structures.Alarm.EOC_UNSOLICITCATION_CODE_MSGS_AGG:
						
						case Ixnedex.Host.Messages.Tip.Structures.Alarm.OAM_PDU_DISCOVERY_INFORMATION:
						case Ixnedex.Host.Messages.Tip.Structures.Alarm.OAM_PDU_DISCOVERY_ORG_SPECIFIC_INFORMATION:
						case Ixnedex.Host.Messages.Tip.Structures.Alarm.OAM_PDU_DISCOVERY_ORG_SPECIFIC_PON_INFORMATION:
							continue;
#endif
						default:
							utilized.Add(val);
							break;
					}
				}
				else
				{
					utilized.Add(val);
				}
			}
			return utilized;
		}


		/// <summary>
		/// Gets a "nice" (user-readable) name for the given statistic
		/// </summary>
		/// <param name="id">Statistic to get a name for</param>
		/// <returns>The name</returns>
		public static string GetNiceName(PcHostGui.Templates.StatisticId id)
		{
			// The result has the form "Group: Element".
			return PcHostGui.Templates.Statistics.GetGroupName(id.Group) + ": " + PcHostGui.Templates.Statistics.GetElementName(id.Group, id.Element);
		}
	


		/// <summary>
		/// Gets a "nice" (user-readable) name for the given shared-controls Layer 3 mode bitmap value
		/// </summary>
		/// <param name="pId">Layer 3 mode bitmap bit value</param>
		/// <returns>Nice name for the given value</returns>
		public static string GetNiceName(PcHostGui.Templates.SharedLayer3Modes pId)
		{
			switch (pId)
			{
				case PcHostGui.Templates.SharedLayer3Modes.DhcpSnoopingEnable: return "DHCP Snooping Enable";
				case PcHostGui.Templates.SharedLayer3Modes.DhcpIpMacAddressLearningEnabled: return "DHCP IPv4/MAC Address Learning Enable";
				case PcHostGui.Templates.SharedLayer3Modes.DhcpRelayAgent: return "DHCP Relay Agent Enable (Insert Option 82 for Provisioned Links)";
				case PcHostGui.Templates.SharedLayer3Modes.DhcpRelayAgentSetGiaddr: return "DHCP Relay Agent Sets \"giaddr\"";
				case PcHostGui.Templates.SharedLayer3Modes.InsertOption82ForUnicastDhcpRequestsAlso: return "Insert Option 82 in Unicast Frames";
				case PcHostGui.Templates.SharedLayer3Modes.TrustOtherDhcpRelayAgents: return "Forward DHCP Frames with Option 82 Inserted by Customer";
				case PcHostGui.Templates.SharedLayer3Modes.ArpSnoopingEnableOnly: return "ARP Snooping Enable";
				case PcHostGui.Templates.SharedLayer3Modes.ArpProxy: return "ARP Mode (Unchecked=Directed ARP, Checked=ARP Proxy)";
				case PcHostGui.Templates.SharedLayer3Modes.RarpSnoopingEnable: return "RARP Snooping Enable";
				case PcHostGui.Templates.SharedLayer3Modes.RarpProxy: return "RARP Mode (Unchecked=Directed RARP, Checked=RARP Proxy)";
				case PcHostGui.Templates.SharedLayer3Modes.DisableUpstreamArpRequestValidation: return "Disable Upstream ARP Request Validation";
				case PcHostGui.Templates.SharedLayer3Modes.DisableDownstreamArpReplyValidation: return "Disable Downstream ARP Reply Validation";
				case PcHostGui.Templates.SharedLayer3Modes.DisableUpstreamArpReplyValidation: return "Disable Upstream ARP Reply Validation";
				case PcHostGui.Templates.SharedLayer3Modes.ExcludeUdpMulticastIpFragments: return "Exclude UDP Multicast IP Fragments";
				// An undefined or combined bitmap value falls through to here. Only single-bit
				// values that match a case get a name.
				default: return $"Unknown Shared L3 Mode ({(int)pId})";
			}
		}


		/// <summary>
		/// Gets a "nice" (user-readable) name for the given OLT rule action
		/// </summary>
		/// <param name="pAction">Action to get a name for</param>
		/// <returns>The action</returns>
		public static string GetNiceName(Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd pAction)
		{
			switch (pAction)
			{
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.IncrementStat: return "Increment Statistic";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetDiscardFlag: return "Set Discard Flag";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.ClearDiscardFlag: return "Clear Discard Flag";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.AddVlanTag: return "Add VLAN Tag";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.DeleteVlanTag: return "Delete VLAN Tag";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.CaptureToHostPreMod: return "Capture To Host, Pre-Modification";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.ClearAddVlan: return "Clear Add VLAN";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.ClearDeleteVlan: return "Clear Delete VLAN";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetQueue: return "Set Queue";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetUnicastLink: return "Set Unicast Link";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetMulticastLink: return "Set Multicast Link";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.NoOperation: return "No Operation";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.ClearCos: return "Clear CoS";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetCos: return "Set CoS";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.ClearTos: return "Clear ToS";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetTos: return "Set ToS";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.CopyCos: return "Copy CoS";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetCosWithReplaceTag: return "Set CoS With Replace Tag";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.AndOutputField: return "AND Output Field";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.OrOutputField: return "OR Output Field";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.CopyOutputField: return "Copy Output Field";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetOutputField: return "Set Output Field";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.CaptureToHostPostMod: return "Capture To Host, Post-Modification";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetQueuePending: return "Set Queue Pending";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.ClearQueuePending: return "Clear Queue Pending";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.AddOutputField: return "Add Output Field";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.CaptureToHostPreModDomain: return "Capture To Host, Pre-Mod with Domain/Dest";
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.CaptureToHostPostModDomain: return "Capture To Host, Post-Mod with Domain/Dest";
				// Returns null for unlisted commands, so callers must handle a missing name.
				default: return null;
			}
		}


		/// <summary>
		/// Gets a "nice" (user-readable) name for the given GPIO purpose
		/// </summary>
		/// <param name="purpose">Purpose to get name for</param>
		/// <returns>Name of GPIO for the given purpose</returns>
		public static string GetNiceName(Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose purpose)
		{
			// None has no name and returns null without a descriptor lookup.
			if (purpose == Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose.Unused)
				return null;

			Ixnedex.Host.MessageFramework.IEnumDescriptor typeDescriptor = (Ixnedex.Host.MessageFramework.IEnumDescriptor)PcHostGui.Templates.OltConnection.MessageManagement.GetCustomTypeDescriptor(typeof(Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose));
			var foundEntry = typeDescriptor.GetEntries().FirstOrDefault(e => (Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose)e.Value == purpose);
			if (foundEntry != null)
				return foundEntry.Description;
			return null;
		}


		/// <summary>
		/// Gets a "nice" (user-readable) name for the given rule action operand
		/// </summary>
		/// <param name="op">Operand to get a name for</param>
		/// <returns>The operand name</returns>
		public static string GetNiceName(PcHostGui.Templates.OltRuleFieldOperand op)
		{
			switch (op)
			{
				case PcHostGui.Templates.OltRuleFieldOperand.Vlan0Tpid: return "VLAN 0 TPID";
				case PcHostGui.Templates.OltRuleFieldOperand.Vlan0Cos: return "VLAN 0 CoS";
				case PcHostGui.Templates.OltRuleFieldOperand.Vlan0Vid: return "VLAN 0 VID";
				case PcHostGui.Templates.OltRuleFieldOperand.Vlan0CosAndVid: return "VLAN 0 CoS/VID";
				case PcHostGui.Templates.OltRuleFieldOperand.Vlan1Tpid: return "VLAN 1 TPID";
				case PcHostGui.Templates.OltRuleFieldOperand.Vlan1Cos: return "VLAN 1 CoS";
				case PcHostGui.Templates.OltRuleFieldOperand.Vlan1Vid: return "VLAN 1 VID";
				case PcHostGui.Templates.OltRuleFieldOperand.Vlan1CosAndVid: return "VLAN 1 CoS/VID";
				case PcHostGui.Templates.OltRuleFieldOperand.IPv4ToS: return "IPv4 ToS";
				default: return null;
			}
		}


		/// <summary>
		/// Determines whether an action is supported for a given chip
		/// </summary>
		/// <param name="pChipId">Chip ID to check the action for </param>
		/// <param name="pAct">Action to check for support</param>
		/// <returns>True if supported; false if not</returns>
		public static bool IsSupported(UInt16 pChipId, Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd pAct)
		{
			// Always returns true whatever the chip or action, so no action is filtered out.
			return true;
		}


		/// <summary>
		/// Gets a "nice" name for the given field selection for the given OLT chip
		/// </summary>
		/// <param name="pOltChipId">Chip ID of the OLT</param>
		/// <param name="pDirection">Direction the field belongs to</param>
		/// <param name="pField">Field selection</param>
		/// <returns>Descriptive name; null on an unknown field</returns>
		public static string GetOltFieldSelectName(UInt16 pOltChipId, Templates.Direction pDirection, PcHostGui.Templates.OltFieldSelect pField)
		{
			// The chip ID and direction are not used. Every chip gets the same names.
			switch (pField)
			{
				case PcHostGui.Templates.OltFieldSelect.DestinationMac: return "Destination MAC";
				case PcHostGui.Templates.OltFieldSelect.SourceMac: return "Source MAC";
				case PcHostGui.Templates.OltFieldSelect.EtherType: return "EtherType";
				case PcHostGui.Templates.OltFieldSelect.Svlan0: return "SVLAN-0";
				case PcHostGui.Templates.OltFieldSelect.Svlan1: return "SVLAN-1";
				case PcHostGui.Templates.OltFieldSelect.Cvlan0: return "CVLAN-0";
				case PcHostGui.Templates.OltFieldSelect.Cvlan1: return "CVLAN-1";
				case PcHostGui.Templates.OltFieldSelect.IpPriority: return "IPv4 ToS / IPv6 Traffic Class";
				case PcHostGui.Templates.OltFieldSelect.IpV6NextHeader: return "IPv6 Next Header";
				case PcHostGui.Templates.OltFieldSelect.IpTtl: return "IPv4 TTL / IPv6 Hop Limit";
				case PcHostGui.Templates.OltFieldSelect.IpV4Protocol: return "IPv4 Protocol Type";
				case PcHostGui.Templates.OltFieldSelect.IpSource: return "IPv4 SA / IPv6 SA [63:0]";
				case PcHostGui.Templates.OltFieldSelect.Ipv6SourceUpper: return "IPv6 SA [127:64]";
				case PcHostGui.Templates.OltFieldSelect.IpDestination: return "IPv4 DA / IPv6 DA [63:0]";
				case PcHostGui.Templates.OltFieldSelect.Ipv6DestinationUpper: return "IPv6 DA [127:64]";
				case PcHostGui.Templates.OltFieldSelect.SourcePort: return "TCP/UDP Source Port";
				case PcHostGui.Templates.OltFieldSelect.DestinationPort: return "TCP/UDP Destination Port";
				case PcHostGui.Templates.OltFieldSelect.IpV6Protocol: return "IPv6 Protocol Type";
				case PcHostGui.Templates.OltFieldSelect.User1: return "User Field Selector 1";
				case PcHostGui.Templates.OltFieldSelect.User2: return "User Field Selector 2";
				case PcHostGui.Templates.OltFieldSelect.User3: return "User Field Selector 3";
				case PcHostGui.Templates.OltFieldSelect.User4: return "User Field Selector 4";
				case PcHostGui.Templates.OltFieldSelect.User5: return "User Field Selector 5";
				default: return null;
			}
		}

		/// <summary>
		/// Puts all of the ports of a device into a combo box
		/// </summary>
		/// <param name="pCtrl">Combo box to fill with ports</param>
		/// <param name="pDevice">Device to fill the combo box from</param>
		public static void PopulateBoxWithPorts(ComboBox pCtrl, PcHostGui.Templates.FirstClassDeviceTemplate pDevice)
		{
			PopulateBoxWithPorts(pCtrl, pDevice, false);
		}


		/// <summary>
		/// Puts all of the ports of a device into a combo box
		/// </summary>
		/// <param name="pCtrl">Combo box to fill with ports</param>
		/// <param name="pDevice">Device to fill the combo box from</param>
		/// <param name="pHardUniPortsOnly">True to only show ports numbered between 1 and NumHardUserPorts (no CES, no Development, no NNI, no SNI)</param>
		public static void PopulateBoxWithPorts(ComboBox pCtrl, PcHostGui.Templates.FirstClassDeviceTemplate pDevice, bool pHardUniPortsOnly)
		{
			// BeginUpdate and EndUpdate stop redraws while items are added. If Items.Add throws,
			// EndUpdate is skipped.
			pCtrl.BeginUpdate();
			// Items are appended to whatever the box already holds. Devices that are neither an
			// OLT nor an ONU add nothing.
			if (pDevice is PcHostGui.Templates.OLT_Templates.OltTemplate)
			{
				foreach (PcHostGui.Templates.OLT_Templates.OltPortTemplate port in ((PcHostGui.Templates.OLT_Templates.OltTemplate)pDevice).Ports)
				{
					// The hard-UNI filter applies only to ONUs. OLT ports are always all listed.
					pCtrl.Items.Add(port.NiceName);
				}
			}
			else if (pDevice is PcHostGui.Templates.ONU_Templates.OnuTemplate)
			{
				foreach (PcHostGui.Templates.ONU_Templates.OnuPortTemplate port in ((PcHostGui.Templates.ONU_Templates.OnuTemplate)pDevice).Ports)
				{
					// Keeps only ports numbered up to NumHardUserPorts. Any port numbered zero or
					// below also passes this check.
					if (!pHardUniPortsOnly || port.PortNum <= ((PcHostGui.Templates.ONU_Templates.OnuTemplate)pDevice).Info.Info.NumHardUserPorts)
					{
						pCtrl.Items.Add(port.NiceName);
					}
				}
			}
			pCtrl.EndUpdate();
		}



		/// <summary>
		/// Gets a human-friendly string describing the the given filter rule.
		/// </summary>
		/// <param name="pOltChipId">Chip ID of the OLT the rule belongs to</param>
		/// <param name="pRule">Rule to get the string for</param>
		/// <returns>Human-friendly descriptive string</returns>
		public static string GetNiceDescription(UInt16 pOltChipId, Templates.Direction pDir, PcHostGui.Templates.Common_Templates.OltAdvFilterRule pRule)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// The "d2" format pads precedence to two digits, for example 5 becomes "05", so that
			// lines sort and align.
			sb.Append("<pri " + pRule.Precedence.ToString("d2") + "> ");

			int i;
			// With no clauses the text starts directly with "do (...)" and there is no "if" part.
			if (pRule.Clauses.Count > 0)
			{
				sb.Append("if ");
				for (i = 0; i < pRule.Clauses.Count; i++)
				{
					// Clauses are joined only with "and". Every clause is wrapped in parentheses,
					// and a clause whose operator is not handled shows up as "()".
					if (i > 0)
						sb.Append("and ");
					sb.Append("(" + GetNiceDescription(pOltChipId, pDir, pRule.Clauses[i]) + ") ");
				}
			}

			List<string> actionStrings = new List<string>();
			// Only the action name is listed here. The parameter text from the action overload of
			// GetNiceDescription is not used, and actions with no name contribute an empty entry.
			foreach (var action in pRule.Actions)
			{
				// The result is not used, and the call always returns None.
				var paramType = GetFilterParameterType(action.Result);
				actionStrings.Add(GetNiceName(action.Result));
			}
			sb.Append("do (" + string.Join(", ", actionStrings) + ")");

			return sb.ToString();
		}


		/// <summary>
		/// Gets a human-friendly string describing the the given OLT filter clause
		/// </summary>
		/// <param name="pOltChipId">ID of the chip the rule belongs to</param>
		/// <param name="pDir">Direction the filter belongs to</param>
		/// <param name="pClause">Clause to get the string for</param>
		/// <returns>Human-friendly string</returns>
		public static string GetNiceDescription(UInt16 pOltChipId, Templates.Direction pDir, PcHostGui.Templates.Common_Templates.OltAdvFilterClause pClause)
		{
			string field = GetOltFieldSelectName(pOltChipId, pDir, pClause.FieldSelect);
			string value = GetMatchValueMaskedString(pClause);

			// For Never and Always the field name is dropped. For Exists and DoesNotExist the
			// value is ignored.
			switch (pClause.Operator)
			{
				case SharedControls.FilterOperator.Never:
					return "Never";
				case SharedControls.FilterOperator.Equal:
					return field + " == " + value;
				case SharedControls.FilterOperator.NotEqual:
					return field + " != " + value;
				case SharedControls.FilterOperator.LessOrEqual:
					return field + " <= " + value;
				case SharedControls.FilterOperator.GreaterOrEqual:
					return field + " >= " + value;
				case SharedControls.FilterOperator.Exists:
					return field + " exists";
				case SharedControls.FilterOperator.DoesNotExist:
					return field + " does not exist";
				case SharedControls.FilterOperator.Always:
					return "Always";
				default:
					// Unhandled operators give an empty string rather than null, so callers that
					// join strings still work.
					return "";
			}
		}


		/// <summary>
		/// Gets a "nice" (user-readable) name for the given filter action
		/// </summary>
		/// <param name="action">Action to get a name for</param>
		/// <returns>The name</returns>
		public static string GetNiceDescription(UInt16 oltChipID, Templates.Direction dir, Templates.Common_Templates.OltAdvFilterAction action)
		{
			// The name can be null for actions with no listed name. Concatenating null still works
			// and just yields the parameter text.
			string name = GetNiceName(action.Result), value = null;

			// Actions not listed here get no parameter text, and only the name is returned.
			switch (action.Result)
			{
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.IncrementStat:
					value = action.Param.StatisticNumber.ToString();
					break;
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.AddVlanTag:
					// When the VID and EtherType are excluded, only the layer bitmap is shown.
					// Otherwise the result looks like "[8100-0064 (bitmap 01)]".
					if (action.Param.ExcludeVidAndEtherType)
						value = string.Format("[No VLAN/EtherType (bitmap {0:X2})]", action.Param.VlanLayerBitmap);
					else
						value = string.Format("[{0:X4}-{1:X4} (bitmap {2:X2})]", action.Param.VlanEtherType, action.Param.Vid, action.Param.VlanLayerBitmap);
					break;
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.DeleteVlanTag:
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.ClearAddVlan:
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.ClearDeleteVlan:
					value = string.Format("[VLAN bitmap {0:X2}]", action.Param.VlanLayerBitmap);
					break;
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetQueue:
					value = string.Format("to {0}", action.Param.Queue);
					break;
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetUnicastLink:
					// Shown as destination.link. For example, destination 3 with link offset 2
					// prints "to 3.2".
					value = string.Format("to {0}", action.Param.DestinationID + "." + action.Param.LinkOffset);
					break;
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetMulticastLink:
					value = string.Format("to {0}", action.Param.DomainID + "." + action.Param.LinkOffset);
					break;
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetCos:
					value = string.Format("to {0} (bitmap {1:X2})", action.Param.CoS, action.Param.VlanLayerBitmap);
					break;
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.AndOutputField:
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.OrOutputField:
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.SetOutputField:
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.AddOutputField:
					// The operand value is printed in hex with no padding. For example, 100 prints
					// as "0x64".
					value = string.Format("[{0} = 0x{1:X}]", GetNiceName(action.Param.Operand), action.Param.OperandValue);
					break;
				case Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd.CopyOutputField:
					value = string.Format("[{0} to {1}]", GetOltFieldSelectName(oltChipID, dir, action.Param.OltField), GetNiceName(action.Param.Operand));
					break;
			}
			// No trailing space is added when the action carries no parameter text.
			return name + (value == null ? "" : " " + value);
		}


		/// <summary>
		/// Returns a human-readable string describing the networking mask for the given
		/// clause.
		/// </summary>
		/// <param name="clause">Clause to get the string for</param>
		/// <returns>Human-readable string</returns>
		public static string GetMatchValueMaskedString(Templates.Common_Templates.OltAdvFilterClause clause)
		{
			// Worked example for the output: with LeftMask 6 and RightMask 2, the first nibble is
			// dropped, the second prints as "[XX" followed by its two low bits and "]", and the
			// last prints as "[" followed by its two high bits and "XX]".
			string fullMatch = clause.MatchValue.ToString("X16");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// Whole nibbles covered by the left mask are skipped and print nothing, so the text
			// gets shorter rather than showing leading X's. For example, LeftMask 8 drops the
			// first two hex digits.
			int leftMask = clause.LeftMask;
			for (int i = 0; i < 16; i++)
			{
				// Takes nibble i counting from the most significant end. For example, i = 0 gives
				// bits 63 to 60.
				byte nibble = (byte)((clause.MatchValue >> (4 * (15 - i))) & 0xF);
				string str = nibble.ToString("X");
				string binstr = Convert.ToString(nibble, 2).PadLeft(4, '0');
				// Only the nibble where the left mask ends is shown in binary, with its masked
				// high bits printed as 'X'. After that leftMask is set to zero, so later nibbles
				// are checked only against the right mask.
				if (leftMask >= 4)
				{
					leftMask -= 4;
					continue;
				}
				else if (leftMask > 0)
				{
					sb.Append("[");
					sb.Append(new string('X', leftMask));
					sb.Append(binstr.Substring(leftMask));
					sb.Append("]");
					leftMask = 0;
					continue;
				}
				else
				{
					// Counts the bits from the start of this nibble to bit 0. For i = 15 that is
					// 4, the lowest nibble.
					int bitsRemainingToEnd = 64 - i * 4;
					// The right mask covers this whole nibble and everything below it, so the
					// nibble prints as a single 'X'.
					if (clause.RightMask >= bitsRemainingToEnd)
					{
						sb.Append("X");
						continue;
					}
					else if (clause.RightMask >= bitsRemainingToEnd - 3)
					{
						sb.Append("[");
						sb.Append(binstr.Substring(0, bitsRemainingToEnd - clause.RightMask));
						sb.Append(new string('X', 4 - (bitsRemainingToEnd - clause.RightMask)));
						sb.Append("]");
						continue;
					}
					else
					{
						sb.Append(str);
						continue;
					}
				}
			}

			return sb.ToString();
		}



		/// <summary>
		/// Gets the type of value that should be entered for an action parameter.
		/// </summary>
		/// <param name="pAction">Action to get the parameter type for</param>
		/// <returns>Type of value used by the action</returns>
		public static FilterParameterTypes GetFilterParameterType(Ixnedex.Host.Messages.Tip.Structures.OltRuleCmd pAction)
		{
			// Always returns None for every action.
			return FilterParameterTypes.None;
		}

		/// <summary>
		/// Works for any enum type the message framework describes. Returns null when the type has
		/// no descriptor or the value has no entry.
		/// </summary>
		public static string GetEnumName(object enumValue)
		{
			var type = enumValue.GetType();
			var descriptor = PcHostGui.Templates.OltConnection.MessageManagement.GetCustomTypeDescriptor(type) as Ixnedex.Host.MessageFramework.IEnumDescriptor;
			if (descriptor == null)
				return null;

			// Comparing as decimal lets entry values and enum values with different underlying
			// integer types match by number.
			var entry = descriptor.GetEntries().FirstOrDefault(e => Convert.ToDecimal(e.Value) == Convert.ToDecimal(enumValue));
			if (entry == null)
				return null;

			return entry.LongName;
		}
	}


}
