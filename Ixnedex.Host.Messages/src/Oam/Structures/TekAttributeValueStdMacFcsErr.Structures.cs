/*
 * Models one attribute value holding a UInt64 counter, present only while the inherited widthCache
 * stays below 128. Serialization writes the base fields first and then the 8-byte counter, and
 * GetSpecificByteLength reports 8 or 0 to match. Parsing reads the counter when it is present and
 * then keeps every leftover byte. The classifier is set in the constructor and is locked against
 * any other value. Design descriptors let the message framework read and write the Value field.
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

	public class TekAttributeValueStdMacFcsErr : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacFcsErr>
	{
		#region Fields/Constructors

		private UInt64 value;

		public TekAttributeValueStdMacFcsErr() : base()
		{
			this.value = 0;
			// The override setter never forwards to base, so the classifier has to be written
			// through base.Leaf here.
			base.Leaf = TekLeafAttribute.StdMacFcsErr;
		}

		public TekAttributeValueStdMacFcsErr(UInt64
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
				// No event is raised when the new value equals the current one.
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
				// A widthCache of 128 or more turns off the counter for Pack,
				// GetSpecificByteLength and UnpackClassifiedFields together.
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
				if (value != TekLeafAttribute.StdMacFcsErr)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " +
				"StdMacFcsErr");
			}
		}

		#endregion

		#region Methods

		public bool Equals(TekAttributeValueStdMacFcsErr other)
		{
			if (other == null) return false;

			// Instances are equal only if base fields, counter and presence flag all match.
			if (base.Equals(other))
				if (this.Value.Equals(other.Value))
					if (this.HasValue == other.HasValue)
						return true;

			return false;
		}

		public override bool Equals(TekAttributeValueBase other)
		{
			// Derived instances pass the IsAssignableFrom check; other attribute types and null do
			// not.
			return other !=
				null && typeof(TekAttributeValueStdMacFcsErr).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueStdMacFcsErr)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			if (this.HasValue) writer.Write(this.Value);
		}

		public TekAttributeValueStdMacFcsErr CloneSpecific()
		{
			var cloneValue = new TekAttributeValueStdMacFcsErr();

			cloneValue.Value = this.Value;


			return cloneValue;
		}

		protected override int GetSpecificByteLength()
		{
			var length = 0;

			// Eight bytes for the UInt64 when present, zero otherwise, in step with Pack.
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
				// Read failures, for example fewer than 8 bytes left, become a
				// MessageUnpackException naming Value.
				throw new MessageUnpackException("Value");
			}

			#endregion

			// The rest of the stream after the counter is stored as unparsedBytes.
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

		internal class TekAttributeValueStdMacFcsErrDescriptor : StructureDescriptor<TekAttributeValueStdMacFcsErr>
		{
			public TekAttributeValueStdMacFcsErrDescriptor() : base(shortName: "TekAttributeValueStdMacFcsErr", longName: "Tek Attribute Value Std MAC Fcs Err", description: "", category: Categories.Misc)
			{
			}

			public override IEnumerable<IFieldDescriptor> GetFields()
			{
				return new IFieldDescriptor[]
				{
					new TekAttributeValueStdMacFcsErr_ValueFieldDescriptor(),
				};
			}
		}
	}
	
	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekAttributeValueStdMacFcsErr_ValueFieldDescriptor :
			FieldDescriptor<UInt64, TekAttributeValueStdMacFcsErr>
		{
			public TekAttributeValueStdMacFcsErr_ValueFieldDescriptor() : base(shortName: "Value", longName: "Value")
			{ }

			public override UInt64 GetValue(TekAttributeValueStdMacFcsErr parent)
			{
				return parent.Value;
			}

			public override void SetValue(TekAttributeValueStdMacFcsErr parent, UInt64 value)
			{
				parent.Value = value;
			}

			public override bool GetHasValue(TekAttributeValueStdMacFcsErr parent)
			{
				// Reports the parent's HasValue, so the framework applies the same widthCache
				// cutoff as serialization.
				return parent.HasValue;
			}
		}
	}
}
