namespace FrameLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Utilities;

    public class FlLoreIgmpV3 : FlLoreBase
    {
        internal FlLoreIgmpV3(FlLore lore) : base(lore) { }

        public Boolean IsIgmpV3(FlFrame f)
        {
            return this.lore.Ipv4.IsIpv4(f) && f.Ipv4.IgmpV3 != null;
        }

        /// <summary>
        /// Compares as sets of the same size; with duplicates, counts can match while the members
        /// differ.
        /// </summary>
        private bool CompareIps(IEnumerable<IpAddress> a, IEnumerable<IpAddress> b)
        {
            if (a.Count() != b.Count())
                return false;
            foreach (IpAddress src in a)
            {
                if (!b.Contains(src))
                    return false;
            }
            return true;
        }

        public bool HasGrp(FlFrame f, IpAddress grp)
        {
            if (this.IsQuery(f))
            {
                // A query holds one group, so only its group field is checked.
                return grp == f.Ipv4.IgmpV3.IgmpV3.Query.Group;
            }
            else if (this.IsReport(f))
            {
                return this.HasRecordPrivate(f, grp);
            }
            return false;
        }

        public bool HasGrp(FlFrame f, IpAddress grp, params IpAddress[] srcs)
        {
            if (this.IsQuery(f))
            {
                // The query must name the group and carry the same sources in any order.
                return (grp == f.Ipv4.IgmpV3.IgmpV3.Query.Group) && this.CompareIps(srcs, f.Ipv4.IgmpV3.IgmpV3.Query.Sources);
            }
            else if (this.IsReport(f))
            {
                return this.HasRecordPrivate(f, grp, null, srcs);
            }
            return false;
        }

        public bool HasRecord(FlFrame f, IpAddress grp, FlIgmpV3RecordType? type, IpAddress[] srcs)
        {
            return this.HasRecordPrivate(f, grp, type, srcs);
        }

        public bool HasRecord(FlFrame f, IpAddress grp, FlIgmpV3RecordType? type)
        {
            return this.HasRecordPrivate(f, grp, type, null);
        }

        public bool HasRecord(FlFrame f, IpAddress grp, IpAddress[] srcs)
        {
            return this.HasRecordPrivate(f, grp, null, srcs);
        }

        public bool HasRecord(FlFrame f, IpAddress grp)
        {
            return this.HasRecordPrivate(f, grp);
        }

        /// <summary>
        /// Looks only at the first record for the group; a mismatch there returns false without
        /// checking later records with the same group.
        /// </summary>
        private bool HasRecordPrivate(FlFrame f, IpAddress grp, FlIgmpV3RecordType? type = null, IpAddress[] srcs = null)
        {
            if (this.IsReport(f))
            {
                foreach (FlIgmpV3Record record in f.Ipv4.IgmpV3.IgmpV3.Report.Records)
                {
                    if (record.Group == grp)
                    {
                        if (srcs != null && !this.CompareIps(record.Sources, srcs))
                            return false;
                        // A null type means any record type matches.
                        if (type.HasValue && (record.RecordType != type.Value || type == null))
                            return false;
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsQuery(FlFrame f)
        {
            return this.IsIgmpV3(f) && f.Ipv4.IgmpV3.IgmpV3.Type == FlIgmpV3Types.Query;
        }

        public bool IsReport(FlFrame f)
        {
            return this.IsIgmpV3(f) && f.Ipv4.IgmpV3.IgmpV3.Type == FlIgmpV3Types.Report;
        }

        public bool IsGeneralQuery(FlFrame f)
        {
            // A general query carries the unspecified address as its group.
            return this.IsQuery(f) && f.Ipv4.IgmpV3.IgmpV3.Query.Group == IpAddress.Factory.Unspecified;
        }

        public bool IsGroupQuery(FlFrame f)
        {
            return this.IsQuery(f) && f.Ipv4.IgmpV3.IgmpV3.Query.Group != IpAddress.Factory.Unspecified;
        }

        public bool HasSrc(FlFrame f, FlUtilSourceIpv4 src)
        {
            // All three must match: source MAC, source IP and the VLAN tags.
            return this.lore.Eth.HasSrc(f, src.MacSa)
                && this.lore.Ipv4.HasSrc(f, src.IpSa)
                && this.lore.Eth.VlansEqual(f, src.Tags);
        }

        public bool HasValidChecksum(FlFrame f)
        {
            // Recomputes the checksum and compares it with the stored value, so any change to the
            // message makes this false.
            return this.IsIgmpV3(f) && f.Ipv4.IgmpV3.IgmpV3.data.Checksum == f.Ipv4.IgmpV3.IgmpV3.GenerateChecksum();
        }

        public bool HasMaxResponseTime(FlFrame f, Byte maxResponseTime)
        {
            return this.IsQuery(f) && f.Ipv4.IgmpV3.IgmpV3.Query.MaxResponseTime == maxResponseTime;
        }
    }
}
