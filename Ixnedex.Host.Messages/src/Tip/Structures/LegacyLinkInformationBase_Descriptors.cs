/*
 * Describes each LegacyLinkInformationBase field to the message framework with a name, display
 * name and description, plus a getter and setter that pass straight through to the structure's
 * properties. LegacyLinkInformationBaseDescriptor lists the seven field descriptors in the order
 * Pack writes the fields. The ProductCode, ProductVersion and Llid descriptors request hexadecimal
 * display. SetValue uses the property setters, so values set this way get the same checks and
 * change notifications as direct assignment.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Field descriptor for Oui field
    /// </summary>
    internal class LegacyLinkInformationBase_VendorOuiFieldDescriptor : FieldDescriptor<Oui, LegacyLinkInformationBase>
    {
        public LegacyLinkInformationBase_VendorOuiFieldDescriptor()
            : base("VendorOui", "Vendor OUI", "The IEEE OUI of the manufacture of the ONU (as retrieved from ONU personality)")
        {
        }

        public override Oui GetValue(LegacyLinkInformationBase parent)
        {
            return parent.VendorOui;
        }

        /// <summary>
        /// The value goes through the VendorOui setter, so null throws ArgumentNullException and
        /// the instance already held raises no PropertyChanged.
        /// </summary>
        public override void SetValue(LegacyLinkInformationBase parent, Oui value)
        {
            parent.VendorOui = value;
        }
    }

    /// <summary>
    /// Field descriptor for Ushort field
    /// </summary>
    internal class LegacyLinkInformationBase_ProductCodeFieldDescriptor : FieldDescriptor<ushort, LegacyLinkInformationBase>
    {
        public LegacyLinkInformationBase_ProductCodeFieldDescriptor()
            : base("ProductCode", "Product Code", "The product code of the ONU (as retrieved from ONU personality)")
        {
        }

        /// <summary>
        /// This override makes product codes display in hexadecimal.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        /// <summary>
        /// A ushort is returned by value, so changing the result does not change the parent; use
        /// SetValue to change it.
        /// </summary>
        public override ushort GetValue(LegacyLinkInformationBase parent)
        {
            return parent.ProductCode;
        }

        public override void SetValue(LegacyLinkInformationBase parent, ushort value)
        {
            // An equal value leaves the structure unchanged and raises no PropertyChanged.
            parent.ProductCode = value;
        }
    }

    /// <summary>
    /// Field descriptor for Ushort field
    /// </summary>
    internal class LegacyLinkInformationBase_ProductVersionFieldDescriptor : FieldDescriptor<ushort, LegacyLinkInformationBase>
    {
        public LegacyLinkInformationBase_ProductVersionFieldDescriptor()
            : base("ProductVersion", "Product Version", "The product version of the ONU (as retrieved from ONU personality)")
        {
        }

        /// <summary>
        /// Uses the same hexadecimal display as ProductCode.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override ushort GetValue(LegacyLinkInformationBase parent)
        {
            return parent.ProductVersion;
        }

        public override void SetValue(LegacyLinkInformationBase parent, ushort value)
        {
            parent.ProductVersion = value;
        }
    }

    /// <summary>
    /// Field descriptor for Ushort field
    /// </summary>
    internal class LegacyLinkInformationBase_LlidFieldDescriptor : FieldDescriptor<ushort, LegacyLinkInformationBase>
    {
        public LegacyLinkInformationBase_LlidFieldDescriptor()
            : base("Llid", "LLID", "The currently assigned LLID")
        {
        }

        /// <summary>
        /// LLIDs are displayed in hexadecimal as well.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        /// <summary>
        /// The LLID is a plain 16-bit value, and neither this descriptor nor the setter checks its
        /// range.
        /// </summary>
        public override ushort GetValue(LegacyLinkInformationBase parent)
        {
            return parent.Llid;
        }

        public override void SetValue(LegacyLinkInformationBase parent, ushort value)
        {
            parent.Llid = value;
        }
    }

    /// <summary>
    /// Field descriptor for Ushort field
    /// </summary>
    internal class LegacyLinkInformationBase_RttFieldDescriptor : FieldDescriptor<ushort, LegacyLinkInformationBase>
    {
        /// <summary>
        /// Rtt does not override DisplayMode, so it keeps the base display mode.
        /// </summary>
        public LegacyLinkInformationBase_RttFieldDescriptor()
            : base("Rtt", "Rtt", "The current round trip time (range value)")
        {
        }

        public override ushort GetValue(LegacyLinkInformationBase parent)
        {
            return parent.Rtt;
        }

        public override void SetValue(LegacyLinkInformationBase parent, ushort value)
        {
            // The value goes through the Rtt setter and is packed as two bytes.
            parent.Rtt = value;
        }
    }

    /// <summary>
    /// Field descriptor for LegacyOnuInfoExtension field
    /// </summary>
    internal class LegacyLinkInformationBase_TekExtensionsFieldDescriptor : FieldDescriptor<LegacyOnuInfoExtension, LegacyLinkInformationBase>
    {
        public LegacyLinkInformationBase_TekExtensionsFieldDescriptor()
            : base("TekExtensions", "Tek Extensions", "The supported vendor-specific extensions")
        {
        }

        public override LegacyOnuInfoExtension GetValue(LegacyLinkInformationBase parent)
        {
            return parent.TekExtensions;
        }

        /// <summary>
        /// The setter accepts any LegacyOnuInfoExtension subtype but rejects null.
        /// </summary>
        public override void SetValue(LegacyLinkInformationBase parent, LegacyOnuInfoExtension value)
        {
            parent.TekExtensions = value;
        }
    }

    /// <summary>
    /// Field descriptor for ByteStructureLuList<LegacyOnuInfoTlv> field
    /// </summary>
    internal class LegacyLinkInformationBase_TlvsFieldDescriptor : FieldDescriptor<BoundedList<LegacyOnuInfoTlv>, LegacyLinkInformationBase>
    {
        public LegacyLinkInformationBase_TlvsFieldDescriptor()
            : base("Tlvs", "Tlvs", "Extra information TLVs")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The ListFieldInfo is built with null for both arguments, but the Tlvs setter still
            // enforces the list's bounds.
            return new ListFieldInfo<LegacyOnuInfoTlv>(null, null);
        }

        public override BoundedList<LegacyOnuInfoTlv> GetValue(LegacyLinkInformationBase parent)
        {
            // Returns the structure's own list, not a copy, so edits to its entries reach the
            // structure without going through the Tlvs setter.
            return parent.Tlvs;
        }

        /// <summary>
        /// The setter throws ArgumentNullException for null, and ArgumentException unless the new
        /// list has the same MinimumEntries and MaximumEntries as the current one.
        /// </summary>
        public override void SetValue(LegacyLinkInformationBase parent, BoundedList<LegacyOnuInfoTlv> value)
        {
            parent.Tlvs = value;
        }
    }

    /// <summary>
    /// Descriptor for the data structure
    /// </summary>
    internal class LegacyLinkInformationBaseDescriptor : StructureDescriptor<LegacyLinkInformationBase>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LegacyLinkInformationBaseDescriptor()
            : base("LegacyLinkInformationBase", "Legacy Link Information Base", "ONU/Link information base structure", Categories.OnuManagement)
        {
        }

        /// <summary>
        /// Gets the fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order matches Pack and Unpack: OUI, product code, product version, LLID, RTT,
            // extensions, then TLVs. Each call builds a new array and new descriptors.
            return new IFieldDescriptor[]
            {
                new LegacyLinkInformationBase_VendorOuiFieldDescriptor(),
                new LegacyLinkInformationBase_ProductCodeFieldDescriptor(),
                new LegacyLinkInformationBase_ProductVersionFieldDescriptor(),
                new LegacyLinkInformationBase_LlidFieldDescriptor(),
                new LegacyLinkInformationBase_RttFieldDescriptor(),
                new LegacyLinkInformationBase_TekExtensionsFieldDescriptor(),
                new LegacyLinkInformationBase_TlvsFieldDescriptor()
            };
        }
    }
}
