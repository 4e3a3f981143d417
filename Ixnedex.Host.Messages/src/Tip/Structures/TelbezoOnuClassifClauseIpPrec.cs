using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Telbezo ONU Classif Clause Ip Prec is an implementation of the TELBEZO ONU Classification
	/// 6 bytes defined in MIRORA_Extended_Message_Set.pdf
	/// </summary>
	[ToStringProperties("Field", "Val", "Op")]
    public class TelbezoOnuClassifClauseIpPrec : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseIpPrec>
    {
        private BoundedList<byte> reserved;
        private byte val;
        private TelbezoOnuClassifOperator op;

		/// <summary>
		/// Constructs a packable structure with all of the default fields.
		/// </summary>
        public TelbezoOnuClassifClauseIpPrec() : base()
        {
            // Initialize fields and property fields
            this.reserved = new BoundedList<byte>(5, 5);
            this.val = 00;
            this.op = TelbezoOnuClassifOperator.NeverMatch;

			// Set the descriptor and adjustable properties of base classes
			this.Field = TelbezoOnuClassifField.IpPrec; // readonly descriptor property
		}

		/// <summary>
		/// Constructs a packable structure with the specified values.
		/// </summary>
		/// <param name="val">
		/// Value:
		/// The value to match
		/// </param>
		/// <param name="op">
		/// Operation:
		/// The operation to perform if matched
		/// </param>
		public TelbezoOnuClassifClauseIpPrec(
			byte val,
			TelbezoOnuClassifOperator op) : this()
        {
            // Set fields and property fields
            this.Val = val;
            this.Op = op;
        }

		#region Property Fields

		/// <summary>
		/// Property backing field for Reserved.
		/// </summary>
		public BoundedList<byte> Reserved {
			get { return this.reserved; }
			set
            {
                if (value == this.Reserved) return;

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement must keep the 5-and-5 bounds so Pack and the byte length stay at 5
                // reserved bytes.
                if (value.MinimumEntries != this.reserved.MinimumEntries ||
                    value.MaximumEntries != this.reserved.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

				this.reserved = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
		}

		/// <summary>
		/// Property backing field for Val.
		/// </summary>
		public byte Val {
			get { return this.val; }
			set
            {
                if (value == this.Val) return;

				this.val = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
		}

		/// <summary>
		/// Property backing field for Op.
		/// </summary>
		public TelbezoOnuClassifOperator Op {
			get { return this.op; }
			set
            {
                if (value == this.Op) return;

				this.op = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
		}

		#endregion

		#region Property Fields From Base Classes

		/// <summary>
		/// This property has been overriden to Read-Only from
		/// the base class TelbezoOnuClassifClauseBase because
		/// it cannot be changed. The set {...} has be replaced for this class.
		/// </summary>
		public override TelbezoOnuClassifField Field {
			get { return base.Field; }
			set
			{
				if (value != TelbezoOnuClassifField.IpPrec)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IpPrec");
				}
				base.Field = value;
			}
		}

		#endregion

		#region Generated Class Members

		/// <summary>Check equality between two TelbezoOnuClassifClauseIpPrec structures.</summary>
		public bool Equals(TelbezoOnuClassifClauseIpPrec other)
        {
            if (null == other) {
                return false;
            }

			// Reserved bytes count towards equality, so clauses differing only there are unequal.
			return (base.Equals(other)
				&& this.Reserved.EntriesEqual(other.Reserved)
				&& this.Val.Equals(other.Val)
				&& this.Op.Equals(other.Op));
		}

		/// <summary>Check equality between this structure and a base class structure.</summary>
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			return other != null &&
				typeof(TelbezoOnuClassifClauseIpPrec).IsAssignableFrom(other.GetType()) &&
				this.Equals((TelbezoOnuClassifClauseIpPrec)other);
		}

        /// <summary>
        /// Packs the object into the specified binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack the object into</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// Reserved is written before Val and Op; Unpack reads the same order.
			for (int i = 0; i < this.Reserved.Count; ++i)
			{
				writer.Write((byte)this.Reserved[i]);
			}
			writer.Write((byte)this.Val);
			writer.Write((byte)this.Op);
		}

		/// <summary>
		/// Clones the structure of this type specifically. Use this method
		/// when you want the return type to be TelbezoOnuClassifClauseIpPrec instead
		/// of TelbezoOnuClassifClauseBase like in Clone or ICloneable.Clone
		/// </summary>
		/// <returns>A new instance of TelbezoOnuClassifClauseIpPrec that is a clone of this structure</returns>
		public TelbezoOnuClassifClauseIpPrec CloneSpecific()
		{
			TelbezoOnuClassifClauseIpPrec clone = new TelbezoOnuClassifClauseIpPrec();

			// The list is cloned so the copy does not share entries; its bounds still match, so
			// the setter accepts it.
			clone.Reserved = this.Reserved.Clone();
			clone.Val = this.Val;
			clone.Op = this.Op;

			return clone;
		}
        /// <summary>
        /// Returns the number of bytes this structure consists of.
        /// Excludes the length of the overall message.
        /// </summary>
        /// <returns>Number of bytes in the structure</returns>
		protected override int GetSpecificByteLength()
		{
			int retVal = 0;

			// Five reserved bytes, matching the fixed bounds of 5 entries given to Reserved.
			retVal += 5;
			retVal += 1;
			// Totals 7 bytes: 5 reserved, 1 Val, 1 Op.
			retVal += 1;

			return retVal;
		}

		/// <summary>
		/// Unpacks the data from the reader into this object.
		/// </summary>
		/// <param name="reader">Binary reader to unpack the object from</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Fills the existing 5 entries in place; the count never changes while unpacking.
				for (int i = 0; i < this.Reserved.Count; ++i)
				{
					this.Reserved[i] = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}
			try
			{
				this.Val = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Val");
			}
			try
			{
				this.Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Op");
			}
		}


		/// <summary>Clones the structure, with return type object.</summary>
		public override object Clone()
		{
			return CloneSpecific();
		}


		#endregion

    }
}
