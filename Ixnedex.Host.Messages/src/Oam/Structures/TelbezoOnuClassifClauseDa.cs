using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// TELBEZO ONU Classification 6 bytes
	/// </summary>
    public class TelbezoOnuClassifClauseDa : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseDa>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuClassifClauseDa"/> .
		/// </summary>
		public TelbezoOnuClassifClauseDa()
            : base()
		{
			// The address and operator are set straight into the fields, so no change notice fires
			// while constructing.
			val = new MacAddress();
			op = TelbezoOnuClassifOperator.NeverMatch;
			// The field code is fixed to Da here; the override below refuses any other code.
			base.Field = TelbezoOnuClassifField.Da;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuClassifClauseDa"/> class.
		/// </summary>
		/// <param name="val">The value to match.</param>
		/// <param name="op">The operation to perform if matched.</param>
		public TelbezoOnuClassifClauseDa(MacAddress val, TelbezoOnuClassifOperator op)
            : this()
		{
			Val = val;
			Op = op;
		}

		#region Public Properties

		private MacAddress val;
		/// <summary>
		/// The value to match
		/// </summary>
		public MacAddress Val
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
			// Any other field code throws; the same code is accepted and does nothing.
			set
			{
				if (value != TelbezoOnuClassifField.Da)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Da");
			}
		}

		#endregion

		#region IEquatable<TelbezoOnuClassifClauseDa> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoOnuClassifClauseDa other)
		{
			if (other == null)
				return false;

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
            // Clauses of another type are never equal.
            if (!typeof(TelbezoOnuClassifClauseDa).IsAssignableFrom(other.GetType()))
                return false;

            return Equals((TelbezoOnuClassifClauseDa)other);
        }

        #endregion

		/// <summary>
		/// Writes the packed object to a binary writer
		/// </summary>
		/// <param name="writer">The writer</param>
		public override void Pack(BinaryWriter writer)
		{
		    // Base header, then the 6-byte address, then one operator byte.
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
		public TelbezoOnuClassifClauseDa CloneSpecific()
		{
			// The address is cloned so the copy does not share it with the source.
			TelbezoOnuClassifClauseDa ret = new TelbezoOnuClassifClauseDa();

			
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
			// 7 bytes past the base header: a 6-byte address plus one operator byte.
			int len = 0;

			len += 6; //Val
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
