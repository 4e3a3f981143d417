using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TELBEZO ONU Classification 6 bytes
	/// </summary>
	public class TelbezoOnuClassifClauseSourceIp : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSourceIp>
	{
		/// <summary>
		/// Initializes all fields to reasonable default values.
		/// </summary>
		public TelbezoOnuClassifClauseSourceIp()
		{
			// Reserved is fixed at exactly two bytes, and the Reserved setter keeps these bounds
			// for any replacement list.
			this.reserved = new BoundedList<byte>(2, 2);
			val = new IpAddress();
			// NeverMatch is the default operator, so a clause with no operator set matches
			// nothing.
			op = TelbezoOnuClassifOperator.NeverMatch;
			base.Field = TelbezoOnuClassifField.SourceIp;
		}

		/// <summary>
		/// Initializes a new instance of TelbezoOnuClassifClauseSourceIp using the 
		/// specified values.
		/// </summary>
		/// <param name="val">initial value of Val</param>
		/// <param name="op">initial value of Op</param>
		public TelbezoOnuClassifClauseSourceIp(IpAddress val, TelbezoOnuClassifOperator op)
			: this()
		{
			Val = val;
			Op = op;
		}

		#region Fields

		BoundedList<byte> reserved;
		/// <summary>
		/// Reserved bytes (set to 0)
		/// </summary>
		public BoundedList<byte> Reserved
		{
			get
			{
				return reserved;
			}
			set
			{
				if ((object)value == Reserved)
					return;
				if ((object)value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != reserved.MinimumEntries || value.MaximumEntries != reserved.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				reserved = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
			}
		}
		
		IpAddress val;
		/// <summary>
		/// The value to match
		/// </summary>
		public IpAddress Val
		{
			get
			{
				return val;
			}
			set
			{
				// The equality check runs before the null check, so assigning null when Val is
				// already null returns quietly.
				if (value == val)
					return;
				if (value == null)
					throw new ArgumentNullException();

				val = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
			}
		}
		
		TelbezoOnuClassifOperator op;
		/// <summary>
		/// Clause operator
		/// </summary>
		public TelbezoOnuClassifOperator Op
		{
			get
			{
				return op;
			}
			set
			{
				if (value == op)
					return;

				op = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Op"));
			}
		}

		/// <summary>
		/// Field that this clause classifies on
		/// </summary>
		public override TelbezoOnuClassifField Field
		{
			get
			{
				return base.Field;
			}
			set
			{
				// The field is fixed at SourceIp; the setter rejects any other value and never
				// stores one.
				if (value != TelbezoOnuClassifField.SourceIp)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from SourceIp");
			}
		}

		#endregion

		#region Object

		/// <summary>
		/// Determines whether the specified TelbezoOnuClassifClauseSourceIp is equal to the current TelbezoOnuClassifClauseSourceIp.
		/// </summary>
		/// <param name="other">The TelbezoOnuClassifClauseSourceIp to compare with the current TelbezoOnuClassifClauseSourceIp.</param>
		/// <returns>True if the specified TelbezoOnuClassifClauseSourceIp is equal to the current TelbezoOnuClassifClauseSourceIp; otherwise, false.</returns>
		public bool Equals(TelbezoOnuClassifClauseSourceIp other)
		{
			// Equality includes the reserved bytes, so clauses that differ only in those bytes are
			// not equal.
			return (object)other != null && base.Equals(other) && Reserved.EntriesEqual(other.Reserved) && Val.Equals(other.Val) && Op.Equals(other.Op);
		}

		/// <summary>
		/// Determines whether the specified TelbezoOnuClassifClauseBase is equal to the current TelbezoOnuClassifClauseBase.
		/// </summary>
		/// <param name="other">The TelbezoOnuClassifClauseBase to compare with the current TelbezoOnuClassifClauseBase.</param>
		/// <returns>True if the specified TelbezoOnuClassifClauseBase is equal to the current TelbezoOnuClassifClauseBase; otherwise, false.</returns>
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			return !ReferenceEquals(other, null) && typeof(TelbezoOnuClassifClauseSourceIp).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseSourceIp)other);
		}

		#endregion

		#region Packing

		/// <summary>
		/// Packs this instance of the message into binary data.
		/// </summary>
		/// <param name="writer">A BinaryWriter to send the resulting data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// Wire order is the two reserved bytes, then the IP address, then the operator as one
			// byte.
			for (int loop = 0; loop < Reserved.Count; loop++)
				writer.Write(Reserved[loop]);
			this.Val.Pack(writer);
			writer.Write((byte)this.Op);
		}
		#endregion

		#region Copy Constructor

		/// <summary>
		/// Returns a new TelbezoOnuClassifClauseSourceIp object which contains an identical copy of
		/// the data in this instance.
		/// </summary>
		/// <returns>an identical copy of this object</returns>
		public TelbezoOnuClassifClauseSourceIp CloneSpecific()
		{
			TelbezoOnuClassifClauseSourceIp result = new TelbezoOnuClassifClauseSourceIp();
			result.Reserved = Reserved.Clone();
			result.Val = Val.Clone();
			result.Op = Op;
			return result;
		}

		#endregion

		#region Length

		/// <summary>
		/// Calculates the number of bytes that this instance would occupy if it were
		/// packed into binary data.
		/// </summary>
		/// <returns>the number of bytes that this message will pack to</returns>
		protected override int GetSpecificByteLength() 
		{
			int result = 0;
			// The sum is Reserved 2 + IP 4 + Op 1 = 7 bytes, on the assumption that IpAddress
			// packs to 4 bytes.
			result += 2;
			result += 4;
			result += 1;
			return result;
		}

		#endregion

		//------------------------------------------------
		#region Instance Handling

		/// <summary>
		/// Reads the variable-length portion of the message.
		/// </summary>
		/// <param name="reader">BinaryReader containing the original unpacked message</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// The bytes are read into the existing fixed-size list, so its count of two sets
				// how many are read.
				for (int loop = 0; loop < Reserved.Count; loop++)
					Reserved[loop] = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}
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
				Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Op");
			}
		}

		/// <summary>
		/// Creates a copy of this TelbezoOnuClassifClauseSourceIp instance.
		/// </summary>
		/// <returns>Cloned TelbezoOnuClassifClauseSourceIp object</returns>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion
		//------------------------------------------------
	}
}
