using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.IO;

/* Structure TelbezoOnuClassifClauseSrcIpv6 
* TELBEZO ONU Classification 16 bytes 
*/
namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TELBEZO ONU Classification 16 bytes
	/// </summary>
	public class TelbezoOnuClassifClauseSrcIpv6 : TelbezoOnuClassifClauseBase, IEquatable<TelbezoOnuClassifClauseSrcIpv6>
	{
		private Ipv6Address val;
		private TelbezoOnuClassifOperator op;

		/// <summary>
		/// Constructs a TelbezoOnuClassifClauseSrcIpv6
		/// </summary>
		public TelbezoOnuClassifClauseSrcIpv6()
		{
			// Val starts out as a non-null address because the setter rejects null and Pack and
			// Unpack use Val directly.
			val = new Ipv6Address();
			op = TelbezoOnuClassifOperator.NeverMatch;
			// The base field is set directly, because the overridden Field setter only checks the
			// value and never stores it.
			base.Field = TelbezoOnuClassifField.SrcIpv6;
		}
		/// <summary>
		/// Constructs a TelbezoOnuClassifClauseSrcIpv6
		/// </summary>
		/// <param name="val">The value to match</param>
		/// <param name="op">The operation to perform if matched</param>
		public TelbezoOnuClassifClauseSrcIpv6(Ipv6Address val, TelbezoOnuClassifOperator op)
			: this()
		{
			Val = val;
			Op = op;
		}
		/// <summary>
		/// Gets or sets the value to match.
		/// </summary>
		public Ipv6Address Val
		{
			get { return val; }
			set
			{
				// The sameness test runs before the null test, so null is rejected only when the
				// current value is non-null; after construction Val is never null, so null always
				// throws.
				if (value == Val) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				val = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
		}
		/// <summary>
		/// Gets or sets the operation to perform if matched.
		/// </summary>
		public TelbezoOnuClassifOperator Op
		{
			get { return op; }
			set
			{
				if (value == Op) { return; }

				op = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}
		/// <summary>
		/// Gets the classifying field; it is fixed to SrcIpv6.
		/// </summary>
		public override TelbezoOnuClassifField Field
		{
			get { return base.Field; }
			set
			{
				// Setting SrcIpv6 again is silently ignored; any other value throws, which keeps
				// the type and its classifier in step.
				if (value != TelbezoOnuClassifField.SrcIpv6)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from SrcIpv6");
				}
			}
		}
		#region IEquatable<TelbezoOnuClassifClauseSrcIpv6> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoOnuClassifClauseSrcIpv6 other)
		{
			if (ReferenceEquals(other, null)) { return false; }

			// base.Equals compares the common classifier fields; Val and Op are compared after it.
			return base.Equals(other) && Val.Equals(other.Val) && Op.Equals(other.Op);
		}
		public override bool Equals(TelbezoOnuClassifClauseBase other)
		{
			// A clause of another subclass is never equal, even when the common fields match.
			return other is TelbezoOnuClassifClauseSrcIpv6 && Equals((TelbezoOnuClassifClauseSrcIpv6)other);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this structure into a stream.
		/// </summary>
		/// <param name="writer">Stream to write structure to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The base writes the classifier first, then 16 address bytes and one Op byte follow;
			// Unpack reads them back in the same order.
			base.Pack(writer);
			Val.Pack(writer);
			writer.Write((byte)Op);
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try {
				// The existing Val is filled in place, so the object is not replaced and no Val
				// change event fires.
				Val.Unpack(reader);
			} catch (Exception) { throw new MessageUnpackException("Val"); }
			try {
				// The byte is cast with no range check, so values outside 0 to 7 pass through
				// unchanged.
				Op = (TelbezoOnuClassifOperator)reader.ReadByte();
			} catch (Exception) { throw new MessageUnpackException("Op"); }
		}
		#endregion
		#region IHasByteLength Members

		protected override int GetSpecificByteLength()
		{
			// Only the fields after the classifier are counted: 16 + 1 = 17 bytes.
			int bytes = 0;
			//Field Val
			bytes += 16;
			//Field Op
			bytes += 1;
			return bytes;
		}
		#endregion
		#region ICloneable Members

		public TelbezoOnuClassifClauseSrcIpv6 CloneSpecific()
		{
			TelbezoOnuClassifClauseSrcIpv6 clone = new TelbezoOnuClassifClauseSrcIpv6();
			// Val is cloned so the copy does not share the address object with this instance.
			clone.Val = this.Val.Clone();
			clone.Op = this.Op;
			return clone;
		}
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	//Structure Descriptor 
	internal class TelbezoOnuClassifClauseSrcIpv6Descriptor : StructureDescriptor<TelbezoOnuClassifClauseSrcIpv6>
	{
		/// <summary>
		/// Constructs a TelbezoOnuClassifClauseSrcIpv6Descriptor.
		/// </summary>
		public TelbezoOnuClassifClauseSrcIpv6Descriptor() : base("TelbezoOnuClassifClauseSrcIpv6", "Telbezo ONU Classif Clause Src Ipv6", "TELBEZO ONU Classification 16 bytes", 
			Categories.Telbezo, null)
		{
		}


		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { 
				new TelbezoOnuClassifClauseSrcIpv6_ValFieldDescriptor(),
				new TelbezoOnuClassifClauseSrcIpv6_OpFieldDescriptor(),
			};
		}
	}

	//Field Descriptors 
	internal class TelbezoOnuClassifClauseSrcIpv6_ValFieldDescriptor : FieldDescriptor<Ipv6Address, TelbezoOnuClassifClauseSrcIpv6>
	{
		public TelbezoOnuClassifClauseSrcIpv6_ValFieldDescriptor() : base("Val", "Val", "The value to match") { }

		public override Ipv6Address GetValue(TelbezoOnuClassifClauseSrcIpv6 parent)
		{
			return parent.Val;
		}
		public override void SetValue(TelbezoOnuClassifClauseSrcIpv6 parent, Ipv6Address value)
		{
			parent.Val = value;
		}
	}
	internal class TelbezoOnuClassifClauseSrcIpv6_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSrcIpv6>
	{
		public TelbezoOnuClassifClauseSrcIpv6_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched") { }

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSrcIpv6 parent)
		{
			return parent.Op;
		}
		public override void SetValue(TelbezoOnuClassifClauseSrcIpv6 parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
