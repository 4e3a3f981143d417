/*
 * A classification clause fixed to field IpVer that adds 15 reserved bytes, a match value and an
 * operator to TelbezoOnuClassifClauseBase. Pack writes the base part, then the reserved bytes, the
 * value and the operator as one byte each, so the part specific to this class is 15 + 1 + 1 = 17
 * bytes. UnpackClassifiedFields reads the same three parts in the same order. The Field override
 * keeps the clause type pinned to IpVer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class  TelbezoOnuClassifClauseIpVer : TelbezoOnuClassifClauseBase, IEquatable <TelbezoOnuClassifClauseIpVer>
    {

        #region Reserved

        private BoundedList<byte> reserved;

        #endregion
        #region Val

        private byte val;

        #endregion
        #region Op

        private TelbezoOnuClassifOperator op;

        #endregion

	    public TelbezoOnuClassifClauseIpVer() : base()
	    {
			// The 15/15 bounds match the 15 bytes counted by GetSpecificByteLength; Pack and
			// Unpack loop over Reserved.Count, so the list must hold 15 entries for the length to
			// stay correct.
			this.reserved = new BoundedList<byte> (15, 15);
			this.val = 0;
			// A new clause starts with the NeverMatch operator.
			this.op = TelbezoOnuClassifOperator.NeverMatch;
			// Set through base.Field because the Field override only validates and never stores.
			base.Field = TelbezoOnuClassifField.IpVer;
		}

		public TelbezoOnuClassifClauseIpVer(byte val, TelbezoOnuClassifOperator op) : this()
		{
			this.Val = val;
			this.Op = op;
		}

        public BoundedList<byte> Reserved
        {
            get 
            { 
                return this.reserved;
            }
            // A replacement list must be non-null and have the same minimum and maximum entry
            // counts as the current one, so the 15/15 bounds survive any assignment.
            set 
            {
                if (value == this.Reserved )
                {
                    return;
                }
                else if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                else if ( value.MinimumEntries != this.reserved.MinimumEntries || value.MaximumEntries != this.reserved.MaximumEntries )
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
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
                if (value == this.Val )
                {
                    return;
                }

                this.val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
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
                if (value == this.Op )
                {
                    return;
                }

                this.op = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Op"));
            }
        }
        
        /// <summary>
        /// The getter passes through to the base; the setter accepts only IpVer and stores nothing;
        /// any other value throws MessageFrameworkOperationException.
        /// </summary>
        public override TelbezoOnuClassifField Field
        {
            get
            {
                return base.Field;
            }
            set
            {
                if (value != TelbezoOnuClassifField.IpVer )
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IpVer");
                }
            }
        }
        #region Equals
        public bool Equals(TelbezoOnuClassifClauseIpVer other)
        {
            if (other == null)
            {
                return false;
            }

            // Reserved is compared entry by entry with EntriesEqual, so two clauses that differ
            // only in reserved bytes are not equal.
            bool result = base.Equals(other) && this.Reserved.EntriesEqual(other.Reserved)  && this.Val.Equals(other.Val)   && this.Op.Equals(other.Op )   ;
            return result;
        }

        public override bool Equals(TelbezoOnuClassifClauseBase other)
        {
            // Returns false for clauses whose runtime type is not this class or derived from it,
            // such as clauses for other fields.
            return other != null && typeof(TelbezoOnuClassifClauseIpVer).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoOnuClassifClauseIpVer)other);
        }
        #endregion

        #region Output pack

        /// <summary>
        /// Order is base part, each reserved byte, the value, then the operator narrowed to a
        /// single byte; Unpack reads in this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for (int i = 0; i < this.Reserved.Count; i++ )
            {
                writer.Write(this.reserved[i]);
            }
            writer.Write(this.val);
            writer.Write((byte)this.op);
        }

        /// <summary>
        /// Copies a clone of the reserved list plus Val and Op; the Field value comes from the
        /// constructor.
        /// </summary>
        public TelbezoOnuClassifClauseIpVer CloneSpecific()
        {
            TelbezoOnuClassifClauseIpVer clone = new TelbezoOnuClassifClauseIpVer ();
            clone.Reserved = this.Reserved.Clone();
            clone.Val = this.Val;
            clone.Op = this.Op;
            return clone;
        }

		/// <summary>
		/// 15 reserved bytes + 1 for Val + 1 for Op = 17 bytes.
		/// </summary>
		protected override int GetSpecificByteLength()
        {
            int count = 0;
            count += 15;
            count++; //val
            count++; //op
            return count;
        }

        #endregion

        #region ICustomType Implementations

        /// <summary>
        /// Reserved bytes are written into the existing list by index, so no Reserved notification
        /// is raised; if the stream runs out partway, the earlier entries keep their new values and
        /// the exception names "Reserved".
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                for (int i = 0; i < this.Reserved.Count; i++)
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
                // The byte is cast straight to the enum, so any byte value is accepted, even one
                // that has no named operator.
                this.Op = (TelbezoOnuClassifOperator)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Op");
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

    }
}
