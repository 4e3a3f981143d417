/*
 * Defines two Tek attribute values, TxUnicastFrames and StdMacFramesTxOk, that share one layout:
 * after the base fields comes an optional 64-bit unsigned Value. HasValue derives presence from
 * the inherited widthCache, and Pack, GetSpecificByteLength and UnpackClassifiedFields all consult
 * it, so writing, sizing and reading stay consistent. Unpacking also keeps any bytes left in the
 * stream in the inherited unparsedBytes. Each class has a structure descriptor and a Value field
 * descriptor that also reports HasValue to the message framework.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueTxUnicastFrames : TekAttributeValueBase, IEquatable<TekAttributeValueTxUnicastFrames>
	{
		private ulong value;

		public TekAttributeValueTxUnicastFrames()
		{
			value = 0uL;
			// Set through base.Leaf because the Leaf override accepts TxUnicastFrames without
			// storing it.
			base.Leaf = TekLeafAttribute.TxUnicastFrames;
		}

		public TekAttributeValueTxUnicastFrames(ulong value)
			: this()
		{
			Value = value;
		}

		public ulong Value
		{
			get
			{
				return value;
			}
			set
			{
				// An unchanged value raises no PropertyChanged; this.value names the field, since
				// value here is the setter's parameter.
				if (value == Value)
				{
					return;
				}
				this.value = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Value"));
			}
		}

		public bool HasValue
		{
			get
			{
				// Value is absent when widthCache is 128 or more; for example, widthCache 128
				// gives false and 127 gives true.
				if (widthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}

		public override TekLeafAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != TekLeafAttribute.TxUnicastFrames)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from TxUnicastFrames");
				}
			}
		}

		public bool Equals(TekAttributeValueTxUnicastFrames other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if (base.Equals(other))
			{
				if (Value.Equals(other.Value))
				{
					// Equal only when the base fields, Value and HasValue all agree, so equal
					// Values still compare unequal if only one side has a value.
					return HasValue == other.HasValue;
				}
				return false;
			}
			return false;
		}

		public override bool Equals(TekAttributeValueBase other)
		{
			return other != null && typeof(TekAttributeValueTxUnicastFrames).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueTxUnicastFrames)(object)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// With no value, nothing follows the base fields; with one, BinaryWriter appends the
			// 8-byte little-endian ulong.
			if (HasValue)
			{
				writer.Write(Value);
			}
		}

		public TekAttributeValueTxUnicastFrames CloneSpecific()
		{
			TekAttributeValueTxUnicastFrames tekAttributeValueTxUnicastFrames = new TekAttributeValueTxUnicastFrames();
			// Only Value is assigned on the copy; the copy's HasValue depends on its own
			// widthCache.
			tekAttributeValueTxUnicastFrames.Value = Value;
			return tekAttributeValueTxUnicastFrames;
		}

		protected override int GetSpecificByteLength()
		{
			int num = 0;
			if (HasValue)
			{
				// 8 bytes for a present ulong and 0 otherwise, matching what Pack writes.
				num += 8;
			}
			return num;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// HasValue is read at this point, so widthCache as it stands when the classified
				// fields are unpacked decides whether 8 bytes are consumed as Value.
				if (HasValue)
				{
					Value = reader.ReadUInt64();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Value");
			}
			// This runs outside the try, so a failure here is not labelled Value. Every byte left
			// after Value, possibly none, is kept read-only in unparsedBytes, with the remaining
			// count cast to int.
			unparsedBytes = new List<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position))).AsReadOnly();
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TekAttributeValueTxUnicastFramesDescriptor : StructureDescriptor<TekAttributeValueTxUnicastFrames>
	{
		public TekAttributeValueTxUnicastFramesDescriptor()
			: base("TekAttributeValueTxUnicastFrames", "Tek Attribute Value Tx Unicast Frames", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] obj = new IFieldDescriptor[1];
			obj[0] = new TekAttributeValueTxUnicastFrames_ValueFieldDescriptor();
			return obj;
		}
	}

	internal class TekAttributeValueTxUnicastFrames_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueTxUnicastFrames>
	{
		public TekAttributeValueTxUnicastFrames_ValueFieldDescriptor()
			: base("Value", "Value", "")
		{
		}

		public override ulong GetValue(TekAttributeValueTxUnicastFrames parent)
		{
			return parent.Value;
		}

		public override void SetValue(TekAttributeValueTxUnicastFrames parent, ulong value)
		{
			parent.Value = value;
		}

		/// <summary>
		/// Lets the framework read whether Value is present, alongside the value itself from
		/// GetValue.
		/// </summary>
		public override bool GetHasValue(TekAttributeValueTxUnicastFrames parent)
		{
			return parent.HasValue;
		}
	}

	/// <summary>
	/// Same layout and rules as TekAttributeValueTxUnicastFrames, with Leaf fixed to
	/// StdMacFramesTxOk.
	/// </summary>
	public class TekAttributeValueStdMacFramesTxOk : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacFramesTxOk>
	{
		private ulong value;

		public TekAttributeValueStdMacFramesTxOk()
		{
			value = 0uL;
			base.Leaf = TekLeafAttribute.StdMacFramesTxOk;
		}

		public TekAttributeValueStdMacFramesTxOk(ulong value)
			: this()
		{
			Value = value;
		}

		public ulong Value
		{
			get
			{
				return value;
			}
			set
			{
				if (value == Value)
				{
					return;
				}
				this.value = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Value"));
			}
		}

		public bool HasValue
		{
			get
			{
				// Same presence rule: a widthCache of 128 or more means no Value is packed,
				// counted or read.
				if (widthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}

		public override TekLeafAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != TekLeafAttribute.StdMacFramesTxOk)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacFramesTxOk");
				}
			}
		}

		public bool Equals(TekAttributeValueStdMacFramesTxOk other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if (base.Equals(other))
			{
				if (Value.Equals(other.Value))
				{
					return HasValue == other.HasValue;
				}
				return false;
			}
			return false;
		}

		public override bool Equals(TekAttributeValueBase other)
		{
			return other != null && typeof(TekAttributeValueStdMacFramesTxOk).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueStdMacFramesTxOk)(object)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			if (HasValue)
			{
				writer.Write(Value);
			}
		}

		public TekAttributeValueStdMacFramesTxOk CloneSpecific()
		{
			TekAttributeValueStdMacFramesTxOk tekAttributeValueStdMacFramesTxOk = new TekAttributeValueStdMacFramesTxOk();
			tekAttributeValueStdMacFramesTxOk.Value = Value;
			return tekAttributeValueStdMacFramesTxOk;
		}

		protected override int GetSpecificByteLength()
		{
			int num = 0;
			if (HasValue)
			{
				num += 8;
			}
			return num;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				if (HasValue)
				{
					Value = reader.ReadUInt64();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Value");
			}
			// As in the other class, the leftover bytes go to unparsedBytes outside the try.
			unparsedBytes = new List<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position))).AsReadOnly();
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TekAttributeValueStdMacFramesTxOkDescriptor : StructureDescriptor<TekAttributeValueStdMacFramesTxOk>
	{
		public TekAttributeValueStdMacFramesTxOkDescriptor()
			: base("TekAttributeValueStdMacFramesTxOk", "Tek Attribute Value Std MAC Frames Tx Ok", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] obj = new IFieldDescriptor[1];
			obj[0] = new TekAttributeValueStdMacFramesTxOk_ValueFieldDescriptor();
			return obj;
		}
	}

	internal class TekAttributeValueStdMacFramesTxOk_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueStdMacFramesTxOk>
	{
		public TekAttributeValueStdMacFramesTxOk_ValueFieldDescriptor()
			: base("Value", "Value", "")
		{
		}

		public override ulong GetValue(TekAttributeValueStdMacFramesTxOk parent)
		{
			return parent.Value;
		}

		public override void SetValue(TekAttributeValueStdMacFramesTxOk parent, ulong value)
		{
			parent.Value = value;
		}

		public override bool GetHasValue(TekAttributeValueStdMacFramesTxOk parent)
		{
			return parent.HasValue;
		}
	}
}
