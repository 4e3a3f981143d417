using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Telbezo ONU Classif Clause Sa is an implementation of the TELBEZO ONU Classification
	/// 6 bytes defined in MIRORA_Extended_Message_Set.pdf
	/// </summary>
	[ToStringProperties("Field", "Val", "Op")]
    public class TelbezoOnuClassifClauseSa : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSa>
    {
        private MacAddress val;
        private TelbezoOnuClassifOperator op;

		/// <summary>
		/// Constructs a packable structure with all of the default fields.
		/// </summary>
        public TelbezoOnuClassifClauseSa() : base()
        {
            // Initialize fields and property fields
            this.val = new MacAddress();
            this.op = TelbezoOnuClassifOperator.NeverMatch;

			// Set the descriptor and adjustable properties of base classes
			this.Field = TelbezoOnuClassifField.Sa; // readonly descriptor property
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
		public TelbezoOnuClassifClauseSa(
			MacAddress val,
			TelbezoOnuClassifOperator op) : this()
        {
            // Set fields and property fields
            this.Val = val;
            this.Op = op;
        }

		#region Property Fields

		/// <summary>
		/// Property backing field for Val.
		/// </summary>
		public MacAddress Val {
			get { return this.val; }
			set
            {
                // Assigning the same reference is a no-op and raises no change event.
                if (value == this.Val) return;

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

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
				// Only the fixed Sa value is accepted; assigning Sa stores it and
				// anything else throws.
				if (value != TelbezoOnuClassifField.Sa)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Sa");
				}
				base.Field = value;
			}
		}

		#endregion

		#region Generated Class Members

		/// <summary>Check equality between two TelbezoOnuClassifClauseSa structures.</summary>
		public bool Equals(TelbezoOnuClassifClauseSa other)
        {
            if (null == other) {
                return false;
            }

			// Val is compared by Equals, so two clauses with distinct but equal addresses compare
			// equal.
			return base.Equals(other) && this.Val.Equals(other.Val) && this.Op.Equals(other.Op);
		}

		/// <summary>Check equality between this structure and a base class structure.</summary>
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			// Subclasses of this type are accepted, then compared by the typed Equals.
			return other != null &&
				typeof(TelbezoOnuClassifClauseSa).IsAssignableFrom(other.GetType()) &&
				this.Equals((TelbezoOnuClassifClauseSa)other);
		}

        /// <summary>
        /// Packs the object into the specified binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack the object into</param>
		public override void Pack(BinaryWriter writer)
		{
			// Base fields go first so the clause-specific bytes follow them in the order
			// UnpackClassifiedFields reads them back.
			base.Pack(writer);

			this.Val.Pack(writer);
			// Op is written as one byte, so only enum values that fit in a byte travel on the
			// wire.
			writer.Write((byte)this.Op);
		}

		/// <summary>
		/// Clones the structure of this type specifically. Use this method
		/// when you want the return type to be TelbezoOnuClassifClauseSa instead
		/// of TelbezoOnuClassifClauseBase like in Clone or ICloneable.Clone
		/// </summary>
		/// <returns>A new instance of TelbezoOnuClassifClauseSa that is a clone of this structure</returns>
		public TelbezoOnuClassifClauseSa CloneSpecific()
		{
			TelbezoOnuClassifClauseSa clone = new TelbezoOnuClassifClauseSa();

			// Val is cloned so the copy does not share the mutable address with this clause.
			clone.Val = this.Val.Clone();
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

			// Six bytes for the MAC address in Val; must stay in step with what Val.Pack writes.
			retVal += 6;
			// One byte for Op, matching the single byte written in Pack.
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
				// Val is unpacked into the existing instance rather than replaced, so no property
				// change is raised for it.
				this.Val.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Val");
			}
			try
			{
				// Any byte is cast without a range check, so values outside the enum's named
				// members are kept as they are.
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
