/*
 * Describes OrganizationSpecificInfoBase to the message framework as a classified structure whose
 * OUI field picks the concrete subtype, with a Length field that can only be read. The structure
 * descriptor hands its base the length-field info and the OUI field descriptor. It lists Length
 * and Oui as common fields and maps OUI values to the Tek, Telbezo or unknown subtype. Unparsed
 * bytes are always taken from the parent object itself, through the nested length info class.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class OrganizationSpecificInfoBaseDescriptor : ClassifiedStructureDescriptor<OrganizationSpecificInfoBase, WellKnownOui>
    {
        public OrganizationSpecificInfoBaseDescriptor()
            : base(
                   "OrganizationSpecificInfoBase", 
                   "Organization Specific Info Base", 
                   "", 
                   Categories.Misc, 
                   new OrganizationSpecificInfoBaseLengthFieldInfo(), 
                   new OrganizationSpecificInfoBase_OuiFieldDescriptor())
        {
        }

        /// <summary>
        /// Builds new descriptor objects on every call, so callers never share field descriptor
        /// instances through this list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] 
            { 
                new OrganizationSpecificInfoBase_LengthFieldDescriptor(), 
                new OrganizationSpecificInfoBase_OuiFieldDescriptor() 
            };
        }

        public override IEnumerable<SubStructureDescriptor<WellKnownOui>> GetSubStructures()
        {
            // The entry given no OUI is the fallback, so any OUI other than Tek or Telbezo unpacks as
            // OrganizationSpecificInfoUnknown.
            return new SubStructureDescriptor<WellKnownOui>[]
            {
                new SubStructureDescriptor<WellKnownOui>(typeof(OrganizationSpecificInfoUnknown)),
                new SubStructureDescriptor<WellKnownOui>(typeof(OrganizationSpecificInfoTek), WellKnownOui.Tek),
                new SubStructureDescriptor<WellKnownOui>(typeof(OrganizationSpecificInfoTelbezo), WellKnownOui.Telbezo)
            };
        }

        /// <summary>
        /// Gives the framework a fixed description of the Length field. Every member returns a
        /// constant or a new object, except GetUnparsedBytes, which depends on the parent passed
        /// in.
        /// </summary>
        private class OrganizationSpecificInfoBaseLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            public IFieldDescriptor Field
            {
                // A new Length field descriptor is created on each read of this property, the same
                // type that GetCommonFields lists.
                get { return new OrganizationSpecificInfoBase_LengthFieldDescriptor(); }
            }

            public int Add
            {
                // The value is the constant 2 for every instance.
                get { return 2; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.None; }
            }

            /// <summary>
            /// The cast means a parent that is not an OrganizationSpecificInfoBase throws
            /// InvalidCastException rather than returning bytes.
            /// </summary>
            public IList<byte> GetUnparsedBytes(object parent)
            {
                return ((OrganizationSpecificInfoBase)parent).GetUnparsedBytes();
            }

            #endregion
        }
    }

    internal class OrganizationSpecificInfoBase_LengthFieldDescriptor : FieldDescriptor<byte, OrganizationSpecificInfoBase>
    {
        public OrganizationSpecificInfoBase_LengthFieldDescriptor()
            : base(
                   "Length", 
                   "Length", 
                   "")
        {
        }

        /// <summary>
        /// Length has no SetValue override and reports false here, so its value only ever comes
        /// from the parent's Length property.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(OrganizationSpecificInfoBase parent)
        {
            return parent.Length;
        }
    }

    internal class OrganizationSpecificInfoBase_OuiFieldDescriptor : FieldDescriptor<WellKnownOui, OrganizationSpecificInfoBase>
    {
        public OrganizationSpecificInfoBase_OuiFieldDescriptor()
            : base(
                   "Oui", 
                   "OUI", 
                   "")
        {
        }

        public override WellKnownOui GetValue(OrganizationSpecificInfoBase parent)
        {
            return parent.Oui;
        }

        public override void SetValue(OrganizationSpecificInfoBase parent, WellKnownOui value)
        {
            parent.Oui = value;
        }
    }
}
