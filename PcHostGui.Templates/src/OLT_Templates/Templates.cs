/*
 * Holds two OLT-wide settings templates that share the same pattern. ApplySingleInner packs the
 * properties into one set request. RevertSingleInner sends the matching get request and overwrites
 * the properties from the response only when it succeeds. OltIPv6ParamsTemplate carries the IPv6
 * DHCP and NDP parameters with a flag set of modes. OltAutoMessageGenerationTemplate splits
 * autonomous message IDs into generated and suppressed lists and offers static lookups against
 * OltConnection.MessageManagement.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Ixnedex.Utils.Internal;

using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

using Ixnedex.Utils;
using Utilities;
using Utilities.ExtensibleObject;
using OltCommunicationLib;


namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("IPv6 Params", OltProductIDs.FlagsAll)]
    public class OltIPv6ParamsTemplate : OltSettingsTemplate
    {
	    /// <summary>
	    /// Each member is a single bit, and values are cast numerically to and from the device's
	    /// OltIPv6ModeBits, so bit positions must line up with that type. Bits 2, 6, 7 and 10 have
	    /// no name here, but any such bit the device reports survives the cast. Example:
	    /// DhcpSnooping | NdpSnooping is 1 + 256 = 257.
	    /// </summary>
	    [Flags]
	    public enum Modes
	    {
		    None = 0,
		    DhcpSnooping = 1 << 0,
		    DhcpAutoReport = 1 << 1,
		    RelayAgent = 1 << 3,
		    DelegatedPrefixSwLearning = 1 << 4,
		    DelegatedPrefixAutoReport = 1 << 5,
		    NdpSnooping = 1 << 8,
		    NdpProxy = 1 << 9,
		    NdpSendBind = 1 << 11,
		    NdpLearningFromRouterSolicitation = 1 << 12,
		    MacBasedHwForwarding = 1 << 13,
		    IPBasedHwForwarding = 1 << 14,
		    ValidateUdpChecksum = 1 << 15,
	    }

        public Modes Mode { get; set; }
        public UInt16 MaxLearnedClients { get; set; }
        public UInt16 MaxLearnedAddresses { get; set; }
        public byte MaxAddressesPerClient { get; set; }
        public byte IPHeaderHopCountLimit { get; set; }
        public byte DhcpRelayHopCountLimit { get; set; }
        public Ipv6Address RelayAgentIPv6DA { get; set; }
        public MacAddress RelayAgentMacDA { get; set; }
        public byte ServerResponseTimeout { get; set; }
        public byte TimerUpdateInterval { get; set; }

        /// <summary>
        /// All counts, limits and timers start at zero with no modes set, and both addresses start
        /// at the library defaults.
        /// </summary>
        public OltIPv6ParamsTemplate()
        {
            Mode = Modes.None;
            MaxLearnedClients = 0;
            MaxLearnedAddresses = 0;
            MaxAddressesPerClient = 0;
            IPHeaderHopCountLimit = 0;
            DhcpRelayHopCountLimit = 0;
            RelayAgentIPv6DA = Utilities.Ipv6Address.Default;
            RelayAgentMacDA = Utilities.MacAddress.Default;
            ServerResponseTimeout = 0;
            TimerUpdateInterval = 0;
        }

	    protected override bool ApplySingleInner()
	    {
            var setRequest = new SetIpv6DhcpNdpParametersRequest();
            setRequest.ModeBits = (Ixnedex.Host.Messages.Tip.Structures.OltIPv6ModeBits)Mode;
            setRequest.MaxLearnedClients = MaxLearnedClients;
            setRequest.MaxLearnedAddresses = MaxLearnedAddresses;
            setRequest.MaxAddressesPerClient = MaxAddressesPerClient;
            setRequest.IpHeaderHopCountLimit = IPHeaderHopCountLimit;
            setRequest.DhcpRelayHopCountLimit = DhcpRelayHopCountLimit;
            setRequest.RelayAgentIPv6DA = RelayAgentIPv6DA;
            setRequest.RelayAgentMacDA = RelayAgentMacDA;
            setRequest.ServerResponseTimeout = ServerResponseTimeout;
            setRequest.TimerUpdateInterval = TimerUpdateInterval;
            return setRequest.TrySend(Comm.Comm).IsSuccess;
	    }

        protected override bool RevertSingleInner()
        {
            var getRequest = new GetIpv6DhcpNdpParametersRequest();
            var result = getRequest.TrySend(Comm.Comm);
            // A failed get leaves every property unchanged.
            if (!result.IsSuccess) return false;

            Mode = (PcHostGui.Templates.OLT_Templates.OltIPv6ParamsTemplate.Modes)result.Response.ModeBits;
            MaxLearnedClients = result.Response.MaxLearnedClients;
            MaxLearnedAddresses = result.Response.MaxLearnedAddresses;
            MaxAddressesPerClient = result.Response.MaxAddressesPerClient;
            IPHeaderHopCountLimit = result.Response.IpHeaderHopCountLimit;
            DhcpRelayHopCountLimit = result.Response.DhcpRelayHopCountLimit;
            RelayAgentIPv6DA = result.Response.RelayAgentIPv6DA;
            RelayAgentMacDA = result.Response.RelayAgentMacDA;
            ServerResponseTimeout = result.Response.ServerResponseTimeout;
            TimerUpdateInterval = result.Response.TimerUpdateInterval;

            return true;
        } // protected override bool RevertSingleInner()
    }

    [OltSettings("Autonomous Message Generation", OltProductIDs.FlagsAll)]
    public class OltAutoMessageGenerationTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// Lists the IDs the device should generate autonomously, while SupressedMessageIDs lists
        /// those it should not.
        /// </summary>
        public List<UInt16> EnabledMessageIDs { get; set; }
        public List<UInt16> SupressedMessageIDs { get; set; }

        public OltAutoMessageGenerationTemplate()
        {
            EnabledMessageIDs = new List<UInt16>();
            SupressedMessageIDs = new List<UInt16>();
        } // public OltAutoMessageGenerationTemplate()

        protected override bool ApplySingleInner()
        {
            var setRequest = new SetAutonomousMessageGenerationRequest();
            // AddRange enumerates the lazy iterator here, adding enabled IDs first and then
            // suppressed ones. An ID present in both lists produces two entries.
            setRequest.Entries.AddRange(GetAutoEntriesForSet());
            return setRequest.TrySend(Comm.Comm).IsSuccess;
        } // protected override bool ApplySingleInner()

        protected override bool RevertSingleInner()
	    {
            var request = new GetAutonomousMessageGenerationRequest();
            var result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess) return false;

            // Both lists are cleared only after a successful reply, then refilled by splitting the
            // entries on Generate. For example, entries (5, true) and (9, false) give
            // EnabledMessageIDs [5] and SupressedMessageIDs [9].
            EnabledMessageIDs.Clear();
            SupressedMessageIDs.Clear();
            EnabledMessageIDs.AddRange(from e in result.Response.Entries
                                       where e.Generate
                                       select e.MessageID);
            SupressedMessageIDs.AddRange(from e in result.Response.Entries
                                         where !e.Generate
                                         select e.MessageID);

            return true;
	    } // protected override bool RevertSingleInner()

        /// <summary>
        /// Each ID becomes an entry whose flag is true when it comes from the enabled list and
        /// false when it comes from the suppressed list.
        /// </summary>
        private IEnumerable<AutoMsgGenerationEntry> GetAutoEntriesForSet()
        {
            foreach (UInt16 id in EnabledMessageIDs) yield return new AutoMsgGenerationEntry(id, true);
            foreach (UInt16 id in SupressedMessageIDs) yield return new AutoMsgGenerationEntry(id, false);
        } // private IEnumerable<AutoMsgGenerationEntry> GetAutoEntriesForSet()

        public static bool IsAutonomousMessageSupported(UInt16 messageID)
        {
            // An ID counts as supported when MessageManagement has a descriptor for it.
            return OltConnection.MessageManagement.GetMessageDescriptor(messageID) != null;
        } // public static bool IsAutonomousMessageSupported(UInt16 messageID)

        public static string GetAutonomousMessageName(UInt16 messageID)
        {
            // The name comes from the same static MessageManagement lookup that
            // IsAutonomousMessageSupported uses.
            return OltConnection.MessageManagement.GetMessageName(messageID);
        } // public static string GetAutonomousMessageName(UInt16 messageID)
    } // public class OltAutoMessageGenerationTemplate
} // namespace
