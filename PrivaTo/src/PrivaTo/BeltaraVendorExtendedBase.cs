using System;
using AutoPacker;
using StandardOam;
using Utilities;

namespace PrivaTo
{
    /// <summary>
    /// Vendor-extended frames for this OUI. op picks the subclass (BeltaraVendorExtendedClassifier).
    /// </summary>
    [VendorSpecOamClassifier(0)]
    public class BeltaraVendorExtendedBase : VendorExtendedOam
    {
        [MessageField(0x20BC)]
        [ClassifiedBy(typeof(BeltaraVendorExtendedClassifier))]
        public BeltaraOpCode op;

        /// <summary>
        /// Supplies the OUI value this base is classified under.
        /// </summary>
        public static object GetClassifier()
        {
            return Oui.Tek;
        }
    }
}
