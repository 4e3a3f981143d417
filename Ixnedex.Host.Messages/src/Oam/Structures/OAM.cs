/*
 * Models the variable containers in an OAM message. A leading branch byte selects a subclass; the
 * package subclass adds a 16-bit leaf code, a width byte and up to 128 value bytes. Reading starts
 * either at StaticUnpack, which reads the branch byte and builds the matching subclass, or at
 * Unpack on an existing instance. Both paths then hand the rest of the stream to
 * UnpackClassifiedFields. Width and HasValue share one cached width byte, and packing writes the
 * branch, leaf, width and then the value bytes. Descriptor classes expose the leaf codes and the
 * package's fields to the framework by name.
 */
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel.Composition;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps leaf names to 16-bit codes from 0 to 17, with 12 and 16 skipped, so a wire value of
    /// either has no named entry here.
    /// </summary>
    [Export(typeof(IDescriptorFactory))]
    internal class VarLeafPackageDescriptor : EnumDescriptor<VarLeafPackage, UInt16>
    {
        public VarLeafPackageDescriptor()
            : base("VarLeafPackage", "Var Leaf Package", "", Categories.Misc, false)
        {

        }

        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt16>[] { new EnumEntryDescriptor<UInt16>("Illegal", "Illegal", "", (UInt16)0)
         , new EnumEntryDescriptor<UInt16>("MacMandatory", "MAC Mandatory", "", (UInt16)1)
         , new EnumEntryDescriptor<UInt16>("MacRecommended", "MAC Recommended", "", (UInt16)2)
         , new EnumEntryDescriptor<UInt16>("MacOptional", "MAC Optional", "", (UInt16)3)
         , new EnumEntryDescriptor<UInt16>("MacArray", "MAC Array", "", (UInt16)4)
         , new EnumEntryDescriptor<UInt16>("MacExcessiveDeferral", "MAC Excessive Deferral", "", (UInt16)5)
         , new EnumEntryDescriptor<UInt16>("PhyRecommended", "PHY Recommended", "", (UInt16)6)
         , new EnumEntryDescriptor<UInt16>("PhyMultiplePhy", "PHY Multiple PHY", "", (UInt16)7)
         , new EnumEntryDescriptor<UInt16>("Phy100MpbsMonitor", "PHY 100 Mpbs Monitor", "", (UInt16)8)
         , new EnumEntryDescriptor<UInt16>("RepeaterPerfMonitor", "Repeater Perf Monitor", "", (UInt16)9)
         , new EnumEntryDescriptor<UInt16>("PortPerfMonitor", "Port Perf Monitor", "", (UInt16)10)
         , new EnumEntryDescriptor<UInt16>("PortAddrTrack", "Port Addr Track", "", (UInt16)11)
         , new EnumEntryDescriptor<UInt16>("MauControl", "MAU Control", "", (UInt16)13)
         , new EnumEntryDescriptor<UInt16>("MediaLowTracking", "Media Low Tracking", "", (UInt16)14)
         , new EnumEntryDescriptor<UInt16>("BroadbandMau", "Broadband MAU", "", (UInt16)15)
         , new EnumEntryDescriptor<UInt16>("MacControlRecommended", "MAC Control Recommended", "", (UInt16)17)
         };
        }
    }

    /// <summary>
    /// Base for the branch-specific containers: it owns only the branch byte and leaves the rest of
    /// the layout to subclasses through UnpackClassifiedFields and GetSpecificByteLength.
    /// </summary>
    public abstract class VarContainerBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, System.ICloneable, IEquatable<VarContainerBase>
    {
        private VarBranch branch;

        public VarContainerBase()
        {
            // A new container starts at End until a subclass constructor or unpacking sets its
            // branch.
            this.branch = VarBranch.End;
        }

        public virtual VarBranch Branch
        {
            get
            {
                return this.branch;
            }

            set
            {
                // Returns before raising PropertyChanged when the branch is unchanged, so
                // listeners only hear real changes.
                if ((value == this.Branch))
                {
                    return;
                }
                this.branch = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Branch"));
            }
        }

        public virtual bool Equals(VarContainerBase other)
        {
            if ((other == null))
            {
                return false;
            }
            // Only the branch is compared at this level; subclass Equals methods call this first
            // and then compare their own fields.
            return this.Branch.Equals(other.Branch);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The branch is the first byte on the wire, and subclass Pack overrides write it
            // through this call before their own fields.
            writer.Write((byte)this.Branch);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Goes through the virtual Branch setter, so a subclass that pins its branch fails
            // here with MessageUnpackException("Branch") if the byte names another branch.
            this.UnpackCommonFields(ref reader);
            this.UnpackClassifiedFields(reader);
        }

        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                this.Branch = ((VarBranch)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                // Any failure while reading the byte, such as an empty stream, becomes
                // MessageUnpackException naming Branch, and the original exception is not
                // attached.
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Branch");
            }
        }

        /// <summary>
        /// Lets callers read a container without knowing its type in advance; a byte that matches
        /// none of the listed branches yields VarContainerUnknown instead of an error.
        /// </summary>
        public static VarContainerBase StaticUnpack(BinaryReader reader)
        {
            VarBranch branch = VarBranch.End;
            try
            {
                branch = ((VarBranch)(reader.ReadByte()));
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Branch");
            }
            VarContainerBase container;
            // A zero byte maps to VarContainerEnd; it is compared as a number rather than against
            // a named member.
            if (branch == 0)
            {
                container = new VarContainerEnd();
            }
            else if (branch == VarBranch.Object)
            {
                container = new VarContainerObject();
            }
            else if (branch == VarBranch.Package)
            {
                container = new VarContainerPackage();
            }
            else if (branch == VarBranch.NameBinding)
            {
                container = new VarContainerNameBinding();
            }
            else if (branch == VarBranch.Attribute)
            {
                container = new VarContainerAttribute();
            }
            else if (branch == VarBranch.Action)
            {
                container = new VarContainerAction();
            }
            else
            {
                container = new VarContainerUnknown();
            }
            // The branch is set before the subclass reads its fields, through the virtual setter,
            // which for a pinned subclass such as VarContainerPackage accepts only its own value.
            container.Branch = branch;
            container.UnpackClassifiedFields(reader);
            return container;
        }

        /// <summary>
        /// The common part is just the branch byte, so this always returns 1.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            byteLength = (byteLength + 1);
            return byteLength;
        }

        /// <summary>
        /// Total wire size is 1 for the branch plus the subclass part; a package with no unparsed
        /// bytes and 3 value bytes gives 1 + 2 + 1 + 3 = 7.
        /// </summary>
        public int GetByteLength()
        {
            return (this.GetCommonByteLength() + this.GetSpecificByteLength());
        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();
    }

    [Export(typeof(ICustomType))]
    [Export(typeof(Structure))]
    public class VarContainerPackage : VarContainerBase, IEquatable<VarContainerPackage>
    {
        private VarLeafPackage leaf;
        /// <summary>
        /// The entry bounds of this default list stay in force, because the Value setter only
        /// accepts lists with matching bounds.
        /// </summary>
        private BoundedList<byte> value;
        /// <summary>
        /// Holds the width byte as read or set. A value of 128 or more means the container has no
        /// value bytes and Width returns this byte unchanged. A value below 128 only marks that a
        /// value is present, since Width then recounts.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Filled by UnpackClassifiedFields with whatever the width-limited stream still holds
        /// after the value loop; it counts toward Width and the byte length and is exposed
        /// read-only.
        /// </summary>
        private IList<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[] { } );
        public VarContainerPackage()
        {
            this.leaf = VarLeafPackage.Illegal;
            this.value = new BoundedList<byte>();
            // Sets the base field directly, since this class's Branch setter validates but stores
            // nothing.
            base.Branch = VarBranch.Package;
        }

        public VarContainerPackage(VarLeafPackage leaf, IEnumerable<byte> value)
            : this()
        {
            this.Leaf = leaf;
            // Adds to the default list rather than replacing it, so the list keeps its bounds.
            this.Value.AddRange(value);
        }

        public VarContainerPackage(VarLeafPackage leaf, params byte[] value)
            : this()
        {
            this.Leaf = leaf;
            this.Value.AddRange(value);
        }

        public VarLeafPackage Leaf
        {
            get
            {
                return this.leaf;
            }

            set
            {
                if ((value == this.Leaf))
                {
                    return;
                }
                this.leaf = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Leaf"));
            }
        }

        public BoundedList<byte> Value
        {
            get
            {
                return this.value;
            }

            set
            {
                // Replacing the list requires a non-null list with the same MinimumEntries and
                // MaximumEntries, so the bounds chosen at construction stay fixed.
                if ((value == this.Value))
                {
                    return;
                }
                if ((value == null))
                {
                    throw new System.ArgumentNullException();
                }
                if (((value.MinimumEntries != this.value.MinimumEntries) || (value.MaximumEntries != this.value.MaximumEntries)))
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.value = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Value"));
            }
        }

        public bool HasValue
        {
            get
            {
                // Any smaller cache, including the 0 a new container starts with, counts as having
                // a value.
                if (this.widthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }

        public byte Width
        {
            get
            {
                // With no value, the cached byte is returned as read, so a container unpacked with
                // width 200 packs 200 again.
                if (this.widthCache >= 128)
                {
                    return this.widthCache;
                }
                // Otherwise the width is recounted as unparsed bytes plus value bytes; for
                // example, 5 value bytes and 2 unparsed bytes give 7.
                int containerWidth = this.unparsedBytes.Count;
                if (this.HasValue)
                {
                    containerWidth += this.Value.Count;
                }

                if (containerWidth > 128)
                    throw new System.InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");

                // A full 128-byte container is encoded as 0, which UnpackClassifiedFields reads
                // back as a 128-byte limit.
                if (containerWidth == 128)
                    containerWidth = 0;

                return (byte)containerWidth;
            }

            set
            {
                this.widthCache = value;
            }
        }

        public override VarBranch Branch
        {
            get
            {
                return base.Branch;
            }

            set
            {
                // Only Package is accepted, and even then nothing is stored, because the
                // constructor already fixed the branch; this lets the generic setter path in
                // VarContainerBase run for this class.
                if ((value != VarBranch.Package))
                {
                    throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Package");
                }
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return this.unparsedBytes;
        }

        public bool Equals(VarContainerPackage other)
        {
            if ((other == null))
            {
                return false;
            }
            // Compares the branch, the leaf, the value entries and whether a value is present;
            // unparsed bytes are not compared, so caches of 130 and 200 count as equal.
            return (base.Equals(other) && this.Leaf.Equals(other.Leaf) && this.Value.EntriesEqual(other.Value) && this.HasValue.Equals(other.HasValue));
        }

        public override bool Equals(VarContainerBase other)
        {
            // The type check accepts any VarContainerPackage, including subclasses, and returns
            // false for containers of other branches.
            return ((other != null) && typeof(VarContainerPackage).IsAssignableFrom(other.GetType()) && this.Equals(((VarContainerPackage)(other))));
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Wire order after the branch is a 2-byte leaf, a 1-byte width, and then the value
            // bytes only when HasValue is true.
            writer.Write((UInt16)this.Leaf);
            // Reading Width here throws InvalidOperationException if unparsed and value bytes
            // together exceed 128.
            writer.Write(this.Width);
            if (this.HasValue)
            {
                for (int i = 0; (i < this.Value.Count); i = (i + 1))
                {
                    writer.Write(this.Value[i]);
                }
            }
        }

        public VarContainerPackage CloneSpecific()
        {
            VarContainerPackage clone = new VarContainerPackage();
            clone.Leaf = this.Leaf;
            clone.Value = this.Value.Clone();
            // widthCache is copied so a container without a value stays that way; unparsedBytes is
            // not copied, so the clone starts with none.
            clone.widthCache = this.widthCache;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            // Counts unparsed bytes, 2 for the leaf, 1 for the width and the value bytes when
            // present; for example, no value and 4 unparsed bytes give 7.
            byteLength = (byteLength + this.unparsedBytes.Count);
            byteLength = (byteLength + 2);
            byteLength = (byteLength + 1);
            if (this.HasValue)
            {
                byteLength = (byteLength + this.Value.Count);
            }
            return byteLength;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                this.Leaf = ((VarLeafPackage)(reader.ReadUInt16()));
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Leaf");
            }
            byte tempWidth = 0;
            try
            {
                // Wraps the same base stream in a new reader of the caller's reader type, so that
                // type needs a constructor taking one stream. The limit passed is 128 for a width
                // of 0, the width itself below 128, and 0 for 128 or more. Only this method's
                // local reader is replaced.
                tempWidth = reader.ReadByte();
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new Object[] { new ConstrainedStream(reader.BaseStream, ((tempWidth == 0) ? 128 : (tempWidth < 128) ? tempWidth : 0)) });
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Width");
            }
            // Cached before the value loop because HasValue reads it.
            this.widthCache = tempWidth;
            try
            {
                if (this.HasValue)
                {
                    // Cleared first so that unpacking into a reused instance does not append to
                    // old bytes.
                    this.Value.Clear();
                    // Reads one byte at a time until the limited stream reports its position at
                    // its length.
                    while ((reader.BaseStream.Position < reader.BaseStream.Length))
                    {
                        byte valueElement = reader.ReadByte();
                        this.Value.Add(valueElement);
                    }
                }
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Value");
            }
            // Whatever the limited reader still holds is kept as unparsed bytes, which then count
            // toward Width and GetSpecificByteLength.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position )));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Lists the package's fields as leaf, width and value, the order Pack writes them, and names
    /// the width field as the container's length field with no added offset.
    /// </summary>
    internal class VarContainerPackageDescriptor : StructureDescriptor<VarContainerPackage>
    {
        public VarContainerPackageDescriptor()
            : base("VarContainerPackage", "Var Container Package", "", Categories.Misc, new VarContainerPackageLengthFieldInfo())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new VarContainerPackage_LeafFieldDescriptor()
            , 		new VarContainerPackage_WidthFieldDescriptor()
            , 		new VarContainerPackage_ValueFieldDescriptor()
             };
        }

        private class VarContainerPackageLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    return new VarContainerPackage_WidthFieldDescriptor();
                }
            }

            public int Add
            {
                get
                {
                    return 0;
                }
            }

            public LengthFieldOptions Options
            {
                get
                {
                    return LengthFieldOptions.OverrideLengthWithModifier;
                }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // Casts the parent, so any parent that is not a VarContainerPackage throws
                // InvalidCastException.
                return ((VarContainerPackage)(parent)).GetUnparsedBytes();
            }
        }
    }

    /// <summary>
    /// Exposes Leaf by name; SetValue goes through the property, so PropertyChanged fires only on a
    /// real change.
    /// </summary>
    internal class VarContainerPackage_LeafFieldDescriptor : FieldDescriptor<VarLeafPackage, VarContainerPackage>
    {
        public VarContainerPackage_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override VarLeafPackage GetValue(VarContainerPackage parent)
        {
            return parent.Leaf;
            }

        public override void SetValue(VarContainerPackage parent, VarLeafPackage value)
        {
            parent.Leaf = value;
            }
    }
}
