using System;
using System.Collections.Generic;
using System.Text;
using AutoPacker;
using Utilities;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Base of the Util* working copies; each keeps its own SendMsg/Status helpers and the
    /// Refresh/Default/Commit/Get members that apply to it.
    /// </summary>
    public abstract class UtilityBase
    {
    }

    /// <summary>
    /// One ONU rule built from RuleBase objects: the same layout as AdvOnuRule, with the
    /// attribute-packed BetterOnuRuleClause clauses.
    /// </summary>
    public class BetterOnuRuleEntry : AutoPackable
    {
        [MessageField(PackAttributes.UnsignedByte)]
        public OnuRulesFlags flags;

        [MessageField(PackAttributes.UnsignedByte)]
        public byte precidence;

        [MessageField(PackAttributes.UnsignedByte)]
        public RuleAction action;

        [MessageField(PackAttributes.UnsignedShort)]
        public ushort actionParam;

        [MessageField(PackAttributes.Count | PackAttributes.UnsignedByte)]
        public byte numClauses;

        [MessageField(PackAttributes.AutoPack)]
        public BetterOnuRuleClause[] clauses = new BetterOnuRuleClause[0];

        public string MessageData()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Flags: " + flags + "\n");
            sb.Append("Precedence: " + precidence + "\n");
            sb.Append("Action: " + action + " (" + actionParam + ")\n");
            sb.Append("Clauses: " + numClauses + "\n");
            foreach (BetterOnuRuleClause c in clauses)
            {
                sb.Append("  " + c.MessageData() + "\n");
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// The rules of one ONU port table (the ONU rules message) built from a rule holder.
    /// </summary>
    public class BetterOnuRulesMessage : AutoPackMessage, ISetMessage, IGetMessage, IDeleteMessage
    {
        [MessageField(PackAttributes.SkipForSimple | PackAttributes.Explicit)]
        public PortLabel onuLabel = PortLabel.Default;

        [MessageField(PackAttributes.UnsignedByte)]
        public OnuRulesMessageFlags flags;

        [MessageField(PackAttributes.Count | PackAttributes.UnsignedByte)]
        public byte numRules;

        [MessageField(PackAttributes.AutoPack)]
        public BetterOnuRuleEntry[] rules = new BetterOnuRuleEntry[0];

        public BetterOnuRulesMessage()
        {
            SetToSetMessage();
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetOnuRulesAdvanced);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request, MessageIds.GetOnuRulesAdvanced);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteRequest, MessageIds.DeleteOnuRulesAdvanced);
        }
    }

    /// <summary>
    /// Timings and options the network management workflows wait for (times in milliseconds
    /// unless named otherwise); saved to NetworkChangerSettings.ttrConfig.
    /// </summary>
    public class NetworkChangerSettings : SettingsHolderBase
    {
        [FieldDisplayInfo("Milliseconds to wait for links to register")]
        public int LinkRegistrationWait = 5000;
        [FieldDisplayInfo("VLAN stuffing option set on the OLT")]
        public VlanStuffingOption VlanStuffing = VlanStuffingOption.Default;
        [FieldDisplayInfo("Discovery period set on each PON")]
        public int DiscoveryRate = 1000;
        [FieldDisplayInfo("Registrations seen on one link before the OLT is taken as misbehaving")]
        public int MaximumNumberOfRegistrationsSeenBeforeWeDeclareAnIncorrectlyOperatingOlt = 64;
        [FieldDisplayInfo("Minutes to wait for links to register again")]
        public int MinutesToWaitForReregistration = 5;
        [FieldDisplayInfo("Milliseconds to wait after enabling the OLT")]
        public int TimeToWaitAfterEnableOlt = 2000;
        [FieldDisplayInfo("Milliseconds to wait for NVS writes before an ONU reset")]
        public int TimeToWaitForNvsWritesBeforeOnuReset = 2000;
        [FieldDisplayInfo("Milliseconds an NVS write takes")]
        public int NvsWriteTime = 2000;
        [FieldDisplayInfo("Milliseconds an ONU takes to reboot")]
        public int OnuRebootTime = 30000;
        [FieldDisplayInfo("Seconds to poll the OLT while it boots")]
        public int SecondsForOLTPolling = 120;

        private static NetworkChangerSettings ns;

        /// <summary>
        /// The shared instance, loaded from disk on first use.
        /// </summary>
        public static NetworkChangerSettings Ns
        {
            get
            {
                if (ns == null)
                {
                    ns = new NetworkChangerSettings();
                    ns.Reload();
                }
                return ns;
            }
        }

        public NetworkChangerSettings()
            : base("NetworkChangerSettings.ttrConfig")
        {
        }
    }

    /// <summary>
    /// The IPMC group information of one domain, as read by ProvIgmp.
    /// </summary>
    public class UtilIpmcPerGroupInfo : UtilityBase
    {
        public ushort Domain { get; set; }
        public List<IpmcGroupInfo> Groups { get; private set; }

        public UtilIpmcPerGroupInfo()
        {
            Groups = new List<IpmcGroupInfo>();
        }
    }

    /// <summary>
    /// All IPMC groups of the OLT, as read by ProvIgmp.
    /// </summary>
    public class UtilIpmcGroups : UtilityBase
    {
        public List<IpmcGroupContainer> Groups { get; private set; }

        public UtilIpmcGroups()
        {
            Groups = new List<IpmcGroupContainer>();
        }
    }

    /// <summary>
    /// All IPMC groups of one domain, as read by ProvIgmp.
    /// </summary>
    public class UtilIpmcDomainAllGroups : UtilityBase
    {
        public ushort Domain { get; set; }
        public List<IpmcGroupContainer> Groups { get; private set; }

        public UtilIpmcDomainAllGroups()
        {
            Groups = new List<IpmcGroupContainer>();
        }
    }
}
