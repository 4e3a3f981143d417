namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;

    #endregion

    /// <summary>
    /// Wire body after the code byte: five reserved bytes, a one-byte value, then a one-byte
    /// operator.
    /// </summary>
    public class TelbezoOnuClassifClauseVlanPri : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseVlanPri>
    {
        private Ixnedex.Host.MessageFramework.BoundedList<byte> reserved;
        private byte val;
        private TelbezoOnuClassifOperator op;

        /// <summary>Initializes a new instance of the <see cref="TelbezoOnuClassifClauseVlanPri" /> class.</summary>
        public TelbezoOnuClassifClauseVlanPri()
        {
            // The reserved list is fixed at exactly 5 entries. The Reserved setter rejects any
            // list whose bounds differ, so the packed length stays at 5.
            this.reserved = new Ixnedex.Host.MessageFramework.BoundedList<byte>(5, 5);
            this.val = 0;
            // A new clause defaults to NeverMatch until an operator is set.
            this.op = TelbezoOnuClassifOperator.NeverMatch;
            // This writes through the base property because this class's own Field setter only
            // validates and never stores.
            base.Field = TelbezoOnuClassifField.VlanPri;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuClassifClauseVlanPri"/> class with specific parameters.
        /// </summary>
        /// <param name="val">The val.</param>
        /// <param name="op">The op.</param>
        public TelbezoOnuClassifClauseVlanPri(byte val, TelbezoOnuClassifOperator op)
            : this()
        {
            // The values are assigned through the properties so that change notifications are
            // raised.
            this.Val = val;
            this.Op = op;
        }

        public Ixnedex.Host.MessageFramework.BoundedList<byte> Reserved
        {
            get
            {
                return this.reserved;
            }

            set
            {
                if (value == this.Reserved)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must keep the 5..5 bounds, or Pack and GetSpecificByteLength
                // would disagree.
                if (value.MinimumEntries != this.reserved.MinimumEntries || value.MaximumEntries != this.reserved.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.reserved = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        public byte Val
        {
            get
            {
                return this.val;
            }

            set
            {
                if (value == this.Val)
                {
                    return;
                }

                this.val = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        public TelbezoOnuClassifOperator Op
        {
            get
            {
                return this.op;
            }

            set
            {
                if (value == this.Op)
                {
                    return;
                }

                this.op = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }

        /// <summary>
        /// The setter only rejects other codes. Setting VlanPri is accepted but changes nothing,
        /// because the value is already fixed by the constructor.
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get
            {
                return base.Field;
            }

            set
            {
                if (value != TelbezoOnuClassifField.VlanPri)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from VlanPri");
                }
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoOnuClassifClauseVlanPri"  /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoOnuClassifClauseVlanPri" /> to compare with this instance.</param>
        /// <returns>
        /// 	<see langword="true" /> if the specified object is equal to this instance;
        /// otherwise, <see langword="false" />.
        /// </returns>
        public bool Equals(TelbezoOnuClassifClauseVlanPri other)
        {
            if (other == null)
            {
                return false;
            }

            // Reserved is compared entry by entry rather than by reference.
            if (base.Equals(other) && this.Reserved.EntriesEqual(other.Reserved) && this.Val.Equals(other.Val) && this.Op.Equals(other.Op))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoOnuClassifClauseBase"  /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoOnuClassifClauseBase" /> to compare with this instance.</param>
        /// <returns>
        /// 	<see langword="true" /> if the specified object is equal to this instance;
        /// otherwise, <see langword="false" />.
        /// </returns>
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // The type test runs before the cast, so a clause of another type returns false
            // instead of throwing.
            return (typeof(TelbezoOnuClassifClauseVlanPri).IsAssignableFrom(other.GetType())) && this.Equals((TelbezoOnuClassifClauseVlanPri)other);
        }

        /// <summary>Packs the message into the specified writer.</summary>
        /// <param name="writer">The writer to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // This writes Count entries, which the 5..5 bounds hold at 5.
            for (int i = 0; i < this.Reserved.Count; i++)
            {
                writer.Write(this.Reserved[i]);
            }

            // The write order (reserved, value, operator) must match UnpackClassifiedFields.
            writer.Write(this.Val);
            writer.Write((byte)this.Op);
        }

        /// <summary>Returns a new fully initialized instance of TelbezoOnuClassifClauseVlanPri class.</summary>
        /// <returns>A new instance of the message.</returns>
        public TelbezoOnuClassifClauseVlanPri CloneSpecific()
        {
            TelbezoOnuClassifClauseVlanPri toReturn = new TelbezoOnuClassifClauseVlanPri();
            // The list is cloned so that the copy and the source never share reserved bytes.
            toReturn.Reserved = this.Reserved.Clone();
            toReturn.Val = this.Val;
            toReturn.Op = this.Op;
            return toReturn;
        }

        /// <summary>Gets the byte length of specific parts of the message.</summary>
        /// <returns>The length of the specific part of the message.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // This must stay equal to the reserved list bounds set in the constructor.
            length += 5; // Reserved
            length += 1; // Val
            length += 1; // Op
            return length;
        }

        /// <summary>Unpacks all the classified fields.</summary>
        /// <param name="reader">The reader to unpack from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The existing fixed-size list is filled in place, so its bounds are kept.
                for (int i = 0; i < this.Reserved.Count; i++)
                {
                    this.Reserved[i] = reader.ReadByte();
                }
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            try
            {
                this.Val = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Val");
            }

            try
            {
                // The cast does not validate the byte. An undefined operator value is stored as it
                // is.
                this.Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }

        /// <summary>Clones this instance.</summary>
        /// <returns>A duplicate of this instance.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
