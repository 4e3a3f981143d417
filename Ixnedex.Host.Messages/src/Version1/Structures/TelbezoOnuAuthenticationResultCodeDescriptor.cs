using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the results of the ONU telbezo authentication result code.
    /// </summary>
    internal class TelbezoOnuAuthenticationResultCodeDescriptor:EnumDescriptor<TelbezoOnuAuthenticationResultCode,byte>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuAuthenticationResultCodeDescriptor"/> class.
        /// </summary>
        public TelbezoOnuAuthenticationResultCodeDescriptor()
            : base("TelbezoOnuAuthenticationResultCode", "Telbezo ONU Authentication Result Code", "Possible ONU TELBEZO authentication results", Ixnedex.Host.Messages.Categories.Telbezo, false)
        {
        }


        /// <summary>
        /// Gets the sequence of possible values.
        /// </summary>
        /// <value>
        /// The entry descriptors.
        /// </value>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry's wire value is the enum member cast to byte, so renumbering the enum
            // changes what is sent and received. Keeping the list in sync with the enum is manual:
            // a new member left out here is not described.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Success", "Success", "", (byte) TelbezoOnuAuthenticationResultCode.Success),
                new EnumEntryDescriptor<byte>("LoidDoesNotExist", "Loid Does Not Exist", "", (byte) TelbezoOnuAuthenticationResultCode.LoidDoesNotExist),
                new EnumEntryDescriptor<byte>("WrongPassword", "Wrong Password", "", (byte) TelbezoOnuAuthenticationResultCode.WrongPassword),
                new EnumEntryDescriptor<byte>("LoidConflict", "Loid Conflict", "", (byte) TelbezoOnuAuthenticationResultCode.LoidConflict),
            };
        }
    }
}
