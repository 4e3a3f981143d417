namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Classifier clause that matches a source IPv6 prefix. Its own part packs to 17 bytes: 16 for
    /// Val, then 1 for Op.
    /// </summary>
    public class TelbezoOnuClassifClauseSrcIpv6Pre : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSrcIpv6Pre>
    {
        #region Fields

        /// <summary>
        /// The value to match (the prefix length must be packed into the LSB)
        /// </summary>
        private Ipv6Address val;

        /// <summary>
        /// The operation to perform if matched
        /// </summary>
        private TelbezoOnuClassifOperator op;
        #endregion  

        #region Constructors

        /// <summary>
        /// Initialize a new instance of TelbezoOnuClassifClauseSrcIpv6Pre.
        /// </summary>
        public TelbezoOnuClassifClauseSrcIpv6Pre()
        {
            // Val is never null, because the setter rejects null and the constructor starts it
            // with an empty address.
            val = new Ipv6Address();

            // A new clause starts out with NeverMatch, so an unset clause does not match anything.
            op = TelbezoOnuClassifOperator.NeverMatch;
            // The base field is written directly here, because the overridden Field setter below
            // takes no other value and stores nothing.
            base.Field = TelbezoOnuClassifField.SrcIpv6Pre;
        }

		/// <summary>
        /// Initialize a new instance of TelbezoOnuClassifClauseSrcIpv6Pre.
        /// </summary>
        /// <param name="val">See <see cref="Val" /></param>
        /// <param name="op">See <see cref="Op" /></param>
		public TelbezoOnuClassifClauseSrcIpv6Pre(Ipv6Address val, TelbezoOnuClassifOperator op)
            : this()
        {
            // This goes through the property setters, so a null address throws
            // ArgumentNullException here as well.
            this.Val = val;
            this.Op = op;
        }
        #endregion  

        #region Properties

        /// <summary>
        /// The value to match (the prefix length must be packed into the LSB)
        /// </summary>
        public Ipv6Address Val
        {
            get
            {
                return val;
            }
            set
            {
                // Setting the same reference again does nothing and raises no change event. The
                // order also means a null value is only rejected when the current value is not
                // null.
                if (value == this.Val)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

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
        /// The field kind is fixed for this type. Setting SrcIpv6Pre again is accepted without
        /// effect, and any other value throws.
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get
            {
                return base.Field;
            }
            set
            {
                if (value != TelbezoOnuClassifField.SrcIpv6Pre)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SrcIpv6Pre");
            }
        }
        #endregion  

        #region IEquatable<TelbezoOnuClassifClauseSrcIpv6Pre> Implementation

        /// <summary>
        /// Performs the <see cref="TelbezoOnuClassifClauseSrcIpv6Pre">TelbezoOnuClassifClauseSrcIpv6Pre</see> equality comparison.
        /// </summary>
        /// <param name="other">The TelbezoOnuClassifClauseSrcIpv6Pre value to compare to</param>
        /// <returns>True if the other structure is equal to this one</returns>
        public bool Equals(TelbezoOnuClassifClauseSrcIpv6Pre other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // Besides Val and Op, the base fields are compared too, so two clauses with the same
            // prefix but different base state are not equal.
            return base.Equals(other) &&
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
            // This accepts derived types as well, then compares them only on the fields declared
            // in this class.
            return (other != null) && 
                (typeof(TelbezoOnuClassifClauseSrcIpv6Pre).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseSrcIpv6Pre)other));
        }
        #endregion

        #region IBytePackable Implementation

        /// <summary>
        /// Packs the current values of the object into its byte form.
        /// </summary>
        /// <param name="writer">An IO.BinaryWriter object containing the output stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The base bytes come first, then Val, then Op. Unpack reads them back in this same
            // order.
            base.Pack(writer);
            Val.Pack(writer);
            writer.Write((byte)Op);
        }
        #endregion


        #region ICloneable Implementation

        /// <summary>
        /// A method to create a deep copy of this message.  The copied message contains no one-time data but is completely independent of the original.
        /// </summary>
        /// <returns>A deep copy of this TelbezoOnuClassifClauseSrcIpv6Pre.</returns>
        public TelbezoOnuClassifClauseSrcIpv6Pre CloneSpecific()
        {
            // The new instance gets a cloned address, so a change to the copy's Val does not reach
            // the original.
            TelbezoOnuClassifClauseSrcIpv6Pre retValue = new TelbezoOnuClassifClauseSrcIpv6Pre();

            retValue.Val = Val.Clone();
            retValue.Op = Op;
            return retValue;
        }
        #endregion

        #region Array Helpers

        /// <summary>
        /// A method to return the number of bytes that the current object occupies when packed.
        /// </summary>
        /// <returns>The number of bytes required to pack this TelbezoOnuClassifClauseSrcIpv6Pre</returns>
        protected override int GetSpecificByteLength()
        {
            int retValue = 0;
            // Size of Val.
			retValue += 16;
			retValue += 1; // Size of Op
            return retValue;
        }
        #endregion

        #region Unpack Helpers

        /// <summary>
        /// Each failure is rethrown under its field name, so the error shows which field broke off,
        /// for example on a stream that is too short.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                Val.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
            try
            {
                // The cast does not check the value, so an operator byte that is not defined is
                // kept as it is.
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
