/*
 * Exposes the Length of a LegacyOnuInfoTlv to the framework as a field that is only read.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class LegacyOnuInfoTlv_LengthFieldDescriptor : FieldDescriptor<ushort, LegacyOnuInfoTlv>
    {
        public LegacyOnuInfoTlv_LengthFieldDescriptor()
            : base("Length", "Length", "The length of the data in this TLV")
        {

        }

        /// <summary>
        /// Returning false tells callers that check it not to write Length. This class defines no
        /// SetValue override.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override ushort GetValue(LegacyOnuInfoTlv parent)
        {
            return parent.Length;

        }
    }
}
