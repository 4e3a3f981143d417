using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Fields shared by the Get OLT Domain Rules request and the Set/Delete responses: the domain
    /// alone (2 bytes).
    /// </summary>
    public class GetOltDomainRulesRequestBase : PackableNotifyBase, IEquatable<GetOltDomainRulesRequestBase>
    {
        private UInt16 domainId;

        public GetOltDomainRulesRequestBase()
        {
            domainId = 0;
        }

        public UInt16 DomainId
        {
            get { return domainId; }
            set
            {
                if (value == domainId) return;
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        public bool Equals(GetOltDomainRulesRequestBase other)
        {
            if (other == null) return false;
            return DomainId.Equals(other.DomainId);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainId);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { DomainId = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("DomainId"); }
        }

        public virtual int GetByteLength()
        {
            return sizeof(UInt16); // DomainId
        }
    }

    /// <summary>
    /// Fields shared by the Get OLT Domain Rules response and the Set/Delete requests: domain,
    /// flags, then downstream rules, upstream rules and multicast links, each list after a one-byte
    /// count.
    /// </summary>
    public class GetOltDomainRulesResponseBase : PackableNotifyBase, IEquatable<GetOltDomainRulesResponseBase>
    {
        private UInt16 domainId;
        private OltGlobalRulesFlags flags;
        private BoundedList<OltRuleEntry> downstreamRules;
        private BoundedList<OltRuleEntry> upstreamRules;
        private BoundedList<DomainRulesMulticastLink> multicastLinks;

        public GetOltDomainRulesResponseBase()
        {
            domainId = 0;
            flags = OltGlobalRulesFlags.None;
            // At most 16 rules each way and 4 multicast links, the bounds the descriptors give.
            downstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            upstreamRules = new BoundedList<OltRuleEntry>(-1, 16);
            multicastLinks = new BoundedList<DomainRulesMulticastLink>(-1, 4);
        }

        public UInt16 DomainId
        {
            get { return domainId; }
            set
            {
                if (value == domainId) return;
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }

        public OltGlobalRulesFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == flags) return;
                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        public byte DownstreamRulesCount
        {
            get { return (byte)DownstreamRules.Count; }
        }

        public BoundedList<OltRuleEntry> DownstreamRules
        {
            get { return downstreamRules; }
            set
            {
                if (value == downstreamRules) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != downstreamRules.MinimumEntries || value.MaximumEntries != downstreamRules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                downstreamRules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamRules"));
            }
        }

        public byte UpstreamRulesCount
        {
            get { return (byte)UpstreamRules.Count; }
        }

        public BoundedList<OltRuleEntry> UpstreamRules
        {
            get { return upstreamRules; }
            set
            {
                if (value == upstreamRules) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != upstreamRules.MinimumEntries || value.MaximumEntries != upstreamRules.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                upstreamRules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamRules"));
            }
        }

        public byte MulticastLinksCount
        {
            get { return (byte)MulticastLinks.Count; }
        }

        public BoundedList<DomainRulesMulticastLink> MulticastLinks
        {
            get { return multicastLinks; }
            set
            {
                if (value == multicastLinks) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != multicastLinks.MinimumEntries || value.MaximumEntries != multicastLinks.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                multicastLinks = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MulticastLinks"));
            }
        }

        public bool Equals(GetOltDomainRulesResponseBase other)
        {
            if (other == null) return false;
            return DomainId.Equals(other.DomainId) &&
                Flags.Equals(other.Flags) &&
                DownstreamRules.EntriesEqual(other.DownstreamRules) &&
                UpstreamRules.EntriesEqual(other.UpstreamRules) &&
                MulticastLinks.EntriesEqual(other.MulticastLinks);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DomainId);
            writer.Write((byte)Flags);
            writer.Write(DownstreamRulesCount);
            for (int i = 0; i < DownstreamRules.Count; ++i)
                DownstreamRules[i].Pack(writer);
            writer.Write(UpstreamRulesCount);
            for (int i = 0; i < UpstreamRules.Count; ++i)
                UpstreamRules[i].Pack(writer);
            writer.Write(MulticastLinksCount);
            for (int i = 0; i < MulticastLinks.Count; ++i)
                MulticastLinks[i].Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { DomainId = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("DomainId"); }
            try { Flags = (OltGlobalRulesFlags)reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException("Flags"); }
            UnpackList(reader, DownstreamRules, "DownstreamRules");
            UnpackList(reader, UpstreamRules, "UpstreamRules");
            UnpackList(reader, MulticastLinks, "MulticastLinks");
        }

        private static void UnpackList<T>(BinaryReader reader, BoundedList<T> list, string name) where T : IBytePackable, new()
        {
            byte count;
            try { count = reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException(name + "Count"); }
            list.Clear();
            try
            {
                while (list.Count < count)
                {
                    T item = new T();
                    item.Unpack(reader);
                    list.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException(name, ex.FailurePath);
            }
            catch (Exception)
            {
                throw new MessageUnpackException(name);
            }
        }

        public virtual int GetByteLength()
        {
            int length = sizeof(UInt16) + 1; // DomainId, Flags
            length += 1; // DownstreamRulesCount
            for (int i = 0; i < DownstreamRules.Count; ++i)
                length += DownstreamRules[i].GetByteLength();
            length += 1; // UpstreamRulesCount
            for (int i = 0; i < UpstreamRules.Count; ++i)
                length += UpstreamRules[i].GetByteLength();
            length += 1; // MulticastLinksCount
            for (int i = 0; i < MulticastLinks.Count; ++i)
                length += MulticastLinks[i].GetByteLength();
            return length;
        }
    }
}
