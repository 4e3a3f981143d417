/*
 * Holds several OLT setting templates that each build a request, send it through Comm.Comm and
 * either copy the reply into properties (Revert) or report the send result (Apply). The IPv4
 * template reads and writes OLT-wide layer-3 DHCP parameters. The drop-down weights base picks the
 * DBA or the shaper message pair by the shaper type fixed at construction. The blocked links
 * template only reads a list of MACs. The Green PON template links ONU Green PON settings to
 * destination filter rules, giving each ONU its own statistic number from 3595 upward.
 */
using System;
using System.Linq;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Utilities.ExtensibleObject;
using OltCommunicationLib;
using Ixnedex.Utils.Internal;
using System.Collections.Generic;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("IPv4 Config", OltProductIDs.All)]
    public class OltL3ConfigTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// Flags values combine bitwise, so 1 | 8 = 9 enables both the inform-ack check bypass and
        /// the option 82 overwrite; the whole value is cast by number to the message enum.
        /// </summary>
        [System.Flags] public enum ExtendedOptions
		{
			None = 0,
			DisableDnInformAckReplyValidation = 1,
			DisableUpReleaseValidation = 2,
			DisableUpDeclineValidation = 4,
			OverwriteClientOption82 = 8
		}
        
        public SharedLayer3Modes ModeBits { get; set; }
		public ushort  MaxLearnedIps { get; set; }
		public ushort DhcpTimerInterval { get; set; }
		public ushort DhcpRespTimerTicks { get; set; }
		public ushort ArpRetryTicks { get; set; }
		public IpAddress DhcpRelayAgentSa { get; set; }
		public uint DhcpMaxLeaseTime { get; set; }
		public ExtendedOptions ExtOptions{ get; set; }
		
		public OltL3ConfigTemplate()
		{
			ModeBits = SharedLayer3Modes.Off;
			MaxLearnedIps = 0;
			DhcpTimerInterval = 10;
			DhcpRespTimerTicks = 3;
			ArpRetryTicks = 1;
			DhcpRelayAgentSa = IpAddress.Default;
			DhcpMaxLeaseTime = 0;
			ExtOptions = ExtendedOptions.None;
        }
                        
        protected override bool ApplySingleInner()
        {
            var r = new SetLayer3DhcpParametersRequest {Mode = (Ixnedex.Host.Messages.Tip.Structures.OltL3Mode) ModeBits,
														MaxLearnedIps = MaxLearnedIps, 
														TimerInterval = DhcpTimerInterval,
														RespTimerTicks = DhcpRespTimerTicks,
														ArpRetryTicks = ArpRetryTicks,
														RelayAgentSa = DhcpRelayAgentSa,
														MaxLeaseTime = DhcpMaxLeaseTime,
														ExtOptions = (Ixnedex.Host.Messages.Tip.Structures.OltL3ExtendedOptions) ExtOptions};
        	var resp = r.TrySend(Comm.Comm);
            return resp.IsSuccess;
        }
        
        /// <summary>
        /// The request has no target, so these are OLT-wide values; if the send fails, the
        /// properties keep their current values.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            var r = new GetLayer3DhcpParametersRequest();               
            var resp = r.TrySend(Comm.Comm);
            
            if (!resp.IsSuccess) return false;
            
            ModeBits = (SharedLayer3Modes)resp.Response.Mode;
            MaxLearnedIps = resp.Response.MaxLearnedIps;
            DhcpTimerInterval = resp.Response.TimerInterval;
            DhcpRespTimerTicks = resp.Response.RespTimerTicks;
            ArpRetryTicks = resp.Response.ArpRetryTicks;
            DhcpRelayAgentSa = resp.Response.RelayAgentSa;
            DhcpMaxLeaseTime = resp.Response.MaxLeaseTime;
            ExtOptions = (ExtendedOptions)resp.Response.ExtOptions;
            
            return true;
        }

    }

    #region Drop-down weights
	/// <summary>
	/// The nested Ingress and Egress subclasses fix the shaper type through the constructor; Type
	/// is read-only, so one instance always uses one message pair.
	/// </summary>
	public abstract class OltDropDownWeightsTemplate : PortSettingsTemplate
	{
		public List<ushort> Weights {get;set;}
		
		public enum ShaperType
		{
			Ingress,
			Egress
		}
		private ShaperType type;
		
		public OltDropDownWeightsTemplate(ShaperType type)
		{
			this.type = type;
			// The list starts with seven zero entries; RevertSingleInner replaces it with whatever
			// length the device returns.
			Weights = new List<ushort>() {0,0,0,0,0,0,0};
		}
		
		public ShaperType Type
		{
			get {return type;}
		}
		
		/// <summary>
		/// A new list is built on each access, so callers can change the result without affecting
		/// later calls: Ingress gives seven 16s and Egress gives seven 0s.
		/// </summary>
		public List<ushort> DefaultWeights
		{
			get
			{
				if (type == ShaperType.Ingress)
				{
					return new List<ushort>() {16, 16, 16, 16, 16, 16, 16};
				}
				else
				{
					return new List<ushort>() {0, 0, 0, 0, 0, 0, 0};
				}
			}
		}
		[OltPortSettings("Drop-Down Weights Ingress/DBA", OltProductIDs.All, DevicePortTypes.Epon)]
		public class Ingress : OltDropDownWeightsTemplate
		{
			public Ingress()
				: base(ShaperType.Ingress)
			{

			}
		}
		[OltPortSettings("Drop-Down Weights Egress", OltProductIDs.All, DevicePortTypes.All)]
		public class Egress : OltDropDownWeightsTemplate
		{
			public Egress()
				: base(ShaperType.Egress)
			{

			}
		}



		/// <summary>
		/// Ingress weights go through the DBA request and Egress weights through the shaper
		/// request, both addressed by port label.
		/// </summary>
		protected override bool ApplySingleInner()
		{
			if (type == ShaperType.Ingress)
			{
				var r = new SetDbaDropDownWeightsRequest {Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context)};
				r.Weights.SetEntries(Weights);
				return r.TrySend(Comm.Comm).IsSuccess;
			}
			else
			{
				var r = new SetShaperDropDownWeightsRequest {Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context)};
				r.Weights.SetEntries(Weights);
				return r.TrySend(Comm.Comm).IsSuccess;
			}
		}

		protected override bool RevertSingleInner()
		{
			if (type == ShaperType.Ingress)
			{
				var r = new GetDbaDropDownWeightsRequest { Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context) };
				var resp = r.TrySend(Comm.Comm);

				if (!resp.IsSuccess)
				{
					return false;
				}

				// The list reference is replaced by a copy of the reply, so lists taken earlier
				// from Weights no longer reflect the device.
				Weights = new List<ushort>(resp.Response.Weights);
			}
			else
			{
				var r = new GetShaperDropDownWeightsRequest {Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context)};
				var resp = r.TrySend(Comm.Comm);
				
				if (!resp.IsSuccess)
				{
					return false;
				}
				
				Weights = new List<ushort>(resp.Response.Weights);
			}

			return true;
		}
	}
	#endregion
	
	#region Blocked Links
	[OltPortSettings("Blocked Links", OltProductIDs.All, DevicePortTypes.Epon)]
	public class OltPortBlockedLinksTemplate : PortSettingsTemplate
	{
		public List<MacAddress> Links { get; set; }

		public OltPortBlockedLinksTemplate()
		{
			Links = new List<MacAddress>();
		}

		protected override bool RevertSingleInner()
		{
			var r = new GetListOfBlockedLinksRequest {Port = this.Port.Label.ToPortLabel(this.Port.FirstClassDevice.Olt.Context)};
			var resp = r.TrySend(Comm.Comm);

			if (!resp.IsSuccess) return false;

			// Unlike Weights, the same list instance is cleared and refilled; it is left untouched
			// if the send fails.
			Links.Clear();
			Links.AddRange(resp.Response.LinkMacs);

			return true;
		}
	}
	#endregion
	
	#region Green PON
	[OltSettings("Green PON", OltProductIDs.All)]
	public class OltGreenPonTemplate : OltSettingsTemplate
	{
		/// <summary>
		/// Any IncrementStat action whose statistic number is 3595 or higher counts as a Green PON
		/// action, both when a rule is reused and when rules are cleared.
		/// </summary>
		private const ushort MinGreenPonLueStatID = 3595;

		/// <summary>
		/// This list is computed from the OLT's EPON ports on each read and is marked not to be
		/// saved.
		/// </summary>
		[ExtensibleField(ExtensibleFieldBehaviors.DontSave)]
		public IEnumerable<OltPortGreenPonTemplate> PortTemplates
		{
			get { return Olt.EponPorts.ToList().Select(p => p.GreenPon); }
		}

		public override BatchOptions GetBatchOptions()
		{
			return BatchOptions.Skip;
		}
		
		/// <summary>
		/// Only ONUs that have a destination consume a statistic number: for ONUs A (has a dest), B
		/// (no dest) and C (has a dest), A gets 3595 and C gets 3596. The method stops at the first
		/// failure with a GreenPonException, and ONUs handled before that point keep the settings
		/// already applied. An empty clause list skips rules in that direction.
		/// </summary>
		public void SetGreenPonOnAllOnus(IList<OltAdvFilterClause> upClauses, IList<OltAdvFilterClause> downClauses, OpticalSleepFlags flags)
		{
			ushort currentLueStatIndex = MinGreenPonLueStatID;
			foreach (var onu in Olt.GetAllOnus())
			{
				var dest = FindDestForOnu(onu);
				if (dest == null) continue;

				onu.GreenPon.IsProvisioned = true;
				onu.GreenPon.Flags = flags;
				onu.GreenPon.LueStatIndex = currentLueStatIndex;

				if (!onu.GreenPon.Apply()) throw new GreenPonException("Unable to assign green pon ONU settings for " + onu.Mac);

				var links = dest.Params.Links;
				// The position in Params.Links is used as the index into Rules.Links; the bounds
				// check skips ONUs whose index has no rule entry or no paths.
				var linkIndex = links.FindIndex(l => l.LinkMac == onu.Mac);
				if (linkIndex >= 0 && linkIndex < dest.Rules.Links.Count && dest.Rules.Links[linkIndex].Paths.Count > 0)
				{
						if (upClauses.Count > 0) SetGreenPonRule(dest.Rules.Links[linkIndex].Paths[0].UpRules, upClauses, currentLueStatIndex);
						if (downClauses.Count > 0) SetGreenPonRule(dest.Rules.Links[linkIndex].Paths[0].DownRules, downClauses, currentLueStatIndex);
					
					
					if (!dest.Rules.Apply()) throw new GreenPonException("Unable to apply destination rules for ONU " + onu.Mac);
				}

				currentLueStatIndex++;
			}
		}

		public class GreenPonException : ApplicationException
		{
			public GreenPonException(string message)
				: base(message)
			{
			}
		}
		/// <summary>
		/// Returns the first destination that has a link with the ONU's MAC, or null if none has
		/// one.
		/// </summary>
		private static DestTemplate FindDestForOnu(OnuTemplate onu)
		{
			return onu.Olt.GetAllDests().FirstOrDefault(d => d.Params.Links.Any(l => l.LinkMac.Equals(onu.Mac)));
		}
		private static void SetGreenPonRule(IList<OltAdvFilterRule> rules, IEnumerable<OltAdvFilterClause> clauses, ushort lueStatIndex)
		{
			// An existing Green PON rule is reused, and its clauses are kept, so the new clauses
			// only apply when no such rule exists. In both cases the rule's actions are replaced
			// by a single increment of this ONU's statistic.
			var rule = rules.FirstOrDefault(r => r.Actions.Any(a => a.Result == OltRuleCmd.IncrementStat && a.Param.StatisticNumber >= MinGreenPonLueStatID));
			if (rule == null)
			{
				rule = new OltAdvFilterRule();
				rule.Clauses.AddRange(clauses);
				rules.Add(rule);
			}

			rule.Actions.Clear();
			rule.Actions.Add(GetIncrementAction(lueStatIndex));
		}
		/// <summary>
		/// Unlike SetGreenPonOnAllOnus, this calls dest.Rules.Apply even when no matching link rule
		/// was found.
		/// </summary>
		public void ClearGreenPonOnAllOnus()
		{
			foreach (var onu in Olt.GetAllOnus())
			{
				var dest = FindDestForOnu(onu);
				if (dest == null) continue;

				onu.GreenPon.IsProvisioned = false;
				if (!onu.GreenPon.Apply()) throw new GreenPonException("Unable to clear green pon ONU settings for " + onu.Mac);

				var links = dest.Params.Links;
				var linkIndex = links.FindIndex(l => l.LinkMac == onu.Mac);
				if (linkIndex >= 0 && linkIndex < dest.Rules.Links.Count && dest.Rules.Links[linkIndex].Paths.Count > 0)
				{
                    ClearGreenPonRules(dest.Rules.Links[linkIndex].Paths[0].UpRules);
                    ClearGreenPonRules(dest.Rules.Links[linkIndex].Paths[0].DownRules);
				}
					
				if (!dest.Rules.Apply()) throw new GreenPonException("Unable to apply destination rules for ONU " + onu.Mac);
			}
		}
		private void ClearGreenPonRules(IList<OltAdvFilterRule> rules)
		{
			// This removes a whole rule if any one of its actions is a Green PON increment,
			// including that rule's other actions.
			ListOps.RemoveAll(rules, r => r.Actions.Any(a => a.Result == OltRuleCmd.IncrementStat && a.Param.StatisticNumber >= MinGreenPonLueStatID));
		}
		private static OltAdvFilterAction GetIncrementAction(ushort lueStatIndex)
		{
			return new OltAdvFilterAction
					   {
						   Param = new OltAdvFilterActionParam() {StatisticNumber = lueStatIndex},
						   Result = OltRuleCmd.IncrementStat
					   };
		}
		
		/// <summary>
		/// All stops at the first port whose Apply returns false, so the ports after it are not
		/// applied; RevertSingleInner stops the same way.
		/// </summary>
		protected override bool ApplySingleInner()
		{
			return Olt.EponPorts.ToList().All(e => e.GreenPon.Apply());
		}

		protected override bool RevertSingleInner()
		{
			return Olt.EponPorts.ToList().All(e => e.GreenPon.Revert());
		}
	}
	#endregion
}
