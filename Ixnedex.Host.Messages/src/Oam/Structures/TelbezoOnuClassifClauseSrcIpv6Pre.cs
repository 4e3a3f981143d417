using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// TELBEZO ONU Classification 16 bytes
	/// </summary>
    public class TelbezoOnuClassifClauseSrcIpv6Pre : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSrcIpv6Pre>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuClassifClauseSrcIpv6Pre"/> .
		/// </summary>
		public TelbezoOnuClassifClauseSrcIpv6Pre()
            : base()
		{
			// The address and operator are set straight into the fields, so no change notice fires
			// while constructing.
			val = new Ipv6Address();
			op = TelbezoOnuClassifOperator.NeverMatch;
			// The field code is fixed to SrcIpv6Pre here; the override below refuses any other
			// code.
			base.Field = TelbezoOnuClassifField.SrcIpv6Pre;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuClassifClauseSrcIpv6Pre"/> class.
		/// </summary>
		/// <param name="val">The value to match (the prefix length must be packed into the LSB).</param>
		/// <param name="op">The operation to perform if matched.</param>
		public TelbezoOnuClassifClauseSrcIpv6Pre(Ipv6Address val, TelbezoOnuClassifOperator op)
            : this()
		{
			// A null address throws from the Val setter.
			Val = val;
			Op = op;
		}

		#region Public Properties

		private Ipv6Address val;
		/// <summary>
		/// The value to match (the prefix length must be packed into the LSB)
		/// </summary>
		public Ipv6Address Val
		{
			get { return val; }
			set
			{
				// Returning early for an unchanged value comes before the null check, so setting
				// null while Val is still null would return without throwing.
				if (value == Val)
					return;

				// Null is refused so that Pack, Clone and Equals can use Val without checking.
				if (value == null)
					throw new ArgumentNullException();

				val = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
		}

		private TelbezoOnuClassifOperator op;
		/// <summary>
		/// The operation to perform if matched
		/// </summary>
		public TelbezoOnuClassifOperator Op
		{
			get { return op; }
			set
			{
				if (value == Op)
					return;

				op = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}

		/// <summary>
		/// Gets/Sets the field for this clause.
		/// </summary>
		public override TelbezoOnuClassifField Field
		{
			get
			{
				return base.Field;
			}
			// Any other field code throws; the same code is accepted and does nothing, since it is
			// already stored.
			set
			{
				if (value != TelbezoOnuClassifField.SrcIpv6Pre)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from SrcIpv6Pre");
			}
		}

		#endregion

		#region IEquatable<TelbezoOnuClassifClauseSrcIpv6Pre> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoOnuClassifClauseSrcIpv6Pre other)
		{
			if (other == null)
				return false;

			// Base fields are compared first, then address and operator.
			return base.Equals(other) &&
				Val.Equals(other.Val) &&
				Op.Equals(other.Op);

		}

		#endregion

        #region IEquatable<TelbezoOnuClassifClauseBase> implementation

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            if (other == null)
                return false;
            // Clauses of another type are never equal, even with the same bytes.
            if (!typeof(TelbezoOnuClassifClauseSrcIpv6Pre).IsAssignableFrom(other.GetType()))
                return false;

            return Equals((TelbezoOnuClassifClauseSrcIpv6Pre)other);
        }

        #endregion

		/// <summary>
		/// Writes the packed object to a binary writer
		/// </summary>
		/// <param name="writer">The writer</param>
		public override void Pack(BinaryWriter writer)
		{
		    // Base header first, then the 16-byte address, then one operator byte.
		    base.Pack(writer);
			Val.Pack(writer);
			writer.Write((byte)Op);
		}

		#region ICloneable Members

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public TelbezoOnuClassifClauseSrcIpv6Pre CloneSpecific()
		{
			// The fresh instance already carries the SrcIpv6Pre field code; the address is cloned
			// so the copy does not share it.
			TelbezoOnuClassifClauseSrcIpv6Pre ret = new TelbezoOnuClassifClauseSrcIpv6Pre();

			
			ret.Val = Val.Clone();
			ret.Op = Op;
			return ret;
		}

		#endregion
        
		/// <summary>
		/// Gets the byte length of the item
		/// </summary>
		/// <returns>The byte length of item</returns>
		protected override int GetSpecificByteLength()
		{
			// 17 bytes past the base header: a 16-byte address plus one operator byte.
			int len = 0;

			len += 16; //Val
			len += 1; //Op

			return len;
		}

		/// <summary>
		/// Reads the fields that were classified in this clause
		/// </summary>
		/// <param name="reader">The reader</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Unpack fills the existing address in place; failures name the field that failed.
			try { Val.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Val"); }
			// Any byte casts to the enum, even one with no named value.
			try { Op = (TelbezoOnuClassifOperator)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Op"); }
		}

		#region ICloneable Members
		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion
	}
}
