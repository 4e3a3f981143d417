namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Classifier clause that matches the IP type. Its own part packs to 7 bytes: 5 reserved bytes,
    /// then Val, then Op.
    /// </summary>
    public class TelbezoOnuClassifClauseIpType : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpType>
    {
        #region Fields

        /// <summary>
        /// Reserved bytes (set to 0)
        /// </summary>
        private BoundedList<byte> reserved;

        /// <summary>
        /// The value to match
        /// </summary>
        private byte val;

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        private TelbezoOnuClassifOperator op;
        #endregion  

        #region Constructors

        /// <summary>
        /// Initialize a new instance of TelbezoOnuClassifClauseIpType.
        /// </summary>
        public TelbezoOnuClassifClauseIpType()
        {
            // The list bounds are fixed at exactly 5 entries. The Reserved setter holds every
            // later list to these same bounds.
            reserved = new BoundedList<byte>(5, 5);

            val = 0;
            op = TelbezoOnuClassifOperator.NeverMatch;
            // Set directly because the overridden Field setter stores nothing.
            base.Field = TelbezoOnuClassifField.IpType;
        }

		/// <summary>
        /// Initialize a new instance of TelbezoOnuClassifClauseIpType.
        /// </summary>
        /// <param name="val">See <see cref="Val" /></param>
        /// <param name="op">See <see cref="Op" /></param>
		public TelbezoOnuClassifClauseIpType(byte val, TelbezoOnuClassifOperator op)
            : this()
        {
            // Goes through the setters, so change events fire only when a value differs from its
            // default.
            this.Val = val;
            this.Op = op;
        }
        #endregion  

        #region Properties

        /// <summary>
        /// Reserved bytes (set to 0)
        /// </summary>
        public BoundedList<byte> Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                if (value == this.Reserved)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
				// The bounds must match so the packed length stays 5 bytes, which
				// GetSpecificByteLength assumes.
				if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// The value to match
        /// </summary>
        public byte Val
        {
            get
            {
                return val;
            }
            set
            {
                if (value == this.Val)
                    return;

                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        public TelbezoOnuClassifOperator Op
        {
            get
            {
                return op;
            }
            set
            {
                if (value == this.Op)
                    return;

                op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }


        /// <summary>
        /// The field kind is fixed as IpType. Any other value throws.
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get
            {
                return base.Field;
            }
            set
            {
                if (value != TelbezoOnuClassifField.IpType)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IpType");
            }
        }
        #endregion  

        #region IEquatable<TelbezoOnuClassifClauseIpType> Implementation

        /// <summary>
        /// Performs the <see cref="TelbezoOnuClassifClauseIpType">TelbezoOnuClassifClauseIpType</see> equality comparison.
        /// </summary>
        /// <param name="other">The TelbezoOnuClassifClauseIpType value to compare to</param>
        /// <returns>True if the other structure is equal to this one</returns>
        public bool Equals(TelbezoOnuClassifClauseIpType other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // Reserved is compared by its entries, not by reference, so a cloned list still counts
            // as equal.
            return base.Equals(other) &&
                Reserved.EntriesEqual(other.Reserved) && 
                Val.Equals(other.Val) && 
                Op.Equals(other.Op);
        }
        #endregion

        #region IEquatable<TelbezoOnuClassifClauseBase> Implementation

        /// <summary>
        /// Indicates whether the current object equals another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // Derived types are accepted, and only the fields declared here are compared.
            return (other != null) && 
                (typeof(TelbezoOnuClassifClauseIpType).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseIpType)other));
        }
        #endregion

        #region IBytePackable Implementation

        /// <summary>
        /// Packs the current values of the object into its byte form.
        /// </summary>
        /// <param name="writer">An IO.BinaryWriter object containing the output stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // Order: base bytes, 5 reserved bytes, Val, Op. Unpack must read in exactly this
            // order.
            base.Pack(writer);
            // Whatever bytes Reserved holds are written out as they are. The loop does not force
            // them to zero.
            for (int arrayIdx = 0; arrayIdx < Reserved.Count; arrayIdx++)
				writer.Write(Reserved[arrayIdx]);
            writer.Write(Val);
            writer.Write((byte)Op);
        }
        #endregion


        #region ICloneable Implementation

        /// <summary>
        /// A method to create a deep copy of this message.  The copied message contains no one-time data but is completely independent of the original.
        /// </summary>
        /// <returns>A deep copy of this TelbezoOnuClassifClauseIpType.</returns>
        public TelbezoOnuClassifClauseIpType CloneSpecific()
        {
            TelbezoOnuClassifClauseIpType retValue = new TelbezoOnuClassifClauseIpType();

            // The reserved list is cloned, so the copy does not share the original's list. The
            // bounds stay 5 and 5, so the setter accepts it.
            retValue.Reserved = Reserved.Clone();
            retValue.Val = Val;
            retValue.Op = Op;
            return retValue;
        }
        #endregion

        #region Array Helpers

        /// <summary>
        /// A method to return the number of bytes that the current object occupies when packed.
        /// </summary>
        /// <returns>The number of bytes required to pack this TelbezoOnuClassifClauseIpType</returns>
        protected override int GetSpecificByteLength()
        {
            // Sum of this clause's own part: 5 + 1 + 1 = 7 bytes.
            int retValue = 0;
			retValue += 5; // Size of Reserved.
			retValue += 1; // Size of Val
			retValue += 1; // Size of Op
            return retValue;
        }
        #endregion

        #region Unpack Helpers

        /// <summary>
        /// The reads run in the same order as Pack. A short stream fails with the name of the first
        /// field it could not read.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The count is fixed at 5, so exactly 5 bytes are read. Entries are overwritten in
                // place.
                for (int arrayIdx = 0; arrayIdx < Reserved.Count; arrayIdx++)
                    Reserved[arrayIdx] = (byte)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
            try
            {
                Val = (byte)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
            try
            {
                Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }
        #endregion
        #region ICloneable members

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
}
