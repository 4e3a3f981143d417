/*
 * Presents the OLT filter rules of a port or link as an editable template and keeps them in step
 * with the device through Tip messages. Revert reads the current rules and, for ports only, the
 * rule block usage counts. Apply diffs the edited Rules against the state captured at the last
 * revert, sends add and delete requests for the differences, and falls back to a flags-only
 * request when no rule changed. Every request targets the label chosen from the parent type, so
 * the parent must be an OltPortTemplate or a LinkTemplate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip;
using PcHostGui.Templates.Link_Templates;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages;
using Ixnedex.Utils.Internal;
using System.Windows.Forms;
using System.Xml.Serialization;
using Utilities.ExtensibleObject;
using Utilities;


namespace PcHostGui.Templates.Common_Templates
{
	[OltLinkSettings("OLT Global Rules", OltProductIDs.All)]
	[OltPortSettings("OLT Rules", OltProductIDs.All, DevicePortTypes.All)]
	public class OltAdvFiltersTemplate : DeviceTemplate
	{
		// Populated from OLT.
		public List<OltAdvFilterRule> Rules { get; set; }
	
		public OltAdvFilterGlobalFlags Flags { get; set; }

		/// <summary>
		/// Filled only by RevertLueEntries, and zeroed for link parents or when the read fails.
		/// </summary>
		[ExtensibleField(ExtensibleFieldBehaviors.NotExtensible)]
		public byte LueEntriesAllocated { get; private set; }

		[ExtensibleField(ExtensibleFieldBehaviors.NotExtensible)]
		public byte LueEntriesFree { get; private set; }        

		/// <summary>
		/// Any parent that is not a port is cast to LinkTemplate, so any other parent type raises
		/// InvalidCastException.
		/// </summary>
		public PortLabel PortLabel
		{
			get
			{
				if (Parent is OltPortTemplate)
					return ((OltPortTemplate)Parent).PortLabel;

				return new PortLabel(PortType.Epon, (ushort)((LinkTemplate)Parent).Info.Info.EponPort);
			}
		}

		public MacAddress LinkMac
		{
			get
			{
				if (Parent is LinkTemplate)
					return ((LinkTemplate)Parent).Mac;

				return null;
			}
		}
        
		public OltAdvFiltersTemplate()
		{
			Rules = new List<OltAdvFilterRule>();
			Flags = OltAdvFilterGlobalFlags.None;
			SetLueEntriesAllZero();
		}

		public override FirstClassDeviceTemplate FirstClassDevice
		{
			get { return ((DeviceTemplate)Parent).FirstClassDevice; }
		}
		
		/// <summary>
		/// Runs a revert first if none has happened yet, because OnLastRevert must hold the device
		/// state to diff against.
		/// </summary>
		protected override bool ApplySingleInner()
		{
			// hack: Previously was using the validated revert point, but apparently that is not a 
			// proper solution when OLT rules are not revertable (i.e. there are OLT rules for non-existant
			// 3rd party links)
			if(!HasRevertedAtLeastOnce && !RevertSingleLastCopy())
				return false;
	        
			OltAdvFiltersTemplate previousState = (OltAdvFiltersTemplate)OnLastRevert;
			bool anyAdded = false;
			bool anyDeleted = false;

			// These wrappers record whether each side had any rules, so the flags-only path below
			// can tell that no rule request carried anything.
			TemplateHelpers.ListAction<OltAdvFilterRule> add = rules => { anyAdded = rules.Count > 0; return AddRules(rules); };
			TemplateHelpers.ListAction<OltAdvFilterRule> del = rules => { anyDeleted = rules.Count > 0; return DeleteRules(rules); };
			if (!TemplateHelpers.ApplyChangedList(previousState.Rules, 	Rules, add, del))
				return false;

			// The below will be true if nothing changed: User will press "Apply" also after
			// low-level changes (table edits)
			if (!anyAdded && !anyDeleted && Flags != OltAdvFilterGlobalFlags.None)
			{
				// this applies it:
				if (!ApplyOnlyFlags())
					return false;
			}
			
			return true;
		}

		private TaggedLabel GetTaggedLabel()
		{
			// Port rules
			if (Parent is OltPortTemplate)
				return ((OltPortTemplate)Parent).Label;

			// Link rules
			if (Parent is LinkTemplate)
				return ((LinkTemplate)Parent).OltBasedLabel;

			throw new NotSupportedException();
		}

		private bool AddRules(List<OltAdvFilterRule> rules)
		{
			// No rules
			if (rules.Count == 0)
				return true;

			// Convert the rules
			SetOltPortLinkRulesRequest req = new SetOltPortLinkRulesRequest();
			// Flags travel with every add and delete, so a rule change also sends the current
			// global flags.
			req.Target = GetTaggedLabel().ToTaggedLabel(FirstClassDevice.Olt.Context);
			req.Param.Flags = (Ixnedex.Host.Messages.Tip.Structures.OltGlobalRulesFlags)Flags;
			req.Param.Rules.AddRange(rules.ConvertAll(r => r.ToMsgRule()));
			return req.TrySend(Comm.Comm).IsSuccess;
		}

		private bool DeleteRules(List<OltAdvFilterRule> rules)
		{
			// No rules
			if (rules.Count == 0)
				return true;

			// Convert the rules
			DeleteOltPortLinkRulesRequest req = new DeleteOltPortLinkRulesRequest();
			req.Target = GetTaggedLabel().ToTaggedLabel(FirstClassDevice.Olt.Context);
			req.Param.Flags = (Ixnedex.Host.Messages.Tip.Structures.OltGlobalRulesFlags)Flags;
			req.Param.Rules.AddRange(rules.ConvertAll(r => r.ToMsgRule()));

			return req.TrySend(Comm.Comm).IsSuccess;
		}

		protected override bool RevertSingleInner()
		{
			GetOltPortLinkRulesRequest req = new GetOltPortLinkRulesRequest();
			req.Target = GetTaggedLabel().ToTaggedLabel(FirstClassDevice.Olt.Context);
			// On failure, Rules and the entry counts keep their previous values.
			GetOltPortLinkRulesRequest.SendResult result = req.TrySend(Comm.Comm);
			if (!result.IsSuccess)
				return false;
			// Replaces the list wholesale rather than merging, so unapplied edits are discarded.
			this.Rules = result.Response.Param.Rules.ConvertAll(r => OltAdvFilterRule.FromMsgRule(r));
			RevertLueEntries();
			return true;
		}

		public bool ApplyOnlyFlags()
		{
			SetOltPortLinkRulesRequest req = new SetOltPortLinkRulesRequest();
			// The target comes from GetTaggedLabel, as for every other rule request.
			req.Target = GetTaggedLabel().ToTaggedLabel(FirstClassDevice.Olt.Context);
			req.Param.Flags = (Ixnedex.Host.Messages.Tip.Structures.OltGlobalRulesFlags)Flags;

			// don't touch the rules
			return req.TrySend(Comm.Comm).IsSuccess;
		}
		
		private void SetLueEntriesAllZero()
		{
			LueEntriesAllocated = 0;
			LueEntriesFree = 0;
		}
		
		/// <summary>
		/// Only port parents have a rule block to query; links and failed reads report zero
		/// allocated and zero free.
		/// </summary>
		private void RevertLueEntries()
		{
			if (!(Parent is OltPortTemplate))
			{
				SetLueEntriesAllZero();
				return;
			}

			GetOltPortRuleBlockUsageRequest req = new GetOltPortRuleBlockUsageRequest(((OltPortTemplate)Parent).Label.ToPortLabel(FirstClassDevice.Olt.Context));
			GetOltPortRuleBlockUsageRequest.SendResult result = req.TrySend(Comm.Comm);
			if(result.IsSuccess)
			{
				this.LueEntriesAllocated = result.Response.EntriesAllocated;
				this.LueEntriesFree = result.Response.EntriesFree;
			}
			else
				SetLueEntriesAllZero();
		}
	}
}
