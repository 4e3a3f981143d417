using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Mpcp Mac Ctrl Frames received attribute
    /// </summary>
    public class TekAttributeValueStdMpcpMacCtrlFramesRx : TekAttributeValueBase, IEquatable<TekAttributeValueStdMpcpMacCtrlFramesRx>
    {
        /// <summary>
        /// Eight-byte counter, present only when HasValue is true.
        /// </summary>
        private UInt64 value;

        /// <summary>
        /// Initializes a new instance of the TekAttributeValueStdMpcpMacCtrlFramesRx class.
        /// </summary>
        public TekAttributeValueStdMpcpMacCtrlFramesRx()
        {
            value = 0;
            Leaf = TekLeafAttribute.StdMpcpMacCtrlFramesRx;
        }

        /// <summary>
        /// Initializes a new instance of the TekAttributeValueStdMpcpMacCtrlFramesRx class.
        /// </summary>
        /// <param name="value">Value to initialize Value.</param>
        public TekAttributeValueStdMpcpMacCtrlFramesRx(UInt64 value) : this()
        {
            Value = value;
        }

        /// <summary>
        /// Gets or sets the Value field
        /// </summary>
        public UInt64 Value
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
                // widthCache is inherited; a value of 128 or more marks the counter as absent.
                if (widthCache >= 128)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets or sets the type of Value
        /// </summary>
        public override TekLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                if (value != TekLeafAttribute.StdMpcpMacCtrlFramesRx)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from StdMpcpMacCtrlFramesRx");
                }
                base.Leaf = value;
            }
        }

        /// <summary>
        /// Determines whether this instance and another specific TekAttributeValueStdMpcpMacCtrlFramesRx object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The esired comparysin.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public bool Equals(TekAttributeValueStdMpcpMacCtrlFramesRx other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                if (Value.Equals(other.Value))
                {
                    // Presence is compared as well as the number.
                    if (this.HasValue == other.HasValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance and another specific TekAttributeValueBase object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The desired comparsion.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public override bool Equals(TekAttributeValueBase other)
        {
            return (other != null) && typeof(TekAttributeValueStdMpcpMacCtrlFramesRx).IsAssignableFrom(other.GetType()) 
                && Equals((TekAttributeValueStdMpcpMacCtrlFramesRx)other);
        }

        /// <summary>
        /// Packs the data for this object into a stream.
        /// </summary>
        /// <param name="writer">The stream to pack the data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            if (this.HasValue)
            {
                // Eight bytes, little-endian, only when present.
                writer.Write(Value);
            }
        }

        /// <summary>
        /// Clones this instance to TekAttributeValueStdMpcpMacCtrlFramesRx object.
        /// </summary>
        /// <returns>A TekAttributeValueStdMpcpMacCtrlFramesRx that is a clone of this instance.</returns>
        public TekAttributeValueStdMpcpMacCtrlFramesRx CloneSpecific()
        {
            TekAttributeValueStdMpcpMacCtrlFramesRx rtn = new TekAttributeValueStdMpcpMacCtrlFramesRx();
            // The clone does not keep the absent state, so its HasValue is true.
            rtn.Value = Value;
            return rtn;
        }

        /// <summary>
        /// Computes the byte length of this object.
        /// </summary>
        /// <returns>Byte length of this object.</returns>
        protected override int GetSpecificByteLength()
        {
            int specificLength = 0;

            if (this.HasValue)
            {
                // A present counter adds 8 bytes; an absent one adds 0.
                specificLength += 8;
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
                if (HasValue)
                {
                    // When absent, Value is left as it was before the unpack.
                    Value = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException(
                        "Value");
            }

            // Trailing bytes in the stream are kept as unparsed bytes instead of being dropped.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes(
                (int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A TekAttributeValueStdMpcpMacCtrlFramesRx that is a clone of this instance.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class TekAttributeValueStdMpcpMacCtrlFramesRxDescriptor : StructureDescriptor<TekAttributeValueStdMpcpMacCtrlFramesRx>
    {
        public TekAttributeValueStdMpcpMacCtrlFramesRxDescriptor()
            : base("TekAttributeValueStdMpcpMacCtrlFramesRx", 
            "Tek Attribute Value Std Mpcp MAC Ctrl Frames Rx", 
            "", 
            Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TekAttributeValueStdMpcpMacCtrlFramesRx_ValueFieldDescriptor()
            };
        }
    }

    internal class TekAttributeValueStdMpcpMacCtrlFramesRx_ValueFieldDescriptor 
        : FieldDescriptor<UInt64, TekAttributeValueStdMpcpMacCtrlFramesRx>
    {
        public TekAttributeValueStdMpcpMacCtrlFramesRx_ValueFieldDescriptor() 
            : base("Value", 
                  "Value", 
                  "")
        {
        }

        public override UInt64 GetValue(TekAttributeValueStdMpcpMacCtrlFramesRx parent)
        {
            return parent.Value;
        }

        public override void SetValue(TekAttributeValueStdMpcpMacCtrlFramesRx parent, UInt64 value)
        {
            parent.Value = value;
        }

        /// <summary>
        /// Used by editors to show the counter as absent.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueStdMpcpMacCtrlFramesRx parent)
        {
            return parent.HasValue;
        }
    }
}
