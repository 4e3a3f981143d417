/*
 * Describes the MxU global parameters family to the message framework as a classified structure
 * whose width byte picks the concrete type. Width is the only common field and is passed in as the
 * classifier. The sub-structure list maps IPv4 and IPv6 to their own classes and gives the Unknown
 * class no key. This is the same choice StaticUnpack makes when it falls back to Unknown for any
 * other width.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoMxuGlobalParamsBaseDescriptor : ClassifiedStructureDescriptor<TelbezoMxuGlobalParamsBase, TelbezoMxuGlobalParamsWidth>
    {
        /// <summary>
        /// The width field descriptor passed last is the classifier that selects the sub-structure.
        /// </summary>
        public TelbezoMxuGlobalParamsBaseDescriptor()
            : base("TelbezoMxuGlobalParamsBase", "TELBEZO MxU Global Params Base", "", Categories.Misc, null, new TelbezoMxuGlobalParamsBase_WidthFieldDescriptor())
        {
        }


        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            var retVal = new IFieldDescriptor[1];
            // Only Width is common to every variant; all other fields belong to the
            // sub-structures.
            retVal[0] = new TelbezoMxuGlobalParamsBase_WidthFieldDescriptor();

            return retVal;
        }

        public override IEnumerable<SubStructureDescriptor<TelbezoMxuGlobalParamsWidth>> GetSubStructures()
        {
            var retVal = new SubStructureDescriptor<TelbezoMxuGlobalParamsWidth>[3];

            // Given no classifier value, Unknown covers every width not listed below.
            retVal[0] = new SubStructureDescriptor<TelbezoMxuGlobalParamsWidth>(typeof (TelbezoMxuGlobalParamsUnknown));
            retVal[1] = new SubStructureDescriptor<TelbezoMxuGlobalParamsWidth>(typeof (TelbezoMxuGlobalParamsIPv4),
                                                                            TelbezoMxuGlobalParamsWidth.IPv4);
            retVal[2] = new SubStructureDescriptor<TelbezoMxuGlobalParamsWidth>(typeof (TelbezoMxuGlobalParamsIPv6),
                                                                            TelbezoMxuGlobalParamsWidth.IPv6);

            return retVal;
        }
    }

    internal class TelbezoMxuGlobalParamsBase_WidthFieldDescriptor :
        FieldDescriptor<TelbezoMxuGlobalParamsWidth, TelbezoMxuGlobalParamsBase>
    {
        public TelbezoMxuGlobalParamsBase_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }

        public override TelbezoMxuGlobalParamsWidth GetValue(TelbezoMxuGlobalParamsBase parent)
        {
            return parent.Width;
        }

        public override void SetValue(TelbezoMxuGlobalParamsBase parent, TelbezoMxuGlobalParamsWidth value)
        {
            // Goes through the Width property, which skips an unchanged value and otherwise raises
            // PropertyChanged.
            parent.Width = value;
        }
    }
}
