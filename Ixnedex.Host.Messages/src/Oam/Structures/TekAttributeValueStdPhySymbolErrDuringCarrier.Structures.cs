/*
 * Models one attribute value holding an unsigned 64-bit counter. The counter is serialized only
 * while the inherited widthCache is below 128. Pack writes base fields and then the 8 counter
 * bytes, and GetSpecificByteLength returns the matching 8 or 0. Unpacking reads the counter when
 * present and keeps all remaining bytes as unparsed. The Leaf classifier comes from the
 * constructor and cannot be switched to another value. Two Design classes expose the structure and
 * its Value field to the message framework.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Oam.Structures
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	public class TekAttributeValueStdPhySymbolErrDuringCarrier : TekAttributeValueBase, IEquatable<TekAttributeValueStdPhySymbolErrDuringCarrier>
	{
		#region Fields/Constructors

		private UInt64 value;

		public TekAttributeValueStdPhySymbolErrDuringCarrier() : base()
		{
			this.value = 0;
			// The classifier is stored through base.Leaf because this class's Leaf setter only
			// validates and never assigns.
			base.Leaf = TekLeafAttribute.StdPhySymbolErrDuringCarrier;
		}

		public TekAttributeValueStdPhySymbolErrDuringCarrier(UInt64
			value) : this()
		{
			this.Value = value;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Exists if Var Width &lt; 128.
		/// </summary>
		public UInt64 Value
		{
			get
			{
				return this.value;
			}

			set
			{
				// PropertyChanged is raised only when the stored counter actually changes.
				if (value != this.Value)
				{
					this.value = value;

					this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
				}
			}
		}

		#region HasValue bool field

		public bool HasValue
		{
			get
			{
				// Any widthCache of 128 or more marks the counter absent, and Pack, length and
				// Unpack all honour that.
				if (this.widthCache >= 128)
					return false;

				return true;
			}
		}

		#endregion

		public override TekLeafAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}

			set
			{
				// The same classifier passes silently; any different one throws.
				if (value != TekLeafAttribute.StdPhySymbolErrDuringCarrier)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " +
				"StdPhySymbolErrDuringCarrier");
			}
		}

		#endregion

		#region Methods

		public bool Equals(TekAttributeValueStdPhySymbolErrDuringCarrier other)
		{
			if (other == null) return false;

			// A match requires equal base fields, equal counters and equal presence flags.
			if (base.Equals(other))
				if (this.Value.Equals(other.Value))
					if (this.HasValue == other.HasValue)
						return true;

			return false;
		}

		public override bool Equals(TekAttributeValueBase other)
		{
			// Null and unrelated attribute types return false; this type and its subtypes go on to
			// the typed comparison.
			return other !=
				null && typeof(TekAttributeValueStdPhySymbolErrDuringCarrier).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueStdPhySymbolErrDuringCarrier)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			if (this.HasValue) writer.Write(this.Value);
		}

		public TekAttributeValueStdPhySymbolErrDuringCarrier CloneSpecific()
		{
			var cloneValue = new TekAttributeValueStdPhySymbolErrDuringCarrier();

			cloneValue.Value = this.Value;


			return cloneValue;
		}

		protected override int GetSpecificByteLength()
		{
			var length = 0;

			// Eight bytes for a present UInt64 and none otherwise, so the length agrees with Pack.
			if (this.HasValue) length += 8; //Value

			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			#region Value

			try
			{
				if (this.HasValue)
					this.Value = reader.ReadUInt64();
			}
			catch (Exception)
			{
				// A read that fails, for instance with fewer than 8 bytes left, is reported as a
				// MessageUnpackException naming Value.
				throw new MessageUnpackException("Value");
			}

			#endregion

			// Bytes remaining after the counter are kept instead of being skipped.
			this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length -
				reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion
	}

	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekAttributeValueStdPhySymbolErrDuringCarrierDescriptor :
			StructureDescriptor<TekAttributeValueStdPhySymbolErrDuringCarrier>
		{
			public TekAttributeValueStdPhySymbolErrDuringCarrierDescriptor() : base(shortName: "TekAttributeValueStdPhySymbolErrDuringCarrier", longName: "Tek Attribute Value Std PHY Symbol Err During Carrier", description: "", category: Categories.Misc)
			{
			}

			public override IEnumerable<IFieldDescriptor> GetFields()
			{
				return new IFieldDescriptor[]
				{
					new TekAttributeValueStdPhySymbolErrDuringCarrier_ValueFieldDescriptor(),
				};
			}
		}
	}
	
	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekAttributeValueStdPhySymbolErrDuringCarrier_ValueFieldDescriptor :
			FieldDescriptor<UInt64, TekAttributeValueStdPhySymbolErrDuringCarrier>
		{
			public TekAttributeValueStdPhySymbolErrDuringCarrier_ValueFieldDescriptor() : base(shortName: "Value", longName: "Value")
			{ }

			public override UInt64 GetValue(TekAttributeValueStdPhySymbolErrDuringCarrier parent)
			{
				return parent.Value;
			}

			public override void SetValue(TekAttributeValueStdPhySymbolErrDuringCarrier parent, UInt64 value)
			{
				parent.Value = value;
			}

			public override bool GetHasValue(TekAttributeValueStdPhySymbolErrDuringCarrier parent)
			{
				// Uses the parent's HasValue, so the framework applies the same widthCache cutoff
				// as serialization.
				return parent.HasValue;
			}
		}
	}
}
