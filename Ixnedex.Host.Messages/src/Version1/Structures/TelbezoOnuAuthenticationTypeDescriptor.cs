using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Represents a descriptor of TelbezoOnuAuthenticationType
    /// </summary>
    internal class TelbezoOnuAuthenticationTypeDescriptor : EnumDescriptor<TelbezoOnuAuthenticationType, byte>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuAuthenticationTypeDescriptor" /> class.
        /// </summary>
        public TelbezoOnuAuthenticationTypeDescriptor()
            : base(
                "TelbezoOnuAuthenticationType",
                "Telbezo ONU Authentication Type",
                "Possible ONU TELBEZO authentication types",
                Categories.Telbezo,
                false)
        {
        }

        /// <summary>
        /// Gets all entries in the enumeration
        /// </summary>
        /// <returns>A list of all entry descriptors in the enumeration</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries are listed with their wire byte values, so a new entry must take an unused
            // byte value and keep the existing ones unchanged.
            return new EnumEntryDescriptor<byte>[]
                       {
                           new EnumEntryDescriptor<byte>("LoidPassword", "Loid Password", "", 0x01),
                           new EnumEntryDescriptor<byte>("Nak", "NAK", "", 0x02),
                       };
        }
    }
}
