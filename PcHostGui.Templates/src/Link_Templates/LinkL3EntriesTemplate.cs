using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Link_Templates
{
    /// <summary>
    /// A link's IPv4 bridging entries as the OLT holds them, either the static or the dynamic
    /// (learned) ones. Read only: revert reads them, there is no apply.
    /// </summary>
    public abstract class LinkL3EntriesTemplate : LinkSettingsTemplate
    {
        private readonly bool dynamic;

        public List<Entry> Entries { get; set; }

        protected LinkL3EntriesTemplate(bool dynamic)
        {
            this.dynamic = dynamic;
            Entries = new List<Entry>();
        }

        public class Entry : ExtensibleObject
        {
            public IpAddress Ip { get; set; }
            public MacAddress Mac { get; set; }
            public ushort Vid { get; set; }
            public uint LeaseTime { get; set; }
            public uint LeaseAge { get; set; }

            internal static Entry FromMsg(OltL3EntryData data)
            {
                return new Entry { Ip = data.Ip, Mac = data.Mac, Vid = data.Vid, LeaseTime = data.LeaseTime, LeaseAge = data.LeaseAge };
            }
        }

        protected override bool RevertSingleInner()
        {
            IEnumerable<OltL3EntryData> entries;
            if (dynamic)
            {
                var res = new GetL3DynamicEntriesRequest(Link.Mac).TrySend(Comm.Comm);
                if (!res.IsSuccess)
                    return false;
                entries = res.Response.Entries;
            }
            else
            {
                var res = new GetL3StaticEntriesRequest(Link.Mac).TrySend(Comm.Comm);
                if (!res.IsSuccess)
                    return false;
                entries = res.Response.Entries;
            }
            Entries = entries.Select(e => Entry.FromMsg(e)).ToList();
            return true;
        }
    }
}
