/*
 * Registers TekActionValueUnknown as a Misc structure with one byte-list field, Unknown. Unlike
 * the other byte-list descriptors, it also reports whether the field is present, which lets the
 * framework tell when the bytes are not part of the structure.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    
    internal class TekActionValueUnknownDescriptor : StructureDescriptor<TekActionValueUnknown>
    {
        public TekActionValueUnknownDescriptor() : base(
			"TekActionValueUnknown",
            "Tek Action Value Unknown",
            "",
            Categories.Misc,
            null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
				new TekActionValueUnknown_UnknownFieldDescriptor(),
            };
        }
    }

	#region Fields
	
	internal class TekActionValueUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TekActionValueUnknown>
    {
        public TekActionValueUnknown_UnknownFieldDescriptor() : base(
			"Unknown",
            "Unknown",
            "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(
                null,
                null,
                null,
                null);
        }
		
		/// <summary>
		/// The parent's getter returns its stored list, so edits through it change the parent
		/// directly.
		/// </summary>
		public override BoundedList<byte> GetValue(TekActionValueUnknown parent)
        {
            return parent.Unknown;
        }
		
        public override void SetValue(TekActionValueUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }

        /// <summary>
        /// Forwards HasUnknown, which is false once widthCache reaches 128; Pack, the length count
        /// and unpacking then all skip Unknown, e.g. a widthCache of 200 gives no Unknown bytes.
        /// </summary>
        public override bool GetHasValue (TekActionValueUnknown parent)
        {
            return parent.HasUnknown;
        }
    }
	
	#endregion
}
