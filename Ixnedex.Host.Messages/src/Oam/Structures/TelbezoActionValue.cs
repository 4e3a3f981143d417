namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections.Generic;

    using global::Ixnedex.Host.MessageFramework;
    using global::Utilities;

    /// <summary>Wraps an action value and its associated container/leaf.</summary>
    public abstract class TelbezoActionValueBase : PackableNotifyBase, ICustomType, IEquatable<TelbezoActionValueBase>
    {
        /// <summary>The leaf.</summary>
        private VarLeafAction leaf;

        /// <summary>
        /// This holds the width byte as last read or set. Values of 128 and above mean the
        /// container carries no data; below 128 the width is computed from the content.
        /// </summary>
        protected byte widthCache;

        /// <summary>Initializes a new instance of the <see cref="TelbezoActionValueBase" /> class.</summary>
        public TelbezoActionValueBase()
        {
            this.leaf = (VarLeafAction)0x00;
        }

        /// <summary>
        /// These are bytes left inside a container after the known fields were read. They are
        /// counted in the width and the byte length so sizes stay consistent.
        /// </summary>
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);

        /// <summary>Gets or sets the leaf.</summary>
        public virtual VarLeafAction Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                {
                    if (value == this.Leaf)
                    {
                        return;
                    }
                }
                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        public byte Width
        {
            get
            {
                // A cached width of 128 or more is returned unchanged, so such a container keeps
                // its marker value when repacked.
                if (this.widthCache >= 128)
                {
                    return this.widthCache;
                }

                // The width is the leftover bytes plus the subclass payload, and excludes the
                // 3-byte leaf and width header.
                var retWidth = this.unparsedBytes.Count;
                retWidth += this.GetSpecificByteLength();

                if (retWidth > 128)
                {
                    throw new System.InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }

                // A payload of exactly 128 bytes is encoded as 0. Unpacking maps 0 back to 128, so
                // the byte never needs to hold 128 itself.
                if (retWidth == 128)
                {
                    retWidth = 0;
                }

                return (byte)retWidth;
            }
            // Only the marker range (128 and above) is used by the getter. A smaller value set
            // here is overwritten by the computed width on the next read.
            set
            {
                this.widthCache = value;
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>Returns whether this object is equal to another object.</summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>True if the objects are equal; otherwise, false.</returns>
        public virtual bool Equals(TelbezoActionValueBase other)
        {
            if (other == null)
            {
                return false;
            }

            {
                if (!this.Leaf.Equals(other.Leaf))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>packs this object to the stream/buffer of a writer.</summary>
        /// <param name="writer">The writer to pack on to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Layout: a 2-byte leaf, then a 1-byte width. GetCommonByteLength counts these as 2 +
            // 1.
            writer.Write((ushort)this.Leaf);
            writer.Write(this.Width);
        }

        #region Explicit Interface Methods

        /// <summary>Unpacks the structure from a supplied stream/buffer.</summary>
        /// <param name="reader">The reader to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The common step replaces the reader with one bounded to the container width, which
            // is why it is passed by ref. The subclass must read from that bounded reader.
            this.UnpackCommonFields(ref reader);
            this.UnpackClassifiedFields(reader);
        }

        #endregion
        #region Methods

        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            try
            {
                this.Leaf = (VarLeafAction)reader.ReadUInt16();
            }
            catch (global::System.Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
            byte newWidthCache = 0;
            try
            {
                newWidthCache = reader.ReadByte();
                // Build a new reader of the same type over a stream limited to the width. For
                // example, width 5 allows 5 bytes, width 0 allows 128 bytes, and width 128 or more
                // allows 0 bytes. This stops a subclass reading into the next container.
                reader = (global::System.IO.BinaryReader)System.Activator.CreateInstance(reader.GetType(), 
                    new object[] { new ConstrainedStream(reader.BaseStream, newWidthCache < 128 ? (newWidthCache == 0 ? 128 : newWidthCache) : 0) });
            }
            catch (global::System.Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // The width is stored only after the bounded reader was built, so a failed read leaves
            // the old cache in place.
            this.widthCache = newWidthCache;
        }

        /// <summary>
        /// Reads the header once and picks the subclass from the leaf. Any leaf without its own
        /// type becomes TelbezoActionValueUnknown, which keeps its raw bytes.
        /// </summary>
        public static TelbezoActionValueBase StaticUnpack(System.IO.BinaryReader reader)
        {

            VarLeafAction Leaf = 0;
            try
            {
                Leaf = (VarLeafAction)reader.ReadUInt16();
            }
            catch (global::System.Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
            byte newWidthCache = 0;
            try
            {
                newWidthCache = reader.ReadByte();
                reader = (global::System.IO.BinaryReader)System.Activator.CreateInstance(reader.GetType(), 
                    new object[] { new ConstrainedStream(reader.BaseStream, newWidthCache < 128 ? (newWidthCache == 0 ? 128 : newWidthCache) : 0) });
            }
            catch (global::System.Exception)
            {
                throw new MessageUnpackException("Width");
            }
            if (Leaf == VarLeafAction.PhyAdminControl)
            {
                var ret = new TelbezoActionValuePhyAdminControl();
                ret.Leaf = Leaf;
                // The width must be in place before UnpackClassifiedFields, because its Has checks
                // depend on it.
                ret.widthCache = newWidthCache;
                ret.UnpackClassifiedFields(reader);
                return ret;
            }
            if (Leaf == VarLeafAction.AutoRenegotiate)
            {
                var ret = new TelbezoActionValueAutoRenegotiate();
                ret.Leaf = Leaf;
                ret.widthCache = newWidthCache;
                ret.UnpackClassifiedFields(reader);
                return ret;
            }
            if (Leaf == VarLeafAction.AutoAdminControl)
            {
                var ret = new TelbezoActionValueAutoAdminControl();
                ret.Leaf = Leaf;
                ret.widthCache = newWidthCache;
                ret.UnpackClassifiedFields(reader);
                return ret;
            }
            {
                // This is the fallback for every leaf not matched above.
                var ret = new TelbezoActionValueUnknown();
                ret.Leaf = Leaf;
                ret.widthCache = newWidthCache;
                ret.UnpackClassifiedFields(reader);
                return ret;
            }

        }

        /// <summary>
        /// This counts the 2-byte leaf, the 1-byte width and any leftover bytes. Together with the
        /// specific length it gives the full packed size.
        /// </summary>
        protected int GetCommonByteLength()
        {
            var ret = 0;
            ret += this.unparsedBytes.Count;
            ret += 2;
            ret += 1;
            return ret;
        }

        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }

        protected abstract int GetSpecificByteLength();

        public abstract object Clone();
        #endregion
    }
    /// <summary>
    /// This holds an action whose leaf has no dedicated type, as the raw bytes that follow the
    /// header.
    /// </summary>
    public class TelbezoActionValueUnknown : TelbezoActionValueBase, System.IEquatable<TelbezoActionValueUnknown>
    {
        /// <summary>The unknown.</summary>
        private BoundedList<byte> unknown;

        /// <summary>Initializes a new instance of the <see cref="TelbezoActionValueUnknown"/> class.</summary>
        public TelbezoActionValueUnknown()
        {
            this.unknown = new BoundedList<byte>();
            // Leaf 0 is the default; StaticUnpack sets the actual leaf afterwards.
            this.Leaf = 0x00;
        }

        /// <summary>Initializes a new instance of the <see cref="TelbezoActionValueUnknown"/> class.</summary>
        /// <param name="unknown">The unknown.</param>
        public TelbezoActionValueUnknown(IEnumerable<byte> unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }

        /// <summary>Initializes a new instance of the <see cref="TelbezoActionValueUnknown"/> class.</summary>
        /// <param name="unknown">The unknown.</param>
        public TelbezoActionValueUnknown(params byte[] unknown)
            : this()
        {
            this.Unknown.AddRange(unknown);
        }

        /// <summary>Gets or sets the unknown.</summary>
        public BoundedList<byte> Unknown
        {
            get
            {
                return this.unknown;
            }
            set
            {
                {
                    if (value == this.Unknown)
                    {
                        return;
                    }

                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }

                    // The replacement list must have the same entry bounds as the current one, so
                    // the list limits cannot be changed through this setter.
                    if (value.MinimumEntries != this.unknown.MinimumEntries || value.MaximumEntries != this.unknown.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                }
                this.unknown = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        public bool HasUnknown
        {
            get
            {
                {
                    // With a marker width of 128 or more, the container carries no bytes, so the
                    // list is neither packed nor read.
                    if (this.widthCache >= 128)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>Returns whether this object equals another.</summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>True if the object are equal; otherwise, false.</returns>
        public bool Equals(TelbezoActionValueUnknown other)
        {
            if (other == null)
            {
                return false;
            }

            // Lists are compared by entries, not by reference.
            return base.Equals(other) && this.Unknown.EntriesEqual(other.Unknown) && this.HasUnknown == other.HasUnknown;
        }

        /// <summary>Returns whether this object equals another.</summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>True if the object are equal; otherwise, false.</returns>
        public override bool Equals(TelbezoActionValueBase other)
        {
            return other != null && typeof(TelbezoActionValueUnknown).IsAssignableFrom(other.GetType())
                   && this.Equals((TelbezoActionValueUnknown)other);
        }

        /// <summary>Packs this object to a writer.</summary>
        /// <param name="writer">The writer to pack to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);

            {
                if (this.HasUnknown)
                {
                    for (var i = 0; i < this.Unknown.Count; i++)
                    {
                        writer.Write(this.Unknown[i]);
                    }
                }
            }
        }

        #region Methods

        public TelbezoActionValueUnknown CloneSpecific()
        {
            var ret = new TelbezoActionValueUnknown();
            ret.Leaf = this.Leaf;
            ret.widthCache = this.widthCache;

            // The list is cloned, not shared, so editing the clone leaves the source unchanged.
            ret.Unknown = this.Unknown.Clone();

            return ret;
        }
        
        protected override int GetSpecificByteLength()
        {
            var ret = 0;
            if (this.HasUnknown)
            {
                ret += this.Unknown.Count;
            }
            return ret;
        }

        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                if (this.HasUnknown)
                {
                    this.Unknown.Clear();
                    // The loop reads every byte up to the end of the bounded stream, so at most
                    // 128 bytes go into the list.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        var unknownEntry = reader.ReadByte();
                        this.Unknown.Add(unknownEntry);
                    }
                }
            }
            catch (global::System.Exception)
            {
                throw new MessageUnpackException("Unknown");
            }
            // Because the loop consumed everything, this is empty unless the field was skipped.
            // When skipped, the bounded stream allows 0 bytes, so this is empty as well.
            this.unparsedBytes = new global::System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>Structure descriptor class for the TelbezoActionValueUnknown structure.</summary>
    internal class TelbezoActionValueUnknownDescriptor : StructureDescriptor<TelbezoActionValueUnknown>
    {
        #region Constructors and Destructors

        /// <summary>Initializes a new instance of the <see cref="TelbezoActionValueUnknownDescriptor"/> class.</summary>
        public TelbezoActionValueUnknownDescriptor()
            : base("TelbezoActionValueUnknown", "TELBEZO Action Value Unknown", string.Empty, Categories.Misc)
        {
        }

        /// <summary>Gets the fields.</summary>
        /// <returns>The fields of this structure.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { new TelbezoActionValueUnknown_UnknownFieldDescriptor() };
        }

        #endregion
    }

    /// <summary>Defines the Unknown field descriptor.</summary>
    internal class TelbezoActionValueUnknown_UnknownFieldDescriptor :
        FieldDescriptor<BoundedList<byte>, TelbezoActionValueUnknown>
    {
        /// <summary>Initializes a new instance of the <see cref="TelbezoActionValueUnknown_UnknownFieldDescriptor"/> class.
        /// </summary>
        public TelbezoActionValueUnknown_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", string.Empty)
        {
        }

        /// <summary>Gets a dynamic list of data. </summary>
        /// <returns>A dynamic list of data.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Null bounds are passed on to ListFieldInfo unchanged.
            return new ListFieldInfo<byte>(null, null);
        }

        /// <summary>Gets the field's value from a structure.</summary>
        /// <param name="parent">The structure to get the value from.</param>
        /// <returns>The data.</returns>
        public override BoundedList<byte> GetValue(TelbezoActionValueUnknown parent)
        {
            return parent.Unknown;
        }

        /// <summary>Sets the field's value on a structure.</summary>
        /// <param name="parent">The structure to set the value on.</param>
        /// <param name="value">The data to set.</param>
        public override void SetValue(TelbezoActionValueUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }

        /// <summary>Gets a value indicating whether a field has a value in a structure.</summary>
        /// <param name="parent">The structure to check in.</param>
        /// <returns>True if the field has a value in the structure; otherwise, false.</returns>
        public override bool GetHasValue(TelbezoActionValueUnknown parent)
        {
            return parent.HasUnknown;
        }
    }
}
