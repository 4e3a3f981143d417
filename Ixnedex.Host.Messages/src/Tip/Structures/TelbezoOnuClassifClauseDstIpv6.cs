using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Telbezo ONU Classif Clause Dst Ipv6 is an implementation of the TELBEZO ONU Classification
	/// 16 bytes defined in MIRORA_Extended_Message_Set.pdf
	/// </summary>
	[ToStringProperties("Field", "Val", "Op")]
    public class TelbezoOnuClassifClauseDstIpv6 : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseDstIpv6>
    {
        private Ipv6Address val;
        private TelbezoOnuClassifOperator op;

		/// <summary>
		/// Constructs a packable structure with all of the default fields.
		/// </summary>
        public TelbezoOnuClassifClauseDstIpv6() : base()
        {
            // Initialize fields and property fields
            this.val = new Ipv6Address();
            this.op = TelbezoOnuClassifOperator.NeverMatch;

			// Set the descriptor and adjustable properties of base classes
			this.Field = TelbezoOnuClassifField.DstIpv6; // readonly descriptor property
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
		public TelbezoOnuClassifClauseDstIpv6(
			Ipv6Address val,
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
		public Ipv6Address Val {
			get { return this.val; }
			set
            {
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
				// Only DstIpv6 is accepted, and it is stored in the base.
				if (value != TelbezoOnuClassifField.DstIpv6)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from DstIpv6");
				}
				base.Field = value;
			}
		}

		#endregion

		#region Generated Class Members

		/// <summary>Check equality between two TelbezoOnuClassifClauseDstIpv6 structures.</summary>
		public bool Equals(TelbezoOnuClassifClauseDstIpv6 other)
        {
            if (null == other) {
                return false;
            }

			return (base.Equals(other)
				&& this.Val.Equals(other.Val)
				&& this.Op.Equals(other.Op));
		}

		/// <summary>Check equality between this structure and a base class structure.</summary>
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			// Accepts subclasses, then compares through the typed Equals.
			return other != null &&
				typeof(TelbezoOnuClassifClauseDstIpv6).IsAssignableFrom(other.GetType()) &&
				this.Equals((TelbezoOnuClassifClauseDstIpv6)other);
		}

        /// <summary>
        /// Packs the object into the specified binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack the object into</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// Address bytes come after the base fields and before Op, in the order Unpack reads
			// them.
			this.Val.Pack(writer);
			writer.Write((byte)this.Op);
		}

		/// <summary>
		/// Clones the structure of this type specifically. Use this method
		/// when you want the return type to be TelbezoOnuClassifClauseDstIpv6 instead
		/// of TelbezoOnuClassifClauseBase like in Clone or ICloneable.Clone
		/// </summary>
		/// <returns>A new instance of TelbezoOnuClassifClauseDstIpv6 that is a clone of this structure</returns>
		public TelbezoOnuClassifClauseDstIpv6 CloneSpecific()
		{
			TelbezoOnuClassifClauseDstIpv6 clone = new TelbezoOnuClassifClauseDstIpv6();

			// Val is cloned so the copy owns its own address.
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

			// Sixteen bytes for the IPv6 address in Val.
			retVal += 16;
			// Totals 17 bytes: 16 address, 1 Op.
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
				// Val is unpacked into the existing instance, so no property change is raised for
				// it.
				this.Val.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Val");
			}
			try
			{
				// The byte is cast unchecked, so out-of-range operator values are kept.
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
