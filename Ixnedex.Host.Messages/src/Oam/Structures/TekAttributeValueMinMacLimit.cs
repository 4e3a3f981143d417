/*
 * Models the MinMacLimit leaf of a Tek attribute value, which carries one 16-bit limit after the
 * base fields. The limit's presence is tied to the inherited widthCache, and packing, length and
 * unpacking all consult the same HasLimit test. That keeps the reported size and the written bytes
 * in step. Trailing bytes on unpack are kept in unparsedBytes. The descriptor classes expose Limit
 * to the framework by name.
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
	public class TekAttributeValueMinMacLimit: TekAttributeValueBase, IEquatable<TekAttributeValueMinMacLimit>
	{
		private ushort limit;
		
		public TekAttributeValueMinMacLimit()
		{
			limit = 0;

			// The leaf is fixed through the base setter, because the override below ignores
			// assignments.
			base.Leaf = TekLeafAttribute.MinMacLimit;
		}

		public TekAttributeValueMinMacLimit(
			ushort limit)
			: this()
		{
			 Limit = limit;
        }

		public ushort Limit
		{
			get => limit;
			// Setting the current value does nothing and raises no PropertyChanged event.
			set
			{
				if (value == Limit)
				{
					return;
				}
				limit = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Limit)));
			}
		}

		/// <summary>
		/// This is true for any widthCache up to 127. At 128 or more it is false, and Limit is
		/// neither written, counted nor read.
		/// </summary>
		public bool HasLimit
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
			// Only MinMacLimit is accepted, and accepting it changes nothing; any other value
			// throws MessageFrameworkOperationException.
			set
			{
				if (value != TekLeafAttribute.MinMacLimit) 
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + nameof(TekLeafAttribute.MinMacLimit));
				}
			}
		}
	
		public bool Equals(TekAttributeValueMinMacLimit other)
		{
			if (other == null)
			{
				return false;
			}		
			// The base comparison must pass first; then Limit and its presence flag must both
			// match.
			if (base.Equals(other))
			{
				if (!Limit.Equals(other.Limit))
				{
					return false;
				}
				if (HasLimit != other.HasLimit)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		
		public override bool Equals(TekAttributeValueBase other)
		{
			// A subclass instance passes the type test and is compared as this type; null or an
			// unrelated leaf type yields false.
			return (other != null) && typeof(TekAttributeValueMinMacLimit).IsAssignableFrom(other.GetType()) && Equals((TekAttributeValueMinMacLimit) other);
		}
		
		public override void Pack(BinaryWriter writer)
		{

			base.Pack(writer);

			if (HasLimit)
			{
				writer.Write(Limit);
			}
		}
		
		public TekAttributeValueMinMacLimit CloneSpecific()
		{
			TekAttributeValueMinMacLimit clone = new TekAttributeValueMinMacLimit();
			clone.Limit = Limit;
			return clone;
		}

		/// <summary>
		/// For example, widthCache 10 gives HasLimit true and a length of 2, while widthCache 200
		/// gives 0.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int bytelen = 0;
			if (HasLimit)
			{
				bytelen += 2;
			}
			return bytelen;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// A short stream or another read error surfaces as MessageUnpackException("Limit")
				// rather than the original exception.
				if (HasLimit)
				{
					Limit = reader.ReadUInt16();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Limit");
			}

            // The rest of the underlying stream after the limit is kept; the count comes from its
            // Length minus its Position.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	internal class TekAttributeValueMinMacLimitDescriptor : StructureDescriptor<TekAttributeValueMinMacLimit>
	{
		public TekAttributeValueMinMacLimitDescriptor()
		    : base("TekAttributeValueMinMacLimit", "Tek Attribute Value Min MAC Limit", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TekAttributeValueMinMacLimit_LimitFieldDescriptor(), 
			};
		}
	}

	internal class TekAttributeValueMinMacLimit_LimitFieldDescriptor : FieldDescriptor<System.UInt16, TekAttributeValueMinMacLimit>
	{
		public TekAttributeValueMinMacLimit_LimitFieldDescriptor()
			: base("Limit", "Limit", "")
		{
		}

		public override System.UInt16 GetValue(TekAttributeValueMinMacLimit parent)
		{
			return parent.Limit;
		}

		public override void SetValue(TekAttributeValueMinMacLimit parent, System.UInt16 value)
		{
			parent.Limit = value;
		}

		/// <summary>
		/// Presence is reported from HasLimit, so the framework skips the field once widthCache
		/// reaches 128.
		/// </summary>
		public override bool GetHasValue(TekAttributeValueMinMacLimit parent)
		{
			return parent.HasLimit;
		}
	}
}
