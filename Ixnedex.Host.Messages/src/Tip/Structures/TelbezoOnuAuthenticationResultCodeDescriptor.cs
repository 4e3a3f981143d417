using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A descriptor for a TelbezoOnuAuthenticationResultCode
    /// </summary>
    internal class TelbezoOnuAuthenticationResultCodeDescriptor : EnumDescriptor<TelbezoOnuAuthenticationResultCode, byte>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoOnuAuthenticationResultCodeDescriptor()
            : base("TelbezoOnuAuthenticationResultCode", "Telbezo ONU Authentication Result Code", "Possible ONU TELBEZO authentication results", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Gets the entries for this <see cref="EnumDescriptor{TelbezoOnuAuthenticationResultCode, byte}"/>
        /// </summary>
        /// <returns>The entries for this <see cref="EnumDescriptor{TelbezoOnuAuthenticationResultCode, byte}"/></returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Wire values run from 0 to 3. Success is 0, so a zeroed result byte reads as success.
            EnumEntryDescriptor<byte>[] ret = new EnumEntryDescriptor<byte>[4];
            // The descriptions are left empty, so only the display names describe these codes.
            ret[0] = new EnumEntryDescriptor<byte>("Success", "Success", "", 0);
            ret[1] = new EnumEntryDescriptor<byte>("LoidDoesNotExist", "Loid Does Not Exist", "", 1);
            ret[2] = new EnumEntryDescriptor<byte>("WrongPassword", "Wrong Password", "", 2);
            ret[3] = new EnumEntryDescriptor<byte>("LoidConflict", "Loid Conflict", "", 3);
            return ret;
        }
    }
}
