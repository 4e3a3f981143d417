/*
 * Describes TelbezoOnuAuthenticationResultCode to the message framework as a byte-valued enum that
 * is not a flag set. It lists four result members by name under the Telbezo category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// Descriptor for <see cref="TelbezoOnuAuthenticationResultCode"/>
    /// </summary>
    internal sealed class TelbezoOnuAuthenticationResultCodeDescriptor : EnumDescriptor<TelbezoOnuAuthenticationResultCode, byte> {
        /* IEnumDescriptor Overrides */

        public override string ShortName {
            get { return "TelbezoOnuAuthenticationResultCode"; }
        }

        public override string LongName {
            get { return "Telbezo ONU Authentication Result Code"; }
        }

        public override string Description {
            get { return "Possible ONU TELBEZO authentication results"; }
        }

        public override ICategory Category {
            get { return Categories.Telbezo; }
        }

        public override bool Flags {
            // Returns false, so the members are listed as single values rather than flag bits.
            get { return false; }
        }

        /* IEnumDescriptor Overrides */

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            // Every entry has an empty description, so only the short and long names tell the
            // result codes apart. Each value is the enum member cast to byte.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("Success", "Success", "", (byte)TelbezoOnuAuthenticationResultCode.Success),
                new EnumEntryDescriptor<byte>("LoidDoesNotExist", "Loid Does Not Exist", "", (byte)TelbezoOnuAuthenticationResultCode.LoidDoesNotExist),
                new EnumEntryDescriptor<byte>("WrongPassword", "Wrong Password", "", (byte)TelbezoOnuAuthenticationResultCode.WrongPassword),
                new EnumEntryDescriptor<byte>("LoidConflict", "Loid Conflict", "", (byte)TelbezoOnuAuthenticationResultCode.LoidConflict),
            };
        }
    }
}
