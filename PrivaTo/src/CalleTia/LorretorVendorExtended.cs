/*
 * Declares the frame types for one vendor OUI and the attribute that tags them by op value. The
 * base class carries VendorSpecOamClassifier(0) and reports Oui.Lorretor through GetClassifier,
 * and DefaultLorretorVendorExtended keeps whatever follows op as raw bytes.
 */
using System;
using Utilities;
using AutoPacker;
using StandardOam;

namespace CalleTia
{
    /// <summary>
    /// Vendor-extended frames for this OUI. op picks the subclass, and ops without a class fall to
    /// DefaultLorretorVendorExtended.
    /// </summary>
    [VendorSpecOamClassifier(0)]
    public class LorretorVendorExtendedBase : VendorExtendedOam
    {
        [MessageField(0x20BC)]
        [ClassifiedBy(typeof(LorretorVendorExtendedClassifier))]
        public LorretorOpCode op;

        /// <summary>
        /// Static and parameterless, so the OUI can be read from the type without an instance.
        /// </summary>
        public static object GetClassifier()
        {
            return Oui.Lorretor;
        }
    }

    [LorretorVendorExtendedClassifier()]
    public class DefaultLorretorVendorExtended : LorretorVendorExtendedBase
    {
        [MessageField(0x220FC)]
        public byte[] val = new byte[0];
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class LorretorVendorExtendedClassifier : ObjectClassifierAttribute
    {
        public LorretorVendorExtendedClassifier(object classifier) : base(classifier) { }
        public LorretorVendorExtendedClassifier() : base() { }
    }
}
