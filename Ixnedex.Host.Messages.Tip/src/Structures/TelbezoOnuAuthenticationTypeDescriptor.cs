/*
 * Describes TelbezoOnuAuthenticationType to the message framework as a byte-valued enum under the
 * Telbezo category, with exactly one member listed.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Descriptor for <see cref="TelbezoOnuAuthenticationType"/>
    /// </summary>
    internal sealed class TelbezoOnuAuthenticationTypeDescriptor : EnumDescriptor<TelbezoOnuAuthenticationType, byte> {
        /* IEnumDescriptor Overrides */

        public override string ShortName {
            get { return "TelbezoOnuAuthenticationType"; }
        }

        public override string LongName {
            get { return "Telbezo ONU Authentication Type"; }
        }

        public override string Description {
            get { return "Possible ONU TELBEZO authentication types"; }
        }

        public override ICategory Category {
            get { return Categories.Telbezo; }
        }

        public override bool Flags {
            get { return false; }
        }

        /* IEnumDescriptor Overrides */

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            // Only LoidPassword is exposed. Any other member of the enum would need its own entry
            // here to appear.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("LoidPassword", "Loid Password", "", (byte)TelbezoOnuAuthenticationType.LoidPassword),
            };
        }
    }
}
