/*
 * Models the PowerMonTxPower leaf of a Tek attribute value, which carries an unsigned 64-bit power
 * value after the base fields. HasPower, derived from the inherited widthCache, decides whether
 * those 8 bytes are written, counted and read. Unpacking wraps a failed read in
 * MessageUnpackException and then keeps the remaining bytes in unparsedBytes. The descriptor pair
 * exposes Power to the framework as a UInt64 field.
 */
using System;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValuePowerMonTxPower: TekAttributeValueBase, IEquatable<TekAttributeValuePowerMonTxPower>
	{
		private ulong power;
		
		public TekAttributeValuePowerMonTxPower()
		{
			power = 0;

			// The leaf is set through the base setter, because the Leaf override only validates
			// and never stores.
			base.Leaf = TekLeafAttribute.PowerMonTxPower;
		}

		public TekAttributeValuePowerMonTxPower(
			ulong power)
			: this()
		{
			 Power = power;
        }

		public ulong Power
		{
			get => power;
			// A repeated value returns early, so listeners see PropertyChanged only when Power
			// really changes.
			set
			{
				if (value == Power)
				{
					return;
				}
				power = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Power)));
			}
		}

		/// <summary>
		/// For example, widthCache 64 gives true and Power occupies 8 bytes, while widthCache 128
		/// or more gives false and Power is omitted entirely.
		/// </summary>
		public bool HasPower
		{
			get
			{
				if (widthCache >= 128) { return false; }
				return true;
			}
		}

		public override TekLeafAttribute Leaf
		{
			get
			{
 				return base.Leaf;
			}
			// Only PowerMonTxPower is accepted, and it leaves the stored leaf as is; any other
			// value throws.
			set
			{
				if (value != TekLeafAttribute.PowerMonTxPower) 
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + nameof(TekLeafAttribute.PowerMonTxPower));
				}
			}
		}
	
		public bool Equals(TekAttributeValuePowerMonTxPower other)
		{
			if (other == null)
			{
				return false;
			}		
			// Equal only if the base parts match, the two Power values match and both sides agree
			// on whether Power is present.
			if (base.Equals(other))
			{
				if (!Power.Equals(other.Power))
				{
					return false;
				}
				if (HasPower != other.HasPower)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		
		public override bool Equals(TekAttributeValueBase other)
		{
			return (other != null) && typeof(TekAttributeValuePowerMonTxPower).IsAssignableFrom(other.GetType()) && Equals((TekAttributeValuePowerMonTxPower) other);
		}
		
		public override void Pack(BinaryWriter writer)
		{

			base.Pack(writer);

			// The write is guarded by the same condition that adds 8 in GetSpecificByteLength, so
			// the two stay consistent.
			if (HasPower)
			{
				writer.Write(Power);
			}
		}
		
		/// <summary>
		/// Only Power is copied onto a freshly constructed instance.
		/// </summary>
		public TekAttributeValuePowerMonTxPower CloneSpecific()
		{
			TekAttributeValuePowerMonTxPower clone = new TekAttributeValuePowerMonTxPower();
			clone.Power = Power;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int bytelen = 0;
			if (HasPower)
			{
				bytelen += 8;
			}
			return bytelen;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// A ulong is read only when HasPower holds, mirroring Pack. A read that fails, for
				// example with fewer than 8 bytes left, becomes MessageUnpackException("Power").
				if (HasPower)
				{
					Power = reader.ReadUInt64();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Power");
			}

            // Any bytes left after Power, up to the end of the underlying stream, are retained in
            // unparsedBytes.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	internal class TekAttributeValuePowerMonTxPowerDescriptor : StructureDescriptor<TekAttributeValuePowerMonTxPower>
	{
		public TekAttributeValuePowerMonTxPowerDescriptor()
		    : base("TekAttributeValuePowerMonTxPower", "Tek Attribute Value Power Mon Tx Power", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValuePowerMonTxPower_PowerFieldDescriptor(), 
			};
		}
	}

	internal class TekAttributeValuePowerMonTxPower_PowerFieldDescriptor : FieldDescriptor<System.UInt64, TekAttributeValuePowerMonTxPower>
	{
		public TekAttributeValuePowerMonTxPower_PowerFieldDescriptor()
			: base("Power", "Power", "")
		{
		}

		public override System.UInt64 GetValue(TekAttributeValuePowerMonTxPower parent)
		{
			return parent.Power;
		}

		public override void SetValue(TekAttributeValuePowerMonTxPower parent, System.UInt64 value)
		{
			parent.Power = value;
		}

		/// <summary>
		/// The framework reads presence from HasPower, so Power is reported absent once widthCache
		/// reaches 128.
		/// </summary>
		public override bool GetHasValue(TekAttributeValuePowerMonTxPower parent)
		{
			return parent.HasPower;
		}
	}
}
