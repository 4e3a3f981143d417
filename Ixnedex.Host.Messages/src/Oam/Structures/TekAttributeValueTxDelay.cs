using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Tx Delay, the number of cycles delay
    /// </summary>
    public class TekAttributeValueTxDelay : TekAttributeValueBase, IEquatable<TekAttributeValueTxDelay>
    {
        /// <summary>
        /// Eight-byte delay, written only when HasDelay is true.
        /// </summary>
        private UInt64 delay;

        /// <summary>
        /// Initializes a new instance of the TekAttributeValueTxDelay class.
        /// </summary>
        public TekAttributeValueTxDelay()
        {
            delay = 0;
            Leaf = TekLeafAttribute.TxDelay;
        }

        /// <summary>
        /// Initializes a new instance of the TekAttributeValueTxDelay class.
        /// </summary>
        /// <param name="delay">Value to initialize Delay.</param>
        public TekAttributeValueTxDelay(UInt64 delay) : this()
        {
            Delay = delay;
        }

        /// <summary>
        /// Gets or sets the Delay field
        /// </summary>
        public UInt64 Delay
        {
            get
            {
                return delay;
            }

            set
            {
                if (value == Delay)
                {
                    return;
                }

                delay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Delay"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current container has a value
        /// </summary>
        public bool HasDelay
        {
            get
            {
                // widthCache comes from the base class; a width of 128 or more means the attribute
                // carries no delay.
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
                if (value != TekLeafAttribute.TxDelay)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from TxDelay");
                }
                base.Leaf = value;
            }
        }

        /// <summary>
        /// Determines whether this instance and another specific TekAttributeValueTxDelay object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The esired comparysin.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public bool Equals(TekAttributeValueTxDelay other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                if (Delay.Equals(other.Delay))
                {
                    // The presence flag is compared too, so an absent attribute and a present one
                    // holding 0 are not equal.
                    if (this.HasDelay == other.HasDelay)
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
            return (other != null) && typeof(TekAttributeValueTxDelay).IsAssignableFrom(other.GetType()) 
                && Equals((TekAttributeValueTxDelay)other);
        }

        /// <summary>
        /// Packs the data for this object into a stream.
        /// </summary>
        /// <param name="writer">The stream to pack the data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            if (this.HasDelay)
            {
                // Written in BinaryWriter little-endian order, eight bytes.
                writer.Write(Delay);
            }
        }

        /// <summary>
        /// Clones this instance to TekAttributeValueTxDelay object.
        /// </summary>
        /// <returns>A TekAttributeValueTxDelay that is a clone of this instance.</returns>
        public TekAttributeValueTxDelay CloneSpecific()
        {
            TekAttributeValueTxDelay rtn = new TekAttributeValueTxDelay();
            // The clone starts with widthCache cleared, so HasDelay is true on the clone even when
            // it was false on the source.
            rtn.Delay = Delay;
            return rtn;
        }

        /// <summary>
        /// Computes the byte length of this object.
        /// </summary>
        /// <returns>Byte length of this object.</returns>
        protected override int GetSpecificByteLength()
        {
            int specificLength = 0;

            if (this.HasDelay)
            {
                // Eight bytes only when a delay is present; otherwise the body is empty.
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
                if (HasDelay)
                {
                    // When there is no delay, Delay keeps its earlier value.
                    Delay = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException(
                        "Delay");
            }

            // Whatever is left in the stream after the delay is kept as unparsed bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes(
                (int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A TekAttributeValueTxDelay that is a clone of this instance.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class TekAttributeValueTxDelayDescriptor : StructureDescriptor<TekAttributeValueTxDelay>
    {
        public TekAttributeValueTxDelayDescriptor()
            : base("TekAttributeValueTxDelay", 
            "Tek Attribute Value Tx Delay", 
            "", 
            Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TekAttributeValueTxDelay_DelayFieldDescriptor()
            };
        }
    }

    internal class TekAttributeValueTxDelay_DelayFieldDescriptor 
        : FieldDescriptor<UInt64, TekAttributeValueTxDelay>
    {
        public TekAttributeValueTxDelay_DelayFieldDescriptor() 
            : base("Delay", 
                  "Delay", 
                  "")
        {
        }

        public override UInt64 GetValue(TekAttributeValueTxDelay parent)
        {
            return parent.Delay;
        }

        public override void SetValue(TekAttributeValueTxDelay parent, UInt64 value)
        {
            parent.Delay = value;
        }

        /// <summary>
        /// Lets editors show the delay as absent when the width marks no value.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueTxDelay parent)
        {
            return parent.HasDelay;
        }
    }
}
