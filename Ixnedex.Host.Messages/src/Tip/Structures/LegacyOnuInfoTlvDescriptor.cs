/*
 * Describes LegacyOnuInfoTlv as a classified structure in which the vendor OUI field chooses which
 * concrete TLV class applies and a length field bounds its content. GetCommonFields lists the OUI
 * and length fields shared by every variant, and GetSubStructures maps OUI values to subclasses.
 * The nested length info tells the framework which field holds the length and how to reach the
 * bytes left unparsed.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LegacyOnuInfoTlvDescriptor : ClassifiedStructureDescriptor<LegacyOnuInfoTlv, WellKnownOui>
    {
        public LegacyOnuInfoTlvDescriptor()
            : base("LegacyOnuInfoTlv", "Legacy ONU Info Tlv", "Base class for ONU information extra TLVs", Categories.OnuManagement, new LegacyOnuInfoTlvLengthFieldInfo(), new LegacyOnuInfoTlv_VendorOuiFieldDescriptor())
        {
        }

        #region ClassifiedStructureDescriptor<LegacyOnuInfoTlv,WellKnownOui> Members

        /// <summary>
        /// Order is VendorOui, then Length; each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]{
                new LegacyOnuInfoTlv_VendorOuiFieldDescriptor(),
                new LegacyOnuInfoTlv_LengthFieldDescriptor()
            };
        }

        public override IEnumerable<SubStructureDescriptor<WellKnownOui>> GetSubStructures()
        {
            // The entry without an OUI is the fallback for unlisted vendors. Telbezo is matched
            // explicitly.
            return new SubStructureDescriptor<WellKnownOui>[]{
                new SubStructureDescriptor<WellKnownOui>(typeof(LegacyOnuInfoTlvUnknown)),
                new SubStructureDescriptor<WellKnownOui>(typeof(LegacyOnuInfoTlvTelbezo), WellKnownOui.Telbezo), 
            };
        }

        private class LegacyOnuInfoTlvLengthFieldInfo : ILengthFieldInfo
        {
            #region ILengthFieldInfo Members

            public IFieldDescriptor Field
            {
                // A new descriptor is created on each access rather than cached.
                get { return new LegacyOnuInfoTlv_LengthFieldDescriptor(); }
            }

            public Int32 Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.None; }
            }

            #endregion

            #region ILengthFieldInfo Members


            public IList<Byte> GetUnparsedBytes(Object parent)
            {
                // The parent must be a LegacyOnuInfoTlv; any other object makes the cast throw
                // InvalidCastException.
                return ((LegacyOnuInfoTlv)parent).GetUnparsedBytes();
            }

            #endregion
        }

        #endregion
    }
}
