/*
 * Models one attribute value holding an unsigned 64-bit counter, which exists only while the
 * inherited widthCache is below 128. Pack writes the base fields and then the 8-byte counter.
 * GetSpecificByteLength reports 0 or 8 to match, and unpacking reads the counter back and keeps
 * any trailing bytes. The Leaf classifier is set once in the constructor and cannot be changed to
 * another value. A Design descriptor exposes the structure to the message framework.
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

	public class TekAttributeValueStdMacAlignErr : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacAlignErr>
	{
		#region Fields/Constructors

		private UInt64 value;

		public TekAttributeValueStdMacAlignErr() : base()
		{
			this.value = 0;
			// The constructor writes base.Leaf directly because the overriding setter below never
			// stores anything; it only rejects other classifiers.
			base.Leaf = TekLeafAttribute.StdMacAlignErr;
		}

		public TekAttributeValueStdMacAlignErr(UInt64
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
				// PropertyChanged fires only on a real change, so passing 0 to the value
				// constructor raises no event.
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
				// A widthCache of 128 or more, for example exactly 128, marks the counter absent.
				// Pack, the byte length and Unpack then all skip it.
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
				if (value != TekLeafAttribute.StdMacAlignErr)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " +
				"StdMacAlignErr");
			}
		}

		#endregion

		#region Methods

		public bool Equals(TekAttributeValueStdMacAlignErr other)
		{
			if (other == null) return false;

			// Two instances match only when the base fields, the counter and its presence flag all
			// agree.
			if (base.Equals(other))
				if (this.Value.Equals(other.Value))
					if (this.HasValue == other.HasValue)
						return true;

			return false;
		}

		public override bool Equals(TekAttributeValueBase other)
		{
			return other !=
				null && typeof(TekAttributeValueStdMacAlignErr).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueStdMacAlignErr)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			if (this.HasValue) writer.Write(this.Value);
		}

		public TekAttributeValueStdMacAlignErr CloneSpecific()
		{
			var cloneValue = new TekAttributeValueStdMacAlignErr();

			cloneValue.Value = this.Value;


			return cloneValue;
		}

		protected override int GetSpecificByteLength()
		{
			var length = 0;

			// Must stay in step with Pack: 8 bytes for a present UInt64, otherwise 0.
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
				// Any read failure, such as a stream ending before 8 bytes, is replaced by a
				// MessageUnpackException naming the field, and the original exception is dropped.
				throw new MessageUnpackException("Value");
			}

			#endregion

			// Every byte left after the known field is kept in unparsedBytes; the remaining stream
			// length is cast to int.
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

		internal class TekAttributeValueStdMacAlignErrDescriptor : StructureDescriptor<TekAttributeValueStdMacAlignErr>
		{
			public TekAttributeValueStdMacAlignErrDescriptor() : base(shortName: "TekAttributeValueStdMacAlignErr", longName: "Tek Attribute Value Std MAC Align Err", description: "", category: Categories.Misc)
			{
			}

			public override IEnumerable<IFieldDescriptor> GetFields()
			{
				return new IFieldDescriptor[]
				{
					new TekAttributeValueStdMacAlignErr_ValueFieldDescriptor(),
				};
			}
		}
	}
}
