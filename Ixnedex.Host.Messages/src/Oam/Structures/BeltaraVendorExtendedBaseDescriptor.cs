/*
 * Describes the BeltaraVendorExtendedBase family as a classified structure keyed by BeltaraOpCode.
 * The Op field descriptor passed to the base constructor is the classifier, and Op is also listed
 * as the only common field. GetSubStructures maps each opcode to its concrete type, in step with
 * the branches of BeltaraVendorExtendedBase.StaticUnpack.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraVendorExtendedBaseDescriptor : ClassifiedStructureDescriptor<BeltaraVendorExtendedBase, BeltaraOpCode>
    {
        public BeltaraVendorExtendedBaseDescriptor()
            : base("BeltaraVendorExtendedBase", "Beltara Vendor Extended Base", "", Categories.Misc, null, new BeltaraVendorExtendedBase_OpFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new BeltaraVendorExtendedBase_OpFieldDescriptor(),
            };
        }

        /// <summary>
        /// Keep this list matched with StaticUnpack. An opcode listed here but missing there still
        /// unpacks as BeltaraVendorExtendedUnknown.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<BeltaraOpCode>> GetSubStructures()
        {
            return new[]
            {
                new SubStructureDescriptor<BeltaraOpCode>(typeof(BeltaraVendorExtendedUnknown)),
                new SubStructureDescriptor<BeltaraOpCode>(typeof(TekVendorExtendedInfo), BeltaraOpCode.Info),
                new SubStructureDescriptor<BeltaraOpCode>(typeof(TekVendorExtendedGetRequest), BeltaraOpCode.GetRequest),
                new SubStructureDescriptor<BeltaraOpCode>(typeof(TekVendorExtendedGetResponse), BeltaraOpCode.GetResponse),
                new SubStructureDescriptor<BeltaraOpCode>(typeof(BeltaraVendorExtendedSetRequest), BeltaraOpCode.SetRequest),
                new SubStructureDescriptor<BeltaraOpCode>(typeof(BeltaraVendorExtendedSetResponse), BeltaraOpCode.SetResponse),
                new SubStructureDescriptor<BeltaraOpCode>(typeof(BeltaraVendorExtendedMulticastRegister), BeltaraOpCode.MulticastRegister),
                new SubStructureDescriptor<BeltaraOpCode>(typeof(BeltaraVendorExtendedMulticastRegisterResponse), BeltaraOpCode.MulticastRegisterResponse),
            };
        }
    }

    internal class BeltaraVendorExtendedBase_OpFieldDescriptor : FieldDescriptor<BeltaraOpCode, BeltaraVendorExtendedBase>
    {
        public BeltaraVendorExtendedBase_OpFieldDescriptor()
            : base("Op", "Op", "")
        {
        }

        public override BeltaraOpCode GetValue(BeltaraVendorExtendedBase parent)
        {
            return parent.Op;
        }

        /// <summary>
        /// The Op setter raises PropertyChanged only when the value actually changes.
        /// </summary>
        public override void SetValue(BeltaraVendorExtendedBase parent, BeltaraOpCode value)
        {
            parent.Op = value;
        }
    }
}
