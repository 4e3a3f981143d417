/*
 * Describes TelbezoManagementObjectUnknown to the message framework as a structure with a single
 * field, Unknown. Its descriptor reads and writes the raw byte list through the object's own
 * property, so the property's null and bounds checks also apply to framework edits.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

//This file was automatically generated.

namespace Ixnedex.Host.Messages.Oam.Structures
{
    partial class TelbezoManagementObjectUnknownDescriptor : StructureDescriptor<TelbezoManagementObjectUnknown>
    {
        /// <summary>
        /// TELBEZO Management Object Unknown
        /// </summary>
        public TelbezoManagementObjectUnknownDescriptor()
            : base(
                "TelbezoManagementObjectUnknown",
                "TELBEZO Management Object Unknown",
                "",
                Categories.Misc,
                null)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new TelbezoManagementObjectUnknown_UnknownFieldDescriptor(),
            };
            return fields;
        }
    }

    partial class TelbezoManagementObjectUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoManagementObjectUnknown>
    {
        /// <summary>
        /// Unknown
        /// </summary>
        public TelbezoManagementObjectUnknown_UnknownFieldDescriptor()
            : base(
                "Unknown",
                "Unknown",
                "")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // All four list settings are null, so no fixed size or other list setting is declared
            // for the byte list.
            return new ListFieldInfo<byte>(null, null, null, null);
        }

            /// <summary>
        /// Gets the value.
        /// </summary>
        public override BoundedList<byte> GetValue(TelbezoManagementObjectUnknown parent)
        {
            return parent.Unknown;
        }
    
        /// <summary>
        /// Sets the value.
        /// </summary>
        public override void SetValue(TelbezoManagementObjectUnknown parent, BoundedList<byte> value)
        {
            // This goes through the Unknown setter, which throws on null or on a list whose bounds
            // differ from the current one.
            parent.Unknown = value;
        }

        public override bool GetHasValue(TelbezoManagementObjectUnknown parent)
        {
            // The field is reported as present only when the object's HasUnknown is true, that is,
            // while its lengthCache is under 128.
            return parent.HasUnknown;
        
        }
    }
}
