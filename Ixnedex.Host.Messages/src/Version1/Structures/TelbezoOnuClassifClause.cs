/*
 * Fixed 8-byte clause of an ONU classification rule: a field selector byte, a six-byte value, then
 * an operator byte, in that order. The defaults are Da, a Val list bounded to 6 entries, and
 * NeverMatch. Both enums travel as single bytes, and Val is filled in place on unpack. Every
 * setter raises PropertyChanged only when the value changes, and Clone and Equals cover all three
 * members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	public class TelbezoOnuClassifClause
	    : PackableNotifyBase
	    , ICustomType
	    , IBytePackable
	    , IPackable
	    , IHasByteLength
	    , ICloneable
	    , IEquatable<TelbezoOnuClassifClause>
	{
		#region Fields

		private TelbezoOnuClassifField field;

		/// <summary>
		/// Bounded to 6 to 6 by the constructor; the Val setter refuses lists with other bounds.
		/// </summary>
		private BoundedList<Byte> val;

		private TelbezoOnuClassifOperator op;

		#endregion

		#region Constructors and Destructors

		public TelbezoOnuClassifClause()
		{
			/* Fields start with default values per the protocol specification.
			 */
			this.field = TelbezoOnuClassifField.Da;
			this.val = new BoundedList<Byte>(6, 6);
			this.op = TelbezoOnuClassifOperator.NeverMatch;
		}
		
		/// <summary>
		/// Field and Op go through their setters, while Val is filled with SetEntries so the
		/// 6-entry list built by the default constructor is kept.
		/// </summary>
		public TelbezoOnuClassifClause(TelbezoOnuClassifField field, IList<Byte> val, TelbezoOnuClassifOperator op)
		    : this()
		{
			this.Field = field;
			this.Val.SetEntries(val);
			this.Op = op;
		}

		#endregion

		#region Public Properties

		public TelbezoOnuClassifField Field
		{
			get
			{
				return this.field;
			}

			set
			{
				if (value == this.Field)
				{
					return;
				}

				this.field = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Field"));
			}
		}
		
		public BoundedList<Byte> Val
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

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (value.MinimumEntries != this.val.MinimumEntries
				    || value.MaximumEntries != this.val.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current " + "value");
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

		#endregion

		#region Public Methods and Operators

		public bool Equals(TelbezoOnuClassifClause other)
		{
			if (other == null)
			{
				return false;
			}

			return this.Field.Equals(other.Field) && this.Val.EntriesEqual(other.Val)
				&& this.Op.Equals(other.Op);
		}

		/// <summary>
		/// Field and Op are cast to Byte and written as one byte each; Val is written one byte per
		/// entry between them.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((Byte)this.Field);
			for (int indexVal = 0;
			     indexVal < this.Val.Count;
			     indexVal++)
			{
				writer.Write(this.Val[indexVal]);
			}
			writer.Write((Byte)this.Op);
		}

		/// <summary>
		/// Val is assigned a clone through the setter, so the bound check runs and the copy does
		/// not hold the source's list object.
		/// </summary>
		public TelbezoOnuClassifClause Clone()
		{
			var clone = new TelbezoOnuClassifClause();
			clone.Field = this.Field;
			clone.Val = this.Val.Clone();
			clone.Op = this.Op;
			return clone;
		}
		
		/// <summary>
		/// Constant 1 + 6 + 1 = 8 bytes, consistent with Pack while Val holds 6 entries.
		/// </summary>
		public int GetByteLength()
		{
			int byteLength = 0;

				byteLength += 1;
				byteLength += 6;
				byteLength += 1;

			return byteLength;
		}
		
		/// <summary>
		/// Per-field try blocks make the exception name the field being read. For example, a 4-byte
		/// stream reads Field, then fails inside Val.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The cast accepts any byte, including values with no named enum member, because
				// C# enum casts do not validate.
				this.Field = (TelbezoOnuClassifField)reader.ReadByte();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("Field");
			}

			try
			{
                // Reads exactly Val.Count bytes into the existing entries.
                for (int iVal = 0;
                     iVal < this.Val.Count;
                     iVal++)
				{
                this.Val[iVal] = reader.ReadByte();
            }
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("Val");
			}

			try
			{
				this.Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException("Op");
			}
		}

    	object ICloneable.Clone()
    	{
    		return Clone();
    	}

		#endregion
	}
}
