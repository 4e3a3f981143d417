/*
 * Models the port loop detect extended attribute value: a width byte, an optional four-byte state,
 * and any bytes that follow the state within the declared width. The width byte read during unpack
 * decides the rest. Values of 128 and above mean there is no state and are kept as read. Lower
 * values mean a state is present, and Pack then recomputes the width from the content. Unpacking
 * reads through a length-limited stream, so trailing bytes are kept as unparsed bytes and Pack
 * writes them back. The descriptor ties the width field to the framework's length handling and
 * shows the state only when HasState is true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{

    public class TelbezoExtAttributeValuePortLoopDetect : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValuePortLoopDetect>
    {
        public TelbezoExtAttributeValuePortLoopDetect()
            : base()
        {
        // widthCache starts at 0, so a new value has a state and its width computes to 4.
        this.state = TelbezoEnabledState.Disabled;
            this.Leaf= TelbezoLeafExtAttribute.PortLoopDetect;
        }

        public TelbezoExtAttributeValuePortLoopDetect(TelbezoEnabledState state)
            : this()
        {
            this.State=state;
        }

        private TelbezoEnabledState state;
        public TelbezoEnabledState State
        {
            get { return this.state; }
            set 
            {
                if (value == this.State)
                {
                    return;
                }

                this.state = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }

        /// <summary>
        /// Holds the bytes found after the state within the declared width. It starts empty and is
        /// replaced only by unpacking and cloning.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);
        public IList<byte> GetUnparsedBytes()
        {
            return this.unparsedBytes;
        }

        public bool HasState
        {
            get
            {
                // A cached width of 128 or more marks a value with no state; 0 through 127,
                // including the default 0, means a state is present.
                if (this.widthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Holds the width byte last read or assigned; the getter hands back only values of 128 and
        /// above unchanged.
        /// </summary>
        byte widthCache;
        public byte Width
        {
            get
            {
                // Widths of 128 and above are returned as stored, so a value read that way packs
                // the same byte again.
                if (this.widthCache >= 128)
                {
                    return widthCache;
                }

                // Otherwise the width is the content length: the trailing bytes plus 4 for the
                // state, since HasState is true on this path.
                int val = this.unparsedBytes.Count;
                if (this.HasState)
                {
                    val += 4;
                }

                if (val > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }

                // A full 128 bytes of content is written as 0, matching unpack, which treats 0 as
                // 128 bytes. For example, 124 trailing bytes plus the state give 128, which is
                // written as 0.
                if (val == 128)
                {
                    val = 0;
                }

                return (byte)(val);
            }
            set
            {
                // A value below 128 only affects HasState, because the getter recomputes such
                // widths from the content.
                this.widthCache = value;
            }
        }
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != TelbezoLeafExtAttribute.PortLoopDetect)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from PortLoopDetect");
                }
                base.Leaf = value;
            }
        }
        public bool Equals(TelbezoExtAttributeValuePortLoopDetect other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Equality covers the base fields, State, and whether a state is present; the width
            // and the trailing bytes are not compared.
            return base.Equals(other) && this.State.Equals(other.State) && this.HasState==other.HasState;
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            return (object)other != null && typeof(TelbezoExtAttributeValuePortLoopDetect).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoExtAttributeValuePortLoopDetect)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The width goes first because unpack sizes its limited stream from it.
            writer.Write(Width);
            if (this.HasState)
            {
                writer.Write((UInt32)State);
            }
            foreach (byte b in this.unparsedBytes)
            {
                writer.Write(b);
            }
        }
        /// <summary>
        /// State, the trailing bytes and the width cache are copied, so the clone has a state only
        /// when the source has one.
        /// </summary>
        public TelbezoExtAttributeValuePortLoopDetect CloneSpecific()
        {
            TelbezoExtAttributeValuePortLoopDetect ret = new TelbezoExtAttributeValuePortLoopDetect();
            ret.State = this.State;
            ret.widthCache = this.widthCache;
            ret.unparsedBytes = this.unparsedBytes;
            return ret;
        }
        /// <summary>
        /// One width byte, 4 for the state when present, and each trailing byte; a default value
        /// gives 1 + 4 = 5.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            Int32 sum = 0;
            sum += this.unparsedBytes.Count;
            sum ++;
            if (this.HasState)
            {
                sum += 4;
            }
            return sum;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        byte attrType = 0;

            try
            {
                attrType = reader.ReadByte();

                Type readerType = reader.GetType();

                // A width of 0 gives a 128-byte limit and 1 to 127 give that many bytes. A width
                // of 128 or more gives a limit of 0, so such a value reads no state and no
                // trailing bytes.
                object[] parameters =
                {
                    new ConstrainedStream(reader.BaseStream, (attrType != 0 ? (attrType < 128 ? attrType : 0) : 128))
                };

                // A new reader of the same runtime type is built over the limited stream, so the
                // remaining reads here stop at the declared width. The reader type needs a
                // constructor that takes a single stream.
                reader = (BinaryReader)Activator.CreateInstance(readerType, parameters);
            }
            catch (Exception)
            {
                // A failure reading the byte or building the reader is reported as Width.
                throw new MessageUnpackException("Width");
            }
            // Cached only after the reader is set up, so HasState below reflects the byte just
            // read.
            this.widthCache = attrType;

            try
            {
                // With a width of 6, four bytes go to the state and the remaining two become
                // unparsed bytes.
                if (HasState)
                {
                    State = (TelbezoEnabledState)reader.ReadUInt32();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("State");
            }

            // Everything left in the limited stream is kept as trailing bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TelbezoExtAttributeValuePortLoopDetectDescriptor : StructureDescriptor<TelbezoExtAttributeValuePortLoopDetect>
    {
        public TelbezoExtAttributeValuePortLoopDetectDescriptor()
            : base("TelbezoExtAttributeValuePortLoopDetect", "TELBEZO Ext Attribute Value Port Loop Detect",
            "", Categories.Misc, new TelbezoExtAttributeValuePortLoopDetectLengthFieldInfo())
        {
        }
        /// <summary>
        /// Width and State are listed in pack order; the trailing bytes are reached through the
        /// length field info instead.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fieldDescriptors = new IFieldDescriptor[2];

            fieldDescriptors[0] = new TelbezoExtAttributeValuePortLoopDetect_WidthFieldDescriptor();
            fieldDescriptors[1] = new TelbezoExtAttributeValuePortLoopDetect_StateFieldDescriptor();

            return fieldDescriptors;
        }

        /// <summary>
        /// Tells the framework that Width is the length field, that nothing is added to it, and
        /// that unparsed bytes count toward the length.
        /// </summary>
        class TelbezoExtAttributeValuePortLoopDetectLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            public IFieldDescriptor Field
            {
                get { return new TelbezoExtAttributeValuePortLoopDetect_WidthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.IncludeUnparsedBytes; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((TelbezoExtAttributeValuePortLoopDetect)parent).GetUnparsedBytes();
            }

            #endregion
        }
    }
    internal class TelbezoExtAttributeValuePortLoopDetect_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValuePortLoopDetect>
    {
        public TelbezoExtAttributeValuePortLoopDetect_WidthFieldDescriptor() :
            base("Width", "Width",
            "") { }
        /// <summary>
        /// Width cannot be set through the descriptor; the getter either derives it from the
        /// content or returns the cached byte.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override byte GetValue(TelbezoExtAttributeValuePortLoopDetect parent)
        {
            return parent.Width;
        }
    }
    internal class TelbezoExtAttributeValuePortLoopDetect_StateFieldDescriptor : FieldDescriptor<TelbezoEnabledState, TelbezoExtAttributeValuePortLoopDetect>
    {
        public TelbezoExtAttributeValuePortLoopDetect_StateFieldDescriptor() :
            base("State", "State",
            "State of the loopback detection feature") { }
        public override bool HasDefaultValue { get { return true; } }
        public override TelbezoEnabledState DefaultValue
        {
            get
            {
                TelbezoEnabledState toReturn = TelbezoEnabledState.Disabled;
                return toReturn;
            }
        }
        public override TelbezoEnabledState GetValue(TelbezoExtAttributeValuePortLoopDetect parent)
        {
            return parent.State;
        }
        public override void SetValue(TelbezoExtAttributeValuePortLoopDetect parent, TelbezoEnabledState value)
        {
            parent.State=value;
        }
        /// <summary>
        /// State shows as having a value only when the cached width marks a state as present.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValuePortLoopDetect parent)
        {
            return parent.HasState;
        }
    }
}
