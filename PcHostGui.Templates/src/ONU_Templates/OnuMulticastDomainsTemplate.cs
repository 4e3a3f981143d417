/*
 * Keeps an ONU's IP multicast domains, each with its own list of ports. RevertSingleInner reads
 * them with a get request. ApplySingleInner compares the current list against the copy taken at
 * the last revert, reverting first if none exists yet. It then passes the old and new lists to
 * TemplateHelpers.ApplyChangedList, with AddDomains and DeleteDomains as the callbacks that send
 * the changes. The nested classes convert to and from their message structures field by field.
 */
using System;
using System.Collections.Generic;

using OltCommunicationLib;

using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Multicast Domains", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuMulticastDomainsTemplate : OnuSettingsTemplate
    {
        /// <summary>
        /// Values combine bitwise, for example ProxyJoin | ProxyLeave = 8 | 16 = 24; the numeric
        /// casts in the conversions carry the bits across unchanged.
        /// </summary>
        [Flags]
        public enum MulticastDomainOptions
        {
            None = 0,
            DisableAutoForwardingDown = 1 << 0,
            DisableAutoForwardingUp = 1 << 1,
            UnblockEvenIfMaxGroups = 1 << 2,
            ProxyJoin = 1 << 3,
            ProxyLeave = 1 << 4
        }

        public class MulticastDomain : ExtensibleObject
        {
            public Byte DomainID { get; set; }
            public Byte LinkIndex { get; set; }
            public MulticastDomainOptions Options { get; set; }
            public OnuIgmpSnoopingParamsGroupFwdModes ForwardingQualifiers { get; set; }
            public UInt16 EponVid { get; set; }
            public UInt16 UniVid { get; set; }
            public List<MulticastDomainPort> Ports { get; set; }

            public MulticastDomain()
            {
                DomainID = 0;
                LinkIndex = 0;
                Options = MulticastDomainOptions.None;
                ForwardingQualifiers = OnuIgmpSnoopingParamsGroupFwdModes.None;
                EponVid = 0;
                UniVid = 0;
                Ports = new List<MulticastDomainPort>();
            }

            /// <summary>
            /// Returns the first port with that number, or null when none matches.
            /// </summary>
            public MulticastDomainPort GetPort(Byte userPortNum)
            {
                return Ports.Find(delegate(MulticastDomainPort p) { return p.PortNumber == userPortNum; });
            }

            internal OnuMulticastDomainConfig ToMsgStructure()
            {
                OnuMulticastDomainConfig m = new OnuMulticastDomainConfig();
                m.DomainID = DomainID;
                // Domain LinkIndex maps to DownLinkIndex, while port LinkIndex maps to
                // UpLinkIndex.
                m.DownLinkIndex = LinkIndex;
                m.Options = (OnuMulticastDomainOptions)(UInt16)Options;
                // Cast to Byte first, so only the low eight bits of ForwardingQualifiers reach the
                // message.
                m.ForwardingBmp = (OnuMulticastFwdQualifiers)(Byte)ForwardingQualifiers;
                m.EponVid = EponVid;
                m.UniVid = UniVid;
                m.Ports.AddRange(Ports.ConvertAll<OnuMulticastDomainPort>(delegate(MulticastDomainPort p) { return p.ToMsgStructure(); }));
                return m;
            }

            internal static MulticastDomain FromMsgStructure(OnuMulticastDomainConfig msgStruct)
            {
                MulticastDomain d = new MulticastDomain();
                d.DomainID = msgStruct.DomainID;
                d.LinkIndex = msgStruct.DownLinkIndex;
                d.Options = (MulticastDomainOptions)msgStruct.Options;
                d.ForwardingQualifiers = (OnuIgmpSnoopingParamsGroupFwdModes)msgStruct.ForwardingBmp;
                d.EponVid = msgStruct.EponVid;
                d.UniVid = msgStruct.UniVid;
                // Replaces the Ports list with a new one instead of appending to the default empty
                // list.
                d.Ports = msgStruct.Ports.ConvertAll<MulticastDomainPort>(delegate(OnuMulticastDomainPort p) { return MulticastDomainPort.FromMsgStructure(p); });
                return d;
            }
        }

        public class MulticastDomainPort : ExtensibleObject
        {
            public Byte PortNumber { get; set; }
            public Byte MaxGroups { get; set; }
            public Byte FrameRate { get; set; }
            public UInt16 EponVid { get; set; }
            public UInt16 UniVid { get; set; }
            public Byte LinkIndex { get; set; }
            public Byte DownQueue { get; set; }
            public Byte UpQueue { get; set; }

            public MulticastDomainPort()
            {
                PortNumber = 0;
                MaxGroups = 0;
                FrameRate = 0;
                EponVid = 0;
                UniVid = 0;
                LinkIndex = 0;
                DownQueue = 0;
                UpQueue = 0;
            }

            internal OnuMulticastDomainPort ToMsgStructure()
            {
                OnuMulticastDomainPort p = new OnuMulticastDomainPort();
                p.PortNum = PortNumber;
                p.MaxGroups = MaxGroups;
                p.FrameRate = FrameRate;
                p.EponVid = EponVid;
                p.UniVid = UniVid;
                p.UpLinkIndex = LinkIndex;
                p.DownQueue = DownQueue;
                p.UpQueue = UpQueue;
                return p;
            }

            internal static MulticastDomainPort FromMsgStructure(OnuMulticastDomainPort msgStruct)
            {
                MulticastDomainPort p = new MulticastDomainPort();
                p.PortNumber = msgStruct.PortNum;
                p.MaxGroups = msgStruct.MaxGroups;
                p.FrameRate = msgStruct.FrameRate;
                p.EponVid = msgStruct.EponVid;
                p.UniVid = msgStruct.UniVid;
                p.LinkIndex = msgStruct.UpLinkIndex;
                p.DownQueue = msgStruct.DownQueue;
                p.UpQueue = msgStruct.UpQueue;
                return p;
            }
        }

        public List<MulticastDomain> Domains { get; set; }

        public OnuMulticastDomainsTemplate()
        {
            Domains = new List<MulticastDomain>();
        }

        #region Inner Functions

        public MulticastDomain GetDomain(Byte domainID)
        {
            // Returns the first domain with that ID, or null; any duplicate ID after the first is
            // never returned here.
            return Domains.Find(delegate(MulticastDomain d) { return d.DomainID == domainID; });
        }

        /// <summary>
        /// Returns a new sorted copy of the IDs, in ascending order and with duplicates kept.
        /// </summary>
        public List<Byte> GetAllDomainIDs()
        {
            List<Byte> ret = Domains.ConvertAll<Byte>(delegate(MulticastDomain d) { return d.DomainID; });
            ret.Sort();
            return ret;
        }

        /// <summary>
        /// Returns the lowest unused ID; with IDs 0, 1 and 3 present it returns 2. The int counter
        /// lets the loop stop after 255 instead of wrapping as a Byte would.
        /// </summary>
        public Byte GetAvailableDomainID()
        {
            for (int i = 0; i <= Byte.MaxValue; i++)
            {
                if (GetDomain((Byte)i) == null)
                    return (Byte)i;
            }
            throw new InvalidOperationException("No domain IDs are available");
        }

        #endregion

        #region Template Interface Implementation

        protected override bool ApplySingleInner()
        {
            // A baseline is needed for the diff; if none exists yet and reading one fails, nothing
            // is sent.
            if (!HasRevertedAtLeastOnce && !RevertSingleLastCopy())
                return false;
            OnuMulticastDomainsTemplate lastTemplate = (OnuMulticastDomainsTemplate)OnLastRevert;

            return TemplateHelpers.ApplyChangedList(lastTemplate.Domains, Domains, AddDomains, DeleteDomains);
        }

        protected override bool RevertSingleInner()
        {
            // Domains is cleared only after a successful reply, so a failed read keeps the current
            // list.
            GetOnuIPMulticastDomainsRequest req = new GetOnuIPMulticastDomainsRequest(Onu.Mac);
            GetOnuIPMulticastDomainsRequest.SendResult res = req.TrySend(Comm.Comm);
            if (!res.IsSuccess)
                return false;

            Domains.Clear();
            Domains.AddRange(res.Response.Domains.ConvertAll<MulticastDomain>(delegate(OnuMulticastDomainConfig d) { return MulticastDomain.FromMsgStructure(d); }));
            return true;
        }

        private bool AddDomains(List<MulticastDomain> domains)
        {
            // All domains passed in go out in one request.
            AddOnuIPMulticastDomainsRequest req = new AddOnuIPMulticastDomainsRequest();
            req.Onu = Onu.Mac;
            req.Domains.AddRange(domains.ConvertAll<OnuMulticastDomainConfig>(delegate(MulticastDomain d) { return d.ToMsgStructure(); }));
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        private bool DeleteDomains(List<MulticastDomain> domains)
        {
            DeleteOnuIPMulticastDomainsRequest req = new DeleteOnuIPMulticastDomainsRequest();
            req.Onu = Onu.Mac;
            // Deletion sends only the domain IDs.
            req.DomainIDs.AddRange(domains.ConvertAll<Byte>(delegate(MulticastDomain d) { return d.DomainID; }));
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        #endregion
    }
}
