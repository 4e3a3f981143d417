/*
 * Models one destination link: a MAC address, a domain selector value and a bounded list of
 * DestinationPath entries, and moves it to and from a binary stream. Pack writes the MAC, the
 * selector, a one-byte path count and then each path. Unpack reads the same sequence into the
 * objects already held, and GetByteLength adds up the same pieces, so all three must change
 * together. Clone and Equals work part by part. DestinationLinkDescriptor exposes the four fields
 * to the message framework in that same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OLTCommunicationLib.BinaryStructures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class DestinationLink : PackableBase, ICustomType, IEquatable<DestinationLink>
    {
        private MacAddress link;
        private DomainSelectorValue selectorValue;
        /// <summary>
        /// The constructor builds this list with bounds (-1, 8), and the Paths setter only accepts
        /// a replacement list with those same bounds.
        /// </summary>
        private BoundedList<DestinationPath> paths;

        /// <summary>
        /// Every part starts non-null, so Pack, GetByteLength and Unpack work on a fresh instance.
        /// Unpack in particular fills the existing Link and SelectorValue objects rather than
        /// creating new ones.
        /// </summary>
        public DestinationLink()
        {
            link = new MacAddress();
            selectorValue = new DomainSelectorValue();
            paths = new BoundedList<DestinationPath>(-1, 8);
        }

        /// <summary>
        /// Chaining to this() creates the paths list before AddRange runs. Link and SelectorValue
        /// go through their setters, so a null for either throws ArgumentNullException.
        /// </summary>
        public DestinationLink(MacAddress link, DomainSelectorValue selectorValue, IEnumerable<DestinationPath> paths) : this()
        {
            Link = link;
            SelectorValue = selectorValue;
            (Paths).AddRange(paths);
        }

        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                link = value;
            }
        }

        public DomainSelectorValue SelectorValue
        {
            get { return selectorValue; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                selectorValue = value;
            }
        }

        /// <summary>
        /// Worked out from the list on each read rather than stored, so it cannot drift from Paths.
        /// </summary>
        public Byte PathsCount
        {
            get
            {
                return (Byte)((Paths).Count);
            }
        }

        public BoundedList<DestinationPath> Paths
        {
            get { return paths; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                // Matching bounds keep the limit set by the constructor in place. For example, a
                // list built with (0, 8) or (-1, 16) is rejected even if its entries are valid.
                if (value.MinimumEntries != paths.MinimumEntries || value.MaximumEntries != paths.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                paths = value;
            }
        }

        /// <summary>
        /// A null argument gives false. Paths are compared entry by entry with EntriesEqual, not by
        /// list reference.
        /// </summary>
        public bool Equals(DestinationLink other)
        {
            if (other == null) { return false; }
            return Link.Equals(other.Link) &&
                   SelectorValue.Equals(other.SelectorValue) &&
                   Paths.EntriesEqual(other.Paths);
        }

        /// <summary>
        /// Each part writes itself, so the layout of Link and SelectorValue is set by their own
        /// Pack methods. Nothing here adds a length or separator between them.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            (Link).Pack(writer);
            (SelectorValue).Pack(writer);
            // The count byte comes before the paths because Unpack needs it to know how many
            // DestinationPath entries to read.
            writer.Write((Byte)PathsCount);
            for (int i = 0; i < (Paths).Count; i += 1)
            {
                ((Paths)[i]).Pack(writer);
            }
        }

        /// <summary>
        /// Builds a new DestinationLink and gives it each part's own Clone. The Paths setter
        /// accepts the cloned list only if it keeps the same bounds; otherwise it throws.
        /// </summary>
        public DestinationLink Clone()
        {
            DestinationLink ret = new DestinationLink();
            ret.Link = Link.Clone();
            ret.SelectorValue = SelectorValue.Clone();
            ret.Paths = Paths.Clone();
            return ret;
        }

        /// <summary>
        /// Adds the same pieces Pack writes. For example, with two paths that hold no rules (6
        /// bytes each per DestinationPath.GetByteLength), the total is 6 + selector length + 1 + 12
        /// = 19 + selector length.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            // The MAC is counted as a fixed 6 bytes rather than asked for its length.
            ret += 6;
            ret += (SelectorValue).GetByteLength();
            ret += 1;
            for (int i = 0; i < (Paths).Count; i += 1)
            {
                ret += ((Paths)[i]).GetByteLength();
            }
            return ret;
        }

        /// <summary>
        /// Reads in place: Link and SelectorValue are unpacked into the objects already held, so
        /// anything else holding those references sees the new values.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            (Link).Unpack(reader);
            (SelectorValue).Unpack(reader);
            // This local shadows the PathsCount property. It holds the number read from the
            // stream, not the current list size.
            Byte PathsCount = reader.ReadByte();
            (Paths).Clear();
            // Each pass reads one DestinationPath from the stream and adds it, so a count of 0
            // leaves the list empty and reads nothing more.
            while ((Paths).Count < PathsCount)
            {
                DestinationPath tmp = new DestinationPath();
                tmp.Unpack(reader);
                (Paths).Add(tmp);
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    internal sealed class DestinationLinkDescriptor : StructureDescriptor<DestinationLink>
    {
        public override string ShortName { get { return "DestinationLink"; } }
        public override string LongName { get { return "Destination Link"; } }
        public override string Description { get { return "A link plus that paths that live under it"; } }
        public override ICategory Category { get { return Categories.Domain; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// The order matches Pack and Unpack: Link, SelectorValue, PathsCount, Paths.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new LinkFieldDescriptor(),
                new SelectorValueFieldDescriptor(),
                new PathsCountFieldDescriptor(),
                new PathsFieldDescriptor()
            };
        }

        /// <summary>
        /// Like the other nested descriptors, GetValue and SetValue reject a null parent with
        /// ArgumentNullException. They reject any parent that is not a DestinationLink or a
        /// subclass with ArgumentException.
        /// </summary>
        private class LinkFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Link"; } }
            public override string LongName { get { return "Link"; } }
            public override string Description { get { return "Logical link label"; } }
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(DestinationLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationLink)parent).Link;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Goes through the Link setter, so a null value throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(DestinationLink).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationLink)parent).Link = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class SelectorValueFieldDescriptor : FieldDescriptor<DomainSelectorValue>
        {
            public override string ShortName { get { return "SelectorValue"; } }
            public override string LongName { get { return "Selector Value"; } }
            public override string Description { get { return "Selector value"; } }
            public override DomainSelectorValue GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(DestinationLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationLink)parent).SelectorValue;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, DomainSelectorValue value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(DestinationLink).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationLink)parent).SelectorValue = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class PathsCountFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName { get { return "PathsCount"; } }
            public override string LongName { get { return "Paths Count"; } }
            public override string Description { get { return "Number of elements in Paths"; } }
            /// <summary>
            /// Read-only because the count is derived from Paths; no SetValue is overridden.
            /// </summary>
            public override bool CanSetValue { get { return false; } }
            public override Byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(DestinationLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationLink)parent).PathsCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class PathsFieldDescriptor : FieldDescriptor<BoundedList<DestinationPath>>
        {
            public override string ShortName { get { return "Paths"; } }
            public override string LongName { get { return "Paths"; } }
            public override string Description { get { return "The set of paths with associated rules"; } }
            /// <summary>
            /// The 8 here is the same number the DestinationLink constructor uses as the Paths list
            /// maximum, and the two should be kept equal.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<DestinationPath>(null, 8, new PathsFieldDescriptor()); }
            public override BoundedList<DestinationPath> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(DestinationLink).IsAssignableFrom(parent.GetType()))
                {
                    return ((DestinationLink)parent).Paths;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns through the Paths setter, so a null list or one with different bounds
            /// throws.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DestinationPath> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(DestinationLink).IsAssignableFrom(parent.GetType()))
                {
                    ((DestinationLink)parent).Paths = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
