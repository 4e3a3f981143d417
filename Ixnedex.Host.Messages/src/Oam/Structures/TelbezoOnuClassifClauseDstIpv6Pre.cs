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
	/// A class to represent a TELBEZO ONU Classif Clause Dst Ipv6 Pre.
	/// </summary>
	public class TelbezoOnuClassifClauseDstIpv6Pre : TelbezoOnuClassifClauseBase
	, IEquatable<TelbezoOnuClassifClauseDstIpv6Pre>
{
	   #region Fields

		/// <summary>
		/// Never null; the setter rejects null and the constructor allocates one.
		/// </summary>
		private Utilities.Ipv6Address val;
		private Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator op;

	#endregion
		#region Constructors

		/// <summary>
		/// Default Constructor.  Allocates any necessary space, and assigns default values.
		/// </summary>
		[Foldable]
		public TelbezoOnuClassifClauseDstIpv6Pre()
			  : base()
		{
			this.val = new Utilities.Ipv6Address();

			//Interesting defaults.
			this.op = Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator.NeverMatch; //never matches

			//invoke setter of base class.
			base.Field = Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifField.DstIpv6Pre;
		}

		/// <summary>
		/// Constructor that initializes all member variables.
		/// </summary>
		public TelbezoOnuClassifClauseDstIpv6Pre(Utilities.Ipv6Address val, Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator op) : this()
		{
			Val = val;
			Op = op;
		}

		#endregion


	#region Members

		/// <summary>
		/// Gets or sets the value represented by this structure field.
		/// </summary>
		public Utilities.Ipv6Address Val
		{
			get { return val; }
			set
			{
				// Same-reference assignment returns early before the null check, so a null value
				// only throws when the current value is not null.
				if (value == Val)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				val = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
		}

		/// <summary>
		/// Gets or sets the value represented by this structure field.
		/// </summary>
		[Default(Value = "identityV6/V6Masked")]
		public Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator Op
		{
			get { return op; }
			set
			{
				if (value == Op)
				{
					return;
				}

				op = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}

		/// <summary>
		/// Gets the Enum representation of the structure.
		/// </summary>
		[Default(Value = "dstIpv6Pre")]
		public override Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifField Field
		{
			get
			{
				return base.Field;
			}
			set
			{
				if (value != Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifField.DstIpv6Pre)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from DstIpv6Pre");
			}
		}
	#endregion

	#region IEquatable implementation.

		/// <summary>
		/// Performs an equality check.
		/// </summary>
		/// <param name="other">Other structure.</param>
		/// <returns>True if equal, otherwise False.</returns>
		public bool Equals(TelbezoOnuClassifClauseDstIpv6Pre other)
		{
			if (other == null)
			{
				return false;
			}
			if (this.Val.Equals(other.Val) &&
				this.Op.Equals(other.Op) &&
				base.Equals(other))
				return true;
			return false;
		}

		/// <summary>
		/// Checks for equality among TelbezoOnuClassifClauseDstIpv6Pre objects.  If you compare
		/// against a base type, it will only compare against this portion,
		/// so make sure you cast to the type before comparing.
		/// </summary>
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			// Any instance of a derived type passes the type check, and only the members of this
			// class plus the base are compared.
			return other != null && typeof(TelbezoOnuClassifClauseDstIpv6Pre).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuClassifClauseDstIpv6Pre)other);
		}

	#endregion

	#region IbytePackable implementation

		/// <summary>
		/// Packs a TelbezoOnuClassifClauseDstIpv6Pre.
		/// </summary>
		/// <param name="writer">System.IO.BinaryWriter.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is base fields, the address, then the 1-byte Op.
			base.Pack(writer);


			this.Val.Pack(writer);

			writer.Write((byte)this.Op);
		}

	#endregion

	#region Miscellaneous Methods.

		/// <summary>
		/// Clones a TelbezoOnuClassifClauseDstIpv6Pre.
		/// </summary>
		public TelbezoOnuClassifClauseDstIpv6Pre CloneSpecific()
		{
			var c = new TelbezoOnuClassifClauseDstIpv6Pre();

			// The address is cloned so the copy does not share it with the original.
			c.Val = this.Val.Clone();

			c.Op = this.Op;

			return c;
		}

		/// <summary>
		/// Returns the number of bytes that make up this TelbezoOnuClassifClauseDstIpv6Pre (it's packed length).
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			// 16 bytes for the address plus 1 for Op gives 17, not counting the base part.
			length += 16;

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
				// The address unpacks into the existing instance rather than a new one.
				this.Val.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Val");
			}

			try
			{
				this.Op = (Ixnedex.Host.Messages.Oam.Structures.TelbezoOnuClassifOperator)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Op");
			}
		}

	#endregion

	#region ICloneable implementation

		/// <summary>
		/// Creates a copy of the TelbezoOnuClassifClauseDstIpv6Pre.
		/// </summary>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

	#endregion

	}
}
