/*
 * Models the DynMacTbl leaf of a Tek attribute value, a variant with no typed fields of its own.
 * Its specific length is zero, and packing writes only what the base writes. On unpack, every byte
 * left in the stream is kept in unparsedBytes. The descriptor accordingly exposes an empty field
 * list.
 */
using System;
using System.IO;
using System.Reflection;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekAttributeValueDynMacTbl: TekAttributeValueBase, IEquatable<TekAttributeValueDynMacTbl>
	{
		public TekAttributeValueDynMacTbl()
		{

			// The Leaf override below never stores a value, so the leaf has to be set through the
			// base setter here, in the constructor.
			base.Leaf = TekLeafAttribute.DynMacTbl;
		}

		public override TekLeafAttribute Leaf
		{
			get
			{
 				return base.Leaf;
			}
			// Any value other than DynMacTbl throws. DynMacTbl itself is accepted but ignored,
			// leaving the stored leaf unchanged.
			set
			{
				if (value != TekLeafAttribute.DynMacTbl) 
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + nameof(TekLeafAttribute.DynMacTbl));
				}
			}
		}
	
		public bool Equals(TekAttributeValueDynMacTbl other)
		{
			if (other == null)
			{
				return false;
			}		
			if (base.Equals(other))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// IsAssignableFrom admits this type and any subclass of it. Null, or any other
		/// TekAttributeValueBase, compares unequal.
		/// </summary>
		public override bool Equals(TekAttributeValueBase other)
		{
			return (other != null) && typeof(TekAttributeValueDynMacTbl).IsAssignableFrom(other.GetType()) && Equals((TekAttributeValueDynMacTbl) other);
		}
		
		public override void Pack(BinaryWriter writer)
		{

			base.Pack(writer);

		}
		
		/// <summary>
		/// There is nothing specific to copy, so the clone is a fresh instance whose leaf is preset
		/// by the constructor.
		/// </summary>
		public TekAttributeValueDynMacTbl CloneSpecific()
		{
			TekAttributeValueDynMacTbl clone = new TekAttributeValueDynMacTbl();
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int bytelen = 0;
			return bytelen;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{

            // The count of remaining bytes is the underlying stream's Length minus its Position,
            // so that stream must report both. The bytes are kept rather than dropped.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

		}
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	internal class TekAttributeValueDynMacTblDescriptor : StructureDescriptor<TekAttributeValueDynMacTbl>
	{
		public TekAttributeValueDynMacTblDescriptor()
		    : base("TekAttributeValueDynMacTbl", "Tek Attribute Value Dyn MAC Tbl", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
