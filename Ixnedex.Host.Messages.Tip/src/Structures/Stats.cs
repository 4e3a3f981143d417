/*
 * Defines how statistic elements are described and serialized. Two enum descriptors name the
 * element codes for the AppCapture and Dos groups, StatElemBase carries the group and the shared
 * packing logic, and StatElemAppCapture is one concrete element. Every element is laid out as a
 * ushort group followed by group-specific bytes. Pack writes the group in the base and subclasses
 * append their own data, and GetByteLength adds the common 2 bytes to the subclass's specific
 * length. When the element type is not known in advance, StaticUnpack reads the group first, picks
 * the matching subclass and lets it read the rest, falling back to StatElemUnknown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region StatAppCaptureDescriptor
    /// <summary>
    /// Not a flags enum: each byte names one element, so values are chosen one at a time and not
    /// combined as bits.
    /// </summary>
    internal sealed class StatAppCaptureDescriptor
        : EnumDescriptor<StatAppCapture, byte>
    {
        #region IEnumDescriptor Members

        public override string ShortName { get { return "StatAppCapture"; } }
        public override string LongName { get { return "Stat App Capture"; } }
        public override string Description { get { return "Statistic elements for the 'AppCapture' group"; } }
        public override ICategory Category { get { return Categories.Statistics; } }
        public override bool Flags { get { return false; } }
        /// <summary>
        /// The None (0x00) and All (0xff) entries also appear in StatDosDescriptor, since their
        /// descriptions say they are shared by all groups. Only the 0x01 entry is specific to this
        /// group.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None",
                    "None",
                    "Common to all groups, this indicates 'not processed'",
                    (byte)0x00),
                new EnumEntryDescriptor<byte>("FramesCaptured",
                    "Frames Captured",
                    "Total number of frames captured",
                    (byte)0x01),
                new EnumEntryDescriptor<byte>("All",
                    "All",
                    "Common to all groups, this indicates 'report all stats in this group'",
                    (byte)0xff)
            };
        }

        #endregion
    }
    #endregion
    #region StatDosDescriptor
    /// <summary>
    /// Same layout as StatAppCaptureDescriptor: one byte per element, not a flags enum, with this
    /// group's own element at 0x01.
    /// </summary>
    internal sealed class StatDosDescriptor
        : EnumDescriptor<StatDos, byte>
    {
        #region IEnumDescriptor Members

        public override string ShortName { get { return "StatDos"; } }
        public override string LongName { get { return "Stat Dos"; } }
        public override string Description { get { return "Statistic elements for the 'Dos' group"; } }
        public override ICategory Category { get { return Categories.Statistics; } }
        public override bool Flags { get { return false; } }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None",
                    "None",
                    "Common to all groups, this indicates 'not processed'",
                    (byte)0x00),
                new EnumEntryDescriptor<byte>("DroppedFrames",
                    "Dropped Frames",
                    "Frames dropped because the processor didn't have time to process them",
                    (byte)0x01),
                new EnumEntryDescriptor<byte>("All",
                    "All",
                    "Common to all groups, this indicates 'report all stats in this group'",
                    (byte)0xff)
            };
        }

        #endregion
    }
    #endregion
    #region StatElemBase
    /// <summary>
    /// Base for one statistic element: a group plus element data supplied by subclasses. Subclasses
    /// must implement Clone, the byte-length and unpack hooks, and the id accessors.
    /// </summary>
    public abstract class StatElemBase
        : PackableBase, ICustomType, ICloneable, IEquatable<StatElemBase>
    {
        #region Constructors

        /// <summary>
        /// Group starts at StatGroup's default value; subclasses such as StatElemAppCapture then
        /// set their own group.
        /// </summary>
        public StatElemBase()
        {
            this.group = default(StatGroup);
        }

        #endregion
        #region Public properties

        /// <summary>
        /// Virtual so that a subclass can lock its group; StatElemAppCapture overrides it to refuse
        /// any other value.
        /// </summary>
        public virtual StatGroup Group
        {
            get { return this.group; }
            set { this.group = value; }
        }

        #endregion
        #region Public instance members

        /// <summary>
        /// Compares only the group here. StatElemAppCapture overrides this to also require the same
        /// concrete type and an equal Element.
        /// </summary>
        public virtual bool Equals(StatElemBase other)
        {
            if (other == null) { return false; }
            return
                this.Group.Equals(other.Group);
        }

        /// <summary>
        /// Writes only the 2-byte group. Subclasses call this first and then append their data,
        /// which gives the group-then-data order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((ushort)this.Group);
        }

        /// <summary>
        /// Reads into an existing object. The group goes through the virtual Group setter, so for
        /// StatElemAppCapture a group other than AppCapture in the stream throws before the element
        /// byte is read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.UnpackCommonFields(reader);
            this.UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Reads exactly 2 bytes and casts them to StatGroup without checking that the value is a
        /// named member.
        /// </summary>
        protected void UnpackCommonFields(BinaryReader reader)
        {
            this.Group = (StatGroup)reader.ReadUInt16();
        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        public abstract object Clone();

        #endregion
        #region static members

        /// <summary>
        /// Builds the right subclass from the stream. The group is read once here; each branch then
        /// assigns it and reads only the classified fields, because calling Unpack would read the
        /// group a second time. For example, a group equal to StatGroup.AppCapture yields a
        /// StatElemAppCapture whose Element is the next byte.
        /// </summary>
        public static StatElemBase StaticUnpack(BinaryReader reader)
        {
            var grp = default(StatGroup);
            grp = (StatGroup)reader.ReadUInt16();
            if (grp == StatGroup.EponLifRx)
            {
                var stat = new StatElemEponLifRx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.EponLifTx)
            {
                var stat = new StatElemEponLifTx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.EponMacRx)
            {
                var stat = new StatElemEponMacRx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.EponMacTx)
            {
                var stat = new StatElemEponMacTx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.NniTx)
            {
                var stat = new StatElemNniTx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.NniRx)
            {
                var stat = new StatElemNniRx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.LinkRx)
            {
                var stat = new StatElemLinkRx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.LinkTx)
            {
                var stat = new StatElemLinkTx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.UniRx)
            {
                var stat = new StatElemUniRx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.UniTx)
            {
                var stat = new StatElemUniTx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.OnuEponRx)
            {
                var stat = new StatElemOnuEponRx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.OnuEponTx)
            {
                var stat = new StatElemOnuEponTx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.OnuLinkRx)
            {
                var stat = new StatElemOnuLinkRx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.OnuLinkTx)
            {
                var stat = new StatElemOnuLinkTx();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.OnuQueue)
            {
                var stat = new StatElemOnuQueue();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.OltQueue)
            {
                var stat = new StatElemOltQueue();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.IgmpGlobal)
            {
                var stat = new StatElemIgmpGlobal();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.IgmpDomain)
            {
                var stat = new StatElemIgmpDomain();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.Dos)
            {
                var stat = new StatElemDos();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.AppCapture)
            {
                var stat = new StatElemAppCapture();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            if (grp == StatGroup.LueUser)
            {
                var stat = new StatElemLueUser();
                stat.Group = grp;
                stat.UnpackClassifiedFields(reader);
                return stat;
            }
            // Reached for any group value that matches no branch above; the group has already been
            // consumed, and StatElemUnknown reads whatever follows it.
            StatElemUnknown unknown = new StatElemUnknown();
            unknown.Group = grp;
            unknown.UnpackClassifiedFields(reader);
            return unknown;
        }

        #endregion
        #region IHasByteLength support
        /// <summary>
        /// The shared header is the 2-byte group.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int size = 0;
            size += sizeof(ushort);
            return size;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Not virtual: the total is the 2-byte header plus the subclass data, so for
        /// StatElemAppCapture it is 2 + 1 = 3.
        /// </summary>
        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }
        #endregion
        #region ICustomType Members

        /// <summary>
        /// Element code as a byte; together with SetStatId, it lets callers get and set the code
        /// without knowing the subclass.
        /// </summary>
        public abstract byte GetIdAsByte();
        public abstract void SetStatId(byte id);

        #endregion
        private StatGroup group;
    }
    #endregion
    #region StatElemAppCapture
    /// <summary>
    /// Element of the AppCapture group, laid out as a 2-byte group followed by a 1-byte
    /// StatAppCapture code.
    /// </summary>
    public sealed class StatElemAppCapture
        : StatElemBase, IEquatable<StatElemAppCapture>
    {
        #region Constructors

        /// <summary>
        /// Stores AppCapture through base.Group, because this class's own Group setter never stores
        /// a value.
        /// </summary>
        public StatElemAppCapture()
        {
            this.element = StatAppCapture.None;
            base.Group = StatGroup.AppCapture;
        }

        /// <summary>
        /// Runs the default constructor first, so the group is set before Element.
        /// </summary>
        public StatElemAppCapture(StatAppCapture element) : this()
        {
            this.Element = element;
        }
        #endregion
        #region Public Properties

        public StatAppCapture Element
        {
            get { return this.element; }
            set { this.element = value; }
        }

        /// <summary>
        /// Only AppCapture passes, and assigning it changes nothing; any other value throws
        /// MessageFrameworkOperationException. StaticUnpack's assignment passes because it reaches
        /// this class only for AppCapture.
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            set { if (value != StatGroup.AppCapture) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from AppCapture"); } }
        }
        #endregion
        #region Public instance members
        /// <summary>
        /// base.Equals compares groups, which are always AppCapture here, so the result rests on
        /// Element; a null argument gives false.
        /// </summary>
        public bool Equals(StatElemAppCapture other)
        {
            if (other == null) { return false; }
            return
                base.Equals(other) &&
                this.Element.Equals(other.Element);
        }

        /// <summary>
        /// Matches only another StatElemAppCapture. The cast then selects the typed overload rather
        /// than this one, so the call does not recurse.
        /// </summary>
        public override bool Equals(StatElemBase other)
        {
            return
                other != null &&
                typeof(StatElemAppCapture).IsAssignableFrom(other.GetType()) &&
                this.Equals((StatElemAppCapture)other);
        }
        
        /// <summary>
        /// Writes 3 bytes: the group as a ushort, then Element as one byte. For example,
        /// FramesCaptured becomes the group's 2 bytes followed by 0x01.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)this.Element);
        }

        /// <summary>
        /// Element is an enum value, so the new instance shares nothing with this one.
        /// </summary>
        public StatElemAppCapture CloneSpecific()
        {
            var clone = new StatElemAppCapture();
            clone.Element = this.Element; //Assignment OK, scalar
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int size = 0;
            size += sizeof(byte);
            return size;
        }

        /// <summary>
        /// Reads one byte and casts it without validation, so codes with no named entry are kept as
        /// they are.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.Element = (StatAppCapture)reader.ReadByte();
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
        #region ICustomType Members

        public override byte GetIdAsByte()
        {
            return (byte)this.Element;
        }

        /// <summary>
        /// Accepts any byte, including values with no StatAppCapture name.
        /// </summary>
        public override void SetStatId(byte id)
        {
            this.Element = (StatAppCapture)id;
        }

        #endregion
        private StatAppCapture element;
    }
    #endregion
}
