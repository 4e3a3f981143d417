using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.Collections.ObjectModel;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The Action Branch container
    /// </summary>
    public class VarContainerAction : VarContainerBase, IEquatable<VarContainerAction>
    {
        /// <summary>
        /// Leaf and Value are the decoded body; widthCache keeps the width byte as read on unpack.
        /// </summary>
        private VarLeafAction leaf;
        private BoundedList<byte> value;
        /// <summary>
        /// Starts at 0, so a new container reports HasValue true until an unpack stores a width of
        /// 128 or more.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Bytes left inside the container's width after Value is read; empty until an unpack sets
        /// them.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        /// <summary>
        /// Initializes a new instance of the VarContainerAction class.
        /// </summary>
        public VarContainerAction()
        {
            // Zero is used as the default leaf whether or not VarLeafAction defines a member for
            // it.
            leaf = (VarLeafAction)0;
            value = new BoundedList<byte>();
            Branch = VarBranch.Action;
        }

        /// <summary>
        /// Initializes a new instance of the VarContainerAction class.
        /// </summary>
        /// <param name="leaf">Value to initialize Leaf.</param>
        /// <param name="value">IEnumerable object with values to initialize Value.</param>
        public VarContainerAction(VarLeafAction leaf, IEnumerable<byte> value) : this()
        {
            this.Leaf = leaf;
            Value.AddRange(value);
        }

        /// <summary>
        /// Initializes a new instance of the VarContainerAction class.
        /// </summary>
        /// <param name="leaf">Value to initialize Leaf.</param>
        /// <param name="value">Values to initialize Value.</param>
        public VarContainerAction(VarLeafAction leaf, params byte[] value) : this()
        {
            this.Leaf = leaf;
            Value.AddRange((IEnumerable<byte>)value);
        }

        /// <summary>
        /// Gets or sets the Leaf field
        /// </summary>
        public VarLeafAction Leaf
        {
            get
            {
                return leaf;
            }

            set
            {
                if (value == Leaf)
                {
                    return;
                }

                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        /// <summary>
        /// Gets or sets the Value field
        /// </summary>
        public BoundedList<byte> Value
        {
            get
            {
                return value;
            }

            set
            {
                if (value == Value)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must keep the same entry bounds as the current one.
                if (value.MinimumEntries != this.value.MinimumEntries ||
                    value.MaximumEntries != this.value.MaximumEntries)
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current container has a value
        /// </summary>
        public bool HasValue
        {
            get
            {
                // A width byte of 128 or more means the container carries no value bytes.
                if (widthCache >= 128)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets or sets a value Width
        /// </summary>
        public byte Width
        {
            get
            {
                // When there is no value the stored width is returned as read, so packing writes
                // the same byte back.
                if (widthCache >= 128)
                {
                    return widthCache;
                }

                // Otherwise the width is computed from the content and not from the cache:
                // unparsed bytes plus Value.
                int length = unparsedBytes.Count;

                if (HasValue)
                {
                    length += Value.Count;
                }

                // One width byte can describe at most 128 bytes.
                if (length > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }

                // A full 128 bytes is written as 0. For example, 128 value bytes give a width of
                // 0, and 5 value bytes give a width of 5.
                if (length == 128)
                {
                    length = 0;
                }

                return (byte)length;
            }

            set
            {
                widthCache = value;
            }
        }

        /// <summary>
        /// Gets or sets the branch of the Container
        /// </summary>
        public override VarBranch Branch
        {
            get
            {
                return base.Branch;
            }

            set
            {
                if (value != VarBranch.Action)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from Action");
                }
                base.Branch = value;
            }
        }

        /// <summary>
        /// Gets the unparsed bytes, if any, at the end of the container
        /// </summary>
        /// <returns>The unparsed bytes</returns>
        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Determines whether this instance and another specific VarContainerAction object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The esired comparysin.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public bool Equals(VarContainerAction other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                // HasValue is compared as well, so two containers with equal bytes differ when
                // only one of them came from a width of 128 or more.
                if (Leaf.Equals(other.Leaf))
                {
                    if (Value.EntriesEqual(other.Value))
                    {
                        if (this.HasValue == other.HasValue)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance and another specific VarContainerBase object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The desired comparsion.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public override bool Equals(VarContainerBase other)
        {
            return (other != null) && typeof(VarContainerAction).IsAssignableFrom(other.GetType()) 
                && Equals((VarContainerAction)other);
        }

        /// <summary>
        /// Packs the data for this object into a stream.
        /// </summary>
        /// <param name="writer">The stream to pack the data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Wire order is the 16-bit leaf, then the width byte, then the value bytes.
            writer.Write((UInt16)Leaf);
            writer.Write(this.Width);

            if (this.HasValue)
            {
                // Unparsed bytes count toward Width but are not written here.
                for(var i = 0; i < Value.Count; i++)
                {
                    writer.Write(Value[i]);
                }
            }
        }

        /// <summary>
        /// Clones this instance to VarContainerAction object.
        /// </summary>
        /// <returns>A VarContainerAction that is a clone of this instance.</returns>
        public VarContainerAction CloneSpecific()
        {
            VarContainerAction rtn = new VarContainerAction();
            rtn.Leaf = Leaf;
            // The clone gets widthCache but not the unparsed bytes, so HasValue matches the
            // original.
            rtn.widthCache = widthCache;
            rtn.Value = Value.Clone();
            return rtn;
        }

        /// <summary>
        /// Computes the byte length of this object.
        /// </summary>
        /// <returns>Byte length of this object.</returns>
        protected override int GetSpecificByteLength()
        {
            int specificLength = 0;

            // Unparsed bytes count in the length even though Pack does not write them.
            specificLength += this.unparsedBytes.Count;

            // Two bytes for the leaf and one byte for the width.
            specificLength += 2;
            specificLength += 1;

            if (this.HasValue)
            {
                specificLength += Value.Count;
            }

            return specificLength;
        }

        /// <summary>
        /// Unpacks data from a stream.
        /// </summary>
        /// <param name="reader">The data stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                Leaf = (VarLeafAction)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(
                        "Leaf");
            }

            byte tmpWidth = 0;
            try
            {
                tmpWidth = reader.ReadByte();
                // Wraps the stream so later reads stop at the container's width: 1 to 127 gives
                // that many bytes, 0 means 128, and 128 or more gives 0 bytes. The reader type is
                // recreated by reflection, so it must have a constructor that takes a single
                // Stream.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), 
                    new object[] { new ConstrainedStream(reader.BaseStream, 
                    (uint)(tmpWidth != 0 ? (tmpWidth < 128 ? tmpWidth : 0) : 128)) });
            }
            catch (Exception)
            {
                throw new MessageUnpackException(
                        "Width");
            }

            // The raw byte is cached before HasValue is checked, so HasValue reflects this unpack.
            this.widthCache = tmpWidth;

            try
            {
                if (HasValue)
                {
                    Value.Clear();
                    // Reads only to the end of the constrained stream, which is the container
                    // width.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        byte val;
                        val = reader.ReadByte();
                        Value.Add(val);
                    }
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException(
                        "Value");
            }

            // With a value present the loop has already used up the window, so this is usually
            // empty; with no value the window is 0 bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes(
                (int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A VarContainerAction that is a clone of this instance.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class VarContainerActionDescriptor : StructureDescriptor<VarContainerAction>
    {
        public VarContainerActionDescriptor()
            : base("VarContainerAction", 
            "Var Container Action", 
            "", 
            Categories.Misc, 
            new VarContainerActionLengthFieldInfo())
        {
        }

        private class VarContainerActionLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get
                {
                    return new VarContainerAction_WidthFieldDescriptor();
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
                    // The length field uses the rule that 128 is written as 0.
                    return LengthFieldOptions.Minus128ReplaceWithZero;
                }
            }

            public IList<byte> GetUnparsedBytes(Object parent)
            {
                return ((VarContainerAction)parent).GetUnparsedBytes();
            }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new VarContainerAction_LeafFieldDescriptor(),
                new VarContainerAction_WidthFieldDescriptor(),
                new VarContainerAction_ValueFieldDescriptor()
            };
        }
    }

    internal class VarContainerAction_LeafFieldDescriptor 
        : FieldDescriptor<VarLeafAction, VarContainerAction>
    {
        public VarContainerAction_LeafFieldDescriptor() 
            : base("Leaf", 
                  "Leaf", 
                  "")
        {
        }

        public override VarLeafAction GetValue(VarContainerAction parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(VarContainerAction parent, VarLeafAction value)
        {
            parent.Leaf = value;
        }
    }

    internal class VarContainerAction_WidthFieldDescriptor 
        : FieldDescriptor<byte, VarContainerAction>
    {
        public VarContainerAction_WidthFieldDescriptor() 
            : base("Width", 
                  "Width", 
                  "")
        {
        }

        public override bool CanSetValue
        {
            get
            {
                // Width is computed from the content, so editors treat it as read-only.
                return false;
            }
        }

        public override byte GetValue(VarContainerAction parent)
        {
            return parent.Width;
        }
    }

    internal class VarContainerAction_ValueFieldDescriptor 
        : FieldDescriptor<BoundedList<byte>, VarContainerAction>
    {
        public VarContainerAction_ValueFieldDescriptor() 
            : base("Value", 
                  "Value", 
                  "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>();
        }

        public override BoundedList<byte> GetValue(VarContainerAction parent)
        {
            return parent.Value;
        }

        public override void SetValue(VarContainerAction parent, BoundedList<byte> value)
        {
            parent.Value = value;
        }

        public override bool GetHasValue(VarContainerAction parent)
        {
            return parent.HasValue;
        }
    }
}
