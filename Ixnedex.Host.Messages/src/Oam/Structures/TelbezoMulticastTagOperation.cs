/*
 * Models a multicast tag operation whose first byte is a tag mode, where the mode selects one of
 * several concrete subclasses, and describes that structure for the field-descriptor framework.
 * The base class packs and unpacks the mode byte and dispatches on it in StaticUnpack. The
 * StripDataQueryIptv subclass follows the mode with a one-byte count and then that many VLAN
 * entries. The descriptor classes expose the mode, the count and the VLAN list as named fields,
 * mark the count as read-only, and pair each mode with its subclass, while a separate enum
 * descriptor names three FEC support values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Follows the same pattern as the extended-attribute values but with a one-byte classifier.
    /// Subclasses supply payload reading, cloning and payload length.
    /// </summary>
    public abstract class TelbezoMulticastTagOperationBase : PackableNotifyBase, ICustomType, IBytePackable, ICloneable, IEquatable<TelbezoMulticastTagOperationBase>
    {
        /// <summary>
        /// Tag mode byte, which starts as DoNotStrip.
        /// </summary>
        private TelbezoMulticastTagMode tagMode;

        public TelbezoMulticastTagOperationBase()
        {
            tagMode = TelbezoMulticastTagMode.DoNotStrip;
        }

        /// <summary>
        /// Virtual so a subclass can pin its classifier. UnpackCommonFields and StaticUnpack both
        /// assign through it, so any restriction an override adds applies while unpacking too.
        /// </summary>
        public virtual TelbezoMulticastTagMode TagMode
        {
            get { return tagMode; }
            set
            {
                if (value == TagMode)
                    return;
                tagMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TagMode"));
            }
        }

        public virtual bool Equals(TelbezoMulticastTagOperationBase other)
        {
            if (other == null)
                return false;
            return TagMode.Equals(other.TagMode);
        }

        /// <summary>
        /// Writes the mode as a single byte, which becomes the first byte of every packed
        /// operation.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)TagMode);
        }

        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // An exception from an overriding setter is caught here and rethrown as a TagMode
                // unpack failure. For example, unpacking into a StripDataQueryIptv instance from a
                // stream whose first byte is another mode ends up this way.
                TagMode = (TelbezoMulticastTagMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TagMode");
            }
        }

        /// <summary>
        /// Reads the mode byte, builds the matching subclass, assigns the mode through its property
        /// and lets it read the remaining bytes. A mode with no branch produces the Unknown type.
        /// </summary>
        public static TelbezoMulticastTagOperationBase StaticUnpack(BinaryReader reader)
        {
            var tagModevalue = TelbezoMulticastTagMode.DoNotStrip;
            try
            {
                tagModevalue = (TelbezoMulticastTagMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TagMode");
            }

            if (tagModevalue == TelbezoMulticastTagMode.DoNotStrip)
            {
                var child = new TelbezoMulticastTagOperationDoNotStrip();
                child.TagMode = tagModevalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (tagModevalue == TelbezoMulticastTagMode.StripDataQuery)
            {
                var child = new TelbezoMulticastTagOperationStripDataQuery();
                child.TagMode = tagModevalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            if (tagModevalue == TelbezoMulticastTagMode.StripDataQueryIptv)
            {
                var child = new TelbezoMulticastTagOperationStripDataQueryIptv();
                // This assignment passes the subclass's pinned setter because only the
                // StripDataQueryIptv mode reaches this branch.
                child.TagMode = tagModevalue;
                child.UnpackClassifiedFields(reader);
                return child;
            }
            var child2 = new TelbezoMulticastTagOperationUnknown();
            child2.TagMode = tagModevalue;
            child2.UnpackClassifiedFields(reader);
            return child2;
        }

        /// <summary>
        /// The common part is only the mode byte.
        /// </summary>
        protected int GetCommonByteLength()
        {
            var dataLength = 0;
            dataLength = dataLength + 1;
            return dataLength;
        }

        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();
    }

    /// <summary>
    /// Variant for the StripDataQueryIptv mode. After the mode byte it carries a count followed by
    /// a list of IPTV VLAN entries.
    /// </summary>
    public class TelbezoMulticastTagOperationStripDataQueryIptv : TelbezoMulticastTagOperationBase, IEquatable<TelbezoMulticastTagOperationStripDataQueryIptv>
    {
        /// <summary>
        /// Never null: the constructor creates it and the setter rejects null.
        /// </summary>
        private BoundedList<TelbezoIptvVlanEntry> multicastVlans;

        public TelbezoMulticastTagOperationStripDataQueryIptv()
        {
            multicastVlans = new BoundedList<TelbezoIptvVlanEntry>();
            // Assigns through base, which skips this class's overriding setter, so the object
            // starts out holding its pinned mode.
            base.TagMode = TelbezoMulticastTagMode.StripDataQueryIptv;
        }

        /// <summary>
        /// Both convenience constructors append the given entries to the list that the
        /// parameterless constructor creates.
        /// </summary>
        public TelbezoMulticastTagOperationStripDataQueryIptv(IEnumerable<TelbezoIptvVlanEntry> multicastVlans)
            : this()
        {
            MulticastVlans.AddRange(multicastVlans);
        }

        public TelbezoMulticastTagOperationStripDataQueryIptv(params TelbezoIptvVlanEntry[] multicastVlans)
            : this()
        {
            MulticastVlans.AddRange(multicastVlans);
        }

        /// <summary>
        /// Derived from the list size rather than stored, so it cannot fall out of step with the
        /// entries. The cast narrows it to the single count byte that Pack writes.
        /// </summary>
        public byte MulticastVlansCount
        {
            get { return (byte)MulticastVlans.Count; }
        }

        public BoundedList<TelbezoIptvVlanEntry> MulticastVlans
        {
            get { return multicastVlans; }
            // A replacement list must have the same MinimumEntries and MaximumEntries as the
            // current one. For example, assigning a list with a different maximum throws
            // ArgumentException and leaves the old list in place.
            set
            {
                if (value == MulticastVlans)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != multicastVlans.MinimumEntries ||
                    value.MaximumEntries != multicastVlans.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                multicastVlans = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MulticastVlans"));
            }
        }

        public override TelbezoMulticastTagMode TagMode
        {
            get { return base.TagMode; }
            set
            {
                // Any other mode throws. Assigning StripDataQueryIptv is accepted but stores
                // nothing, since the base field already holds that value from the constructor.
                if (value != TelbezoMulticastTagMode.StripDataQueryIptv)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StripDataQueryIptv");
            }
        }

        public bool Equals(TelbezoMulticastTagOperationStripDataQueryIptv other)
        {
            if (other == null)
                return false;
            return base.Equals(other) && MulticastVlans.EntriesEqual(other.MulticastVlans);
        }

        /// <summary>
        /// Only a StripDataQueryIptv or one of its subtypes can be equal. Any other operation type
        /// returns false before the lists are compared.
        /// </summary>
        public override bool Equals(TelbezoMulticastTagOperationBase other)
        {
            if (other == null || !typeof (TelbezoMulticastTagOperationStripDataQueryIptv).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((TelbezoMulticastTagOperationStripDataQueryIptv) other);
        }

        /// <summary>
        /// Layout is the mode byte, then the count byte, then each entry in list order.
        /// UnpackClassifiedFields reads the count and entries back in the same sequence.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(MulticastVlansCount);
            for (var i = 0; i < MulticastVlans.Count; i++)
                MulticastVlans[i].Pack(writer);
        }

        /// <summary>
        /// The copy takes its mode from its own constructor and receives a clone of the VLAN list
        /// through the bounds-checked setter.
        /// </summary>
        public TelbezoMulticastTagOperationStripDataQueryIptv CloneSpecific()
        {
            var result = new TelbezoMulticastTagOperationStripDataQueryIptv();
            result.MulticastVlans = MulticastVlans.Clone();
            return result;
        }

        /// <summary>
        /// For example, 3 entries give 1 + 4 * 3 = 13 bytes here, and GetByteLength adds the mode
        /// byte for a total of 14.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var dataLength = 0;
            dataLength = dataLength + 1;// MulticastVlans (Count)
            // Each VLAN entry is counted as 4 bytes. This has to stay in step with how
            // TelbezoIptvVlanEntry packs itself.
            dataLength = dataLength + 4 * MulticastVlans.Count;
            return dataLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // The count is read in its own try so that a truncated stream at this point is
            // reported as MulticastVlansCount rather than as a list failure.
            byte lMulticastVlansCount = 0;
            try
            {
                lMulticastVlansCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MulticastVlansCount");
            }
            try
            {
                // Clearing first means that unpacking into an existing instance replaces its
                // entries instead of appending to them. A count of 0 leaves the list empty.
                MulticastVlans.Clear();
                while (MulticastVlans.Count < lMulticastVlansCount)
                {
                    var iMulticastVlans = new TelbezoIptvVlanEntry();
                    iMulticastVlans.Unpack(reader);
                    MulticastVlans.Add(iMulticastVlans);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only a MessageUnpackException raised while reading an entry is rewrapped here,
                // with MulticastVlans placed ahead of its failure path. Exceptions of other types
                // propagate unchanged.
                throw new MessageUnpackException("MulticastVlans", e.FailurePath);
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the IPTV variant with its display name and category. Its two fields are listed in
    /// the same order Pack writes them: count, then list.
    /// </summary>
    class TelbezoMulticastTagOperationStripDataQueryIptvDescriptor : StructureDescriptor<TelbezoMulticastTagOperationStripDataQueryIptv>
    {
        public TelbezoMulticastTagOperationStripDataQueryIptvDescriptor()
            : base("TelbezoMulticastTagOperationStripDataQueryIptv", "TELBEZO Multicast Tag Operation Strip Data/Query/IPTV", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {new TelbezoMulticastTagOperationStripDataQueryIptv_MulticastVlansCountFieldDescriptor(), new TelbezoMulticastTagOperationStripDataQueryIptv_MulticastVlansFieldDescriptor(), };
        }
    }

    /// <summary>
    /// Read-only view of the count. CanSetValue is false and the value always comes from the list
    /// size.
    /// </summary>
    class TelbezoMulticastTagOperationStripDataQueryIptv_MulticastVlansCountFieldDescriptor : FieldDescriptor<Byte, TelbezoMulticastTagOperationStripDataQueryIptv>
    {
        public TelbezoMulticastTagOperationStripDataQueryIptv_MulticastVlansCountFieldDescriptor()
            : base("MulticastVlansCount", "Multicast VLANs Count", "Number of elements in Multicast VLANs")
        {
        }

        public override bool CanSetValue
        {
            get { return false; }
        }

        public override Byte GetValue(TelbezoMulticastTagOperationStripDataQueryIptv parent)
        {
            return parent.MulticastVlansCount;
        }
    }

    class TelbezoMulticastTagOperationStripDataQueryIptv_MulticastVlansFieldDescriptor : FieldDescriptor<BoundedList<TelbezoIptvVlanEntry>, TelbezoMulticastTagOperationStripDataQueryIptv>
    {
        public TelbezoMulticastTagOperationStripDataQueryIptv_MulticastVlansFieldDescriptor()
            : base("MulticastVlans", "Multicast VLANs", "")
        {
        }

        /// <summary>
        /// Passes the count descriptor as the list's companion count field and leaves the other
        /// arguments null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoIptvVlanEntry>(null, null, new TelbezoMulticastTagOperationStripDataQueryIptv_MulticastVlansCountFieldDescriptor(), null);
        }

        public override BoundedList<TelbezoIptvVlanEntry> GetValue(TelbezoMulticastTagOperationStripDataQueryIptv parent)
        {
            return parent.MulticastVlans;
        }

        public override void SetValue(TelbezoMulticastTagOperationStripDataQueryIptv parent, BoundedList<TelbezoIptvVlanEntry> value)
        {
            parent.MulticastVlans = value;
        }
    }

    /// <summary>
    /// Describes the classified base. The TagMode descriptor is passed in as the classifier field,
    /// and GetSubStructures pairs each mode with its subclass.
    /// </summary>
    class TelbezoMulticastTagOperationBaseDescriptor : ClassifiedStructureDescriptor<TelbezoMulticastTagOperationBase, TelbezoMulticastTagMode>
    {
        public TelbezoMulticastTagOperationBaseDescriptor() : base("TelbezoMulticastTagOperationBase", "TELBEZO Multicast Tag Operation Base", "", Categories.Misc, null, new TelbezoMulticastTagOperationBase_TagModeFieldDescriptor() )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] { new TelbezoMulticastTagOperationBase_TagModeFieldDescriptor(), };
        }

        public override IEnumerable<SubStructureDescriptor<TelbezoMulticastTagMode>> GetSubStructures() 
        {
            // Unknown is listed without a mode value, matching StaticUnpack's use of it for any
            // mode that has no branch. The other three entries pair each type with the mode
            // StaticUnpack dispatches on.
            return new SubStructureDescriptor<TelbezoMulticastTagMode>[] { 
                new SubStructureDescriptor<TelbezoMulticastTagMode>(typeof(TelbezoMulticastTagOperationUnknown)), 
                new SubStructureDescriptor<TelbezoMulticastTagMode>( typeof(TelbezoMulticastTagOperationDoNotStrip) ,TelbezoMulticastTagMode.DoNotStrip), 
                new SubStructureDescriptor<TelbezoMulticastTagMode>( typeof(TelbezoMulticastTagOperationStripDataQuery) ,TelbezoMulticastTagMode.StripDataQuery), 
                new SubStructureDescriptor<TelbezoMulticastTagMode>( typeof(TelbezoMulticastTagOperationStripDataQueryIptv) ,TelbezoMulticastTagMode.StripDataQueryIptv) 
            };
        }
    }

    /// <summary>
    /// Gets and sets the mode through the virtual property, so setting a pinned subclass to a
    /// different mode throws there.
    /// </summary>
    class TelbezoMulticastTagOperationBase_TagModeFieldDescriptor : FieldDescriptor<TelbezoMulticastTagMode, TelbezoMulticastTagOperationBase>
    {
        public TelbezoMulticastTagOperationBase_TagModeFieldDescriptor()
            : base("TagMode", "Tag Mode", "")
        {
        }

        public override TelbezoMulticastTagMode GetValue(TelbezoMulticastTagOperationBase parent)
        {
            return parent.TagMode;
        }

        public override void SetValue(TelbezoMulticastTagOperationBase parent, TelbezoMulticastTagMode value)
        {
            parent.TagMode = value;
        }
    }

    /// <summary>
    /// Enum descriptor for FEC support with 32-bit values Unknown = 1, Supported = 2 and
    /// NotSupported = 3; no entry has the value 0.
    /// </summary>
    class TelbezoFecSupportDescriptor : EnumDescriptor<TelbezoFecSupport,UInt32>
    {
        public TelbezoFecSupportDescriptor()
            : base("TelbezoFecSupport", "TELBEZO FEC Support", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<UInt32>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt32>[] {new EnumEntryDescriptor<UInt32>("Unknown", "Unknown", "", 1), new EnumEntryDescriptor<UInt32>("Supported", "Supported", "", 2), new EnumEntryDescriptor<UInt32>("NotSupported", "Not Supported", "", 3), };
        }
    }

}
