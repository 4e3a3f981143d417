using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using System.Dynamic;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// A class to represent a TELBEZO ONU Classif Clause Ip Flow Label.
	/// </summary>
	public class TelbezoOnuClassifClauseIpFlowLabel : TelbezoOnuClassifClauseBase
	, IEquatable<TelbezoOnuClassifClauseIpFlowLabel>
{
	   #region Fields

		/// <summary>
		/// Always holds exactly 12 bytes; the Reserved setter only accepts lists with the same
		/// 12..12 bounds, so the packed size never changes.
		/// </summary>
		private BoundedList<byte> reserved;
		private uint val;
		private TelbezoOnuClassifOperator op;

	#endregion
		#region Constructors

		/// <summary>
		/// Default Constructor.  Allocates any necessary space, and assigns default values.
		/// </summary>
		[Foldable]
		public TelbezoOnuClassifClauseIpFlowLabel()
			  : base()
		{
			// Fixed bounds of 12 to 12 give the list twelve zero entries, which Pack writes and
			// UnpackClassifiedFields overwrites in place.
			this.reserved = new BoundedList<byte>(12, 12);

			//Interesting defaults.
			this.val = (uint)(0);

			//Interesting defaults.
			this.op = TelbezoOnuClassifOperator.NeverMatch; //never matches

			//invoke setter of base class.
			base.Field = TelbezoOnuClassifField.IpFlowLabel;

		}

		/// <summary>
		/// Constructor that initializes all member variables.
		/// </summary>
		public TelbezoOnuClassifClauseIpFlowLabel(uint val, TelbezoOnuClassifOperator op) : this()
		{
			Val = val;

			Op = op;
		}

		#endregion


	#region Members

		/// <summary>
		/// Gets or sets the value represented by this structure field.
		/// </summary>
		[NotNullValidation]
		[BoundedListValidation(12, 12)]
		public Ixnedex.Host.MessageFramework.BoundedList<byte> Reserved
		{
			get { return this.reserved; }
			set
			{
				// Same-reference assignment returns early so no change notification fires.
				if (value == this.Reserved)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// Only a list with the same bounds is accepted, which keeps the 12-byte reserved
				// block at its fixed size.
				if (value.MinimumEntries != this.reserved.MinimumEntries ||
					value.MaximumEntries != this.reserved.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.reserved = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}

		/// <summary>
		/// Gets or sets the value represented by this structure field.
		/// </summary>
		[Default(Value = "0")]
		public uint Val
		{
			get { return this.val; }
			set
			{
				if (value == this.Val)
				{
					return;
				}

				this.val = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
		}

		/// <summary>
		/// Gets or sets the value represented by this structure field.
		/// </summary>
		[Default(Value = "256")]
		public TelbezoOnuClassifOperator Op
		{
			get { return this.op; }
			set
			{
				if (value == this.Op)
				{
					return;
				}

				this.op = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}

		/// <summary>
		/// Gets the Enum representation of the structure.
		/// </summary>
		[Default(Value = "ipFlowLabel")]
		public override TelbezoOnuClassifField Field
		{
			get
			{
				return base.Field;
			}
			set
			{
				// The field tag is fixed for this clause type; setting the same value is a no-op,
				// and any other value throws.
				if (value != TelbezoOnuClassifField.IpFlowLabel)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IpFlowLabel");
			}
		}
	#endregion

	#region IEquatable implementation.

		/// <summary>
		/// Performs an equality check.
		/// </summary>
		/// <param name="other">Other structure.</param>
		/// <returns>True if equal, otherwise False.</returns>
		public bool Equals(TelbezoOnuClassifClauseIpFlowLabel other)
		{
			if (other == null)
			{
				return false;
			}
			if (this.Reserved.EntriesEqual(other.Reserved) &&
				this.Val.Equals(other.Val) &&
				this.Op.Equals(other.Op) &&
				base.Equals(other))
				return true;
			return false;
		}

		/// <summary>
		/// Checks for equality among TelbezoOnuClassifClauseIpFlowLabel objects.  If you compare
		/// against a base type, it will only compare against this portion,
		/// so make sure you cast to the type before comparing.
		/// </summary>
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			// Any instance of a derived type passes the type check, and only the members of this
			// class plus the base are compared.
			return other != null && typeof(TelbezoOnuClassifClauseIpFlowLabel).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseIpFlowLabel)other);
		}

	#endregion

	#region IbytePackable implementation

		/// <summary>
		/// Packs a TelbezoOnuClassifClauseIpFlowLabel.
		/// </summary>
		/// <param name="writer">System.IO.BinaryWriter.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is base fields, 12 reserved bytes, 4-byte Val, then 1-byte Op;
			// UnpackClassifiedFields must read in the same order.
			base.Pack(writer);

			for (int i = 0; i < this.Reserved.Count; i++)
			{
				writer.Write(this.Reserved[i]);
			}

			// BinaryWriter writes the uint little-endian.
			writer.Write(this.Val);

			// Op is cast to one byte on the wire, so any operator value above 255 is truncated
			// when packed.
			writer.Write((byte)this.Op);
		}

	#endregion

	#region Miscellaneous Methods.

		/// <summary>
		/// Clones a TelbezoOnuClassifClauseIpFlowLabel.
		/// </summary>
		public TelbezoOnuClassifClauseIpFlowLabel CloneSpecific()
		{
			var c = new TelbezoOnuClassifClauseIpFlowLabel();

			// The reserved list is cloned so the copy does not share the original's bytes.
			c.Reserved = this.Reserved.Clone();

			c.Val = this.Val;

			c.Op = this.Op;

			return c;
		}

		/// <summary>
		/// Returns the number of bytes that make up this TelbezoOnuClassifClauseIpFlowLabel (it's packed length).
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// 12 reserved + 4 Val + 1 Op = 17 bytes, not counting the base part.
			int length = 0;

			length += 0x0C;

			length += 4;

			length += 1;

			return length;
		}

		/// <summary>
		/// Unpacks the fields specific to this classifier clause.
		/// </summary>
		/// <param name="reader">System.IO.BinaryReader.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{

			try
			{
				// Count is always 12 here, so exactly twelve bytes are read.
				for (int i = 0; i < this.Reserved.Count; i++)
				{
					this.Reserved[i] = reader.ReadByte();
				}
			}
			catch (Exception)
			{
				// Each field is read in its own try so a short read names the field that failed.
				throw new MessageUnpackException("Reserved");
			}

			try
			{
				this.Val = reader.ReadUInt32();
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

	#endregion

	#region ICloneable implementation

		/// <summary>
		/// Creates a copy of the TelbezoOnuClassifClauseIpFlowLabel.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

	#endregion

	}
}
