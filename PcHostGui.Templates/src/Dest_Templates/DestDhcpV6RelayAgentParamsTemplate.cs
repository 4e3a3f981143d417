/*
 * Keeps one destination's DHCPv6 relay agent settings (enabled flag, link address and option
 * insertion entries) and moves them between this template and the device. ApplySingleInner sends a
 * set request with the converted entries when enabled, and a clear request for the destination
 * when disabled. RevertSingleInner reads the device state back with a get request and counts a
 * NotApplicable reply as "disabled". InsertionEntry converts each entry to and from the message
 * structure, copying the byte lists in both directions. GetBatchPrereqTemplates names Dest.Params,
 * so batch ordering applies the destination's base parameters before this setting.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;


namespace PcHostGui.Templates.Dest_Templates
{
    [DestSettings("DHCPv6 Relay Agent Params", OltProductIDs.All)]
    public class DestDhcpV6RelayAgentParamsTemplate:DestSettingsTemplate
    {
        /// <summary>
        /// One option the relay inserts: a 16-bit option code plus its raw data bytes, with code 0
        /// and no bytes by default.
        /// </summary>
        public class InsertionEntry : ExtensibleObject
        {
            public UInt16 OptionCode { get; set; }
            public List<byte> OptionData { get; set; }

            public InsertionEntry()
            {
                OptionCode = 0;
                OptionData = new List<byte>();
            }

            /// <summary>
            /// AddRange copies the bytes into the structure's own list, so later edits to
            /// OptionData do not change a request that has already been built.
            /// </summary>
            internal DhcpV6RelayAgentInsertionEntry ToMsgStructure()
            {
                DhcpV6RelayAgentInsertionEntry ret = new DhcpV6RelayAgentInsertionEntry();
                ret.OptionCode = OptionCode;
                ret.OptionData.AddRange(OptionData);
                return ret;
            }

            /// <summary>
            /// The data is copied into a new list, so editing the template entry does not change
            /// the response structure it came from.
            /// </summary>
            internal static InsertionEntry FromMsgStructure(DhcpV6RelayAgentInsertionEntry e)
            {
                return new InsertionEntry
                {
                    OptionCode = e.OptionCode,
                    OptionData = new List<byte>(e.OptionData)
                };
            }
        }

        public bool Enabled { get; set; }
        public Ipv6Address LinkAddress { get; set; }
        public List<InsertionEntry> InsertionEntries { get; set; }

        /// <summary>
        /// Delegates handed to List.ConvertAll in ApplySingleInner (template to message) and
        /// RevertSingleInner (message to template).
        /// </summary>
        private static Converter<InsertionEntry, DhcpV6RelayAgentInsertionEntry> _toMsgStructureConverter = e => e.ToMsgStructure();
        private static Converter<DhcpV6RelayAgentInsertionEntry, InsertionEntry> _fromMsgStructureConverter = InsertionEntry.FromMsgStructure;

        public DestDhcpV6RelayAgentParamsTemplate()
        {
            Enabled = false;
            LinkAddress = Ipv6Address.Default;
            InsertionEntries = new List<InsertionEntry>();
        }

        /// <summary>
        /// Batch apply must send Dest.Params before this template, and SortByPrereqs in
        /// TemplateCommon places it first.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] {Dest.Params};
        }

        protected override bool ApplySingleInner()
        {
            // When disabled, nothing is sent as an empty set; the whole relay configuration for
            // Dest.DestID is cleared instead.
            if (Enabled)
            {
                SetIpv6DhcpRelayAgentDestinationParametersRequest setV6RelayAgentParams = new SetIpv6DhcpRelayAgentDestinationParametersRequest();

                setV6RelayAgentParams.DestID = Dest.DestID;
                setV6RelayAgentParams.LinkAddress = LinkAddress;
                // Entries are converted and sent in list order, one structure per entry.
                setV6RelayAgentParams.InsertionEntries.AddRange(InsertionEntries.ConvertAll(_toMsgStructureConverter));

                return setV6RelayAgentParams.TrySend(Comm.Comm).IsSuccess;
            }
            else
            {
                ClearIpv6DhcpRelayAgentDestinationParametersRequest clearV6RelayParams =
                    new ClearIpv6DhcpRelayAgentDestinationParametersRequest(Dest.DestID);

                return clearV6RelayParams.TrySend(Comm.Comm).IsSuccess;
            }
        }

        protected override bool RevertSingleInner()
        {
            GetIpv6DhcpRelayAgentDestinationParametersRequest get = new GetIpv6DhcpRelayAgentDestinationParametersRequest(Dest.DestID);
            GetIpv6DhcpRelayAgentDestinationParametersRequest.SendResult res = get.TrySend(Comm.Comm);
            // A reply that did arrive with NotApplicable means the destination has no relay
            // parameters. It is treated as disabled with default values and counts as success. The
            // ReceivedHeader check keeps a send that got no reply at all from being taken for this
            // case.
            if ((res.ReceivedHeader != null)
                && (res.ReturnCode == OltCommunicationLib.ReturnCodes.NotApplicable))
            {
                Enabled = false;
                LinkAddress = Ipv6Address.Default;
                InsertionEntries.Clear();
                return true;
            }
            // Any other failure returns false and leaves the current values unchanged.
            if (!res.IsSuccess)
                return false;

            // A successful get means relay is configured, so Enabled is set to true. The entry
            // list is replaced with a new list, not merged with the old one.
            Enabled = true;
            LinkAddress = res.Response.LinkAddress;
            InsertionEntries = res.Response.InsertionEntries.ConvertAll(_fromMsgStructureConverter);

            return true;
        }
    }
}
