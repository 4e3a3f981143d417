/*
 * Registers TELBEZO descriptors with the message framework: an enum descriptor for the ONU
 * protection type, stored as a byte, and a classified structure descriptor for multicast strip
 * info, whose StripMode value picks which subclass describes the rest of the structure. The
 * StripMode field descriptor serves both as the classifier passed to the base constructor and as
 * the only common field.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    ///Enumeration descriptor for TelbezoOnuProtectionType.
    /// </summary>
    /// <exclude/>
    internal class TelbezoOnuProtectionTypeDescriptor : EnumDescriptor<TelbezoOnuProtectionType, byte>
    {
        public TelbezoOnuProtectionTypeDescriptor() : base("TelbezoOnuProtectionType", "TELBEZO ONU Protection Type", "TELBEZO ONU Protection Type", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Maps each entry name to its byte value: NotSupported is 0, TypeC is 1 and TypeD is 2.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[3]{
new EnumEntryDescriptor<byte>("NotSupported", "Not Supported", "Not Support", (byte)0) ,
new EnumEntryDescriptor<byte>("TypeC", "Type C", "Type C", (byte)1) ,
new EnumEntryDescriptor<byte>("TypeD", "Type D", "Type D", (byte)2) 
};
        }
    }

    /// <summary>
    ///Classified Structure descriptor for TelbezoOnuMulticastStripInfo.
    /// </summary>
    /// <exclude/>
    internal class TelbezoOnuMulticastStripInfoDescriptor : ClassifiedStructureDescriptor<TelbezoOnuMulticastStripInfo, TelbezoOnuMulticastStripMode>
    {
        /// <summary>
        /// The StripMode field descriptor passed here is the classifier whose value is matched
        /// against the keys returned by GetSubStructures.
        /// </summary>
        public TelbezoOnuMulticastStripInfoDescriptor() : base("TelbezoOnuMulticastStripInfo", "TELBEZO ONU Multicast Strip Info", "ONU Telbezo Port Multicast Strip Data", Categories.Telbezo, null, new TelbezoOnuMulticastStripInfo_StripModeFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[1]{
new TelbezoOnuMulticastStripInfo_StripModeFieldDescriptor()
};
        }
        public override IEnumerable<SubStructureDescriptor<TelbezoOnuMulticastStripMode>> GetSubStructures()
        {
            // StripMode 0 selects TelbezoOnuMulticastStripInfoNoStrip, 1 selects
            // TelbezoOnuMulticastStripInfoStrip and 2 selects TelbezoOnuMulticastStripInfoSwitch;
            // each key is written as a byte literal cast to the enum type.
            return new SubStructureDescriptor<TelbezoOnuMulticastStripMode>[3]{
new SubStructureDescriptor<TelbezoOnuMulticastStripMode>(typeof (TelbezoOnuMulticastStripInfoNoStrip), (TelbezoOnuMulticastStripMode)(byte)(0)),
new SubStructureDescriptor<TelbezoOnuMulticastStripMode>(typeof (TelbezoOnuMulticastStripInfoStrip), (TelbezoOnuMulticastStripMode)(byte)(1)),
new SubStructureDescriptor<TelbezoOnuMulticastStripMode>(typeof (TelbezoOnuMulticastStripInfoSwitch), (TelbezoOnuMulticastStripMode)(byte)(2))
};
        }

    }


    /// <summary>
    ///Field Descriptor for TelbezoOnuMulticastStripInfo_StripMode
    /// </summary>
    internal class TelbezoOnuMulticastStripInfo_StripModeFieldDescriptor : FieldDescriptor<TelbezoOnuMulticastStripMode, TelbezoOnuMulticastStripInfo>
    {
        public TelbezoOnuMulticastStripInfo_StripModeFieldDescriptor() : base("StripMode", "Strip Mode", "TELBEZO Onu Multicast Strip Mode")
        {

        }

        public override TelbezoOnuMulticastStripMode GetValue(TelbezoOnuMulticastStripInfo parent)
        {
            return parent.StripMode;
        }

        public override void SetValue(TelbezoOnuMulticastStripInfo parent, TelbezoOnuMulticastStripMode value)
        { parent.StripMode = value; }
    }
}
