using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Describes the renegotiate action for tools.
    /// </summary>
    internal class TelbezoActionValueAutoRenegotiateDescriptor
        : StructureDescriptor<TelbezoActionValueAutoRenegotiate>
    {
        public TelbezoActionValueAutoRenegotiateDescriptor()
            : base("TelbezoActionValueAutoRenegotiate", "TELBEZO Action Value Auto Renegotiate", "",
            Categories.Misc, null) {}


        /// <summary>
        /// Gets all field info descriptors for the fields of this message
        /// in the order they occur in the packed byte array.
        /// </summary>
        /// <returns>
        /// An IEnumerable containing IField all field info descriptors.
        /// </returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty because the action carries no fields of its own.
            return new IFieldDescriptor[]
                {
                };
        }
    }
}
