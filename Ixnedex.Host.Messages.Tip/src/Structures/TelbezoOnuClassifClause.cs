using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;



namespace Ixnedex.Host.Messages.Tip.Structures{


	/// <summary>
	/// TELBEZO ONU classification and mapping clause entry
	/// </summary>
	public sealed class TelbezoOnuClassifClause : PackableBase, ICustomType, IEquatable<TelbezoOnuClassifClause>{


		#region Fields


        /// <summary>
        /// The wire layout is Field (1 byte), the Val bytes, then Op (1 byte). Pack, Unpack and
        /// GetByteLength all rely on this order.
        /// </summary>
        private TelbezoOnuClassifField field;
        private BoundedList<byte> val;
        private TelbezoOnuClassifOperator op;


		#endregion


		#region Construction


		/// <summary>
		/// Default constructor
		/// </summary>
		public TelbezoOnuClassifClause(){
			this.field = TelbezoOnuClassifField.Da;
			// Val is bounded to exactly 6 entries, whichever field is chosen.
			this.val = new BoundedList<byte>(6, 6);
			// A default clause uses NeverMatch.
			this.op = TelbezoOnuClassifOperator.NeverMatch;
		}


		/// <summary>
		/// Construct with explicit values
		/// </summary>
		public TelbezoOnuClassifClause(TelbezoOnuClassifField field, IEnumerable<byte> val, TelbezoOnuClassifOperator op) : this(){
			this.Field = field;
			this.Val.AddRange(val);
			this.Op = op;
		}


		#endregion


		#region Properties


		/// <summary>
		/// Frame field to match for this clause
		/// </summary>
		public TelbezoOnuClassifField Field{
			get{
				return this.field;
			}
			set{
				this.field = value;
			}
		}


		/// <summary>
		/// Field value(s)
		/// </summary>
		public BoundedList<byte> Val{
			get{
				return this.val;
			}
			set{
				if(value == null){ throw new ArgumentNullException(); }
				// Only the bounds are compared, so a replacement list must also be bounded to 6
				// and 6.
				if(value.MinimumEntries !=  this.val.MinimumEntries || value.MaximumEntries !=  this.val.MaximumEntries){ throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				this.val = value;
			}
		}


		/// <summary>
		/// Comparison operator to apply to the field values
		/// </summary>
		public TelbezoOnuClassifOperator Op{
			get{
				return this.op;
			}
			set{
				this.op = value;
			}
		}


		#endregion


		#region Equals


		/// <summary>
		/// Check for equal values
		/// </summary>
		public bool Equals(TelbezoOnuClassifClause other){
			if(other == null){ return false; }
			if(!this.Field.Equals(other.Field)){ return false; }
			if(!this.Val.EntriesEqual(other.Val)){ return false; }
			if(!this.Op.Equals(other.Op)){ return false; }
			return true;
		}


		#endregion


		#region Pack and Unpack


		/// <summary>
		/// Pack into binary format for transmission
		/// </summary>
		public override void Pack(BinaryWriter writer){
            // The enums are written as single bytes, so their values must fit in 0 to 255.
            writer.Write((byte)this.Field);
            for(int cntVarLenVal = 0; cntVarLenVal < this.Val.Count; cntVarLenVal++){
                writer.Write(this.Val[cntVarLenVal]);
            }
            writer.Write((byte)this.Op);
		}


		/// <summary>
		/// Creates a copy
		/// </summary>
		public TelbezoOnuClassifClause Clone(){
			TelbezoOnuClassifClause result = new TelbezoOnuClassifClause();
			result.Field = this.Field;
			result.Val = this.Val.Clone();
			result.Op = this.Op;
			return result;
		}


		/// <summary>
		/// Gets the byte length
		/// </summary>
		public int GetByteLength(){
			// For example, with 6 value bytes the length is 1+6+1 = 8.
			int result = 0;
            result += 1;
            result += this.Val.Count;
            result += 1;
			return result;
		}


		/// <summary>
		/// Unpack after reception from binary format
		/// </summary>
		public override void Unpack(BinaryReader reader){
            this.Field = (TelbezoOnuClassifField)reader.ReadByte();
            // The loop runs over the current Val.Count and fills existing entries only. Val must
            // already hold its entries before Unpack, or Op will be read from the wrong offset.
            for(int cntVarLenVal = 0; cntVarLenVal < this.Val.Count; cntVarLenVal++){
                this.Val[cntVarLenVal] = reader.ReadByte();
            }
            this.Op = (TelbezoOnuClassifOperator)reader.ReadByte();
		}


		object System.ICloneable.Clone(){
			return this.Clone();
		}


		#endregion




	}// end of class TelbezoOnuClassifClause
}// end of namespace
