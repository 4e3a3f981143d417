/*
 * Describes three enumerations to the message framework: two byte-valued TFTP session enums and
 * one enum of 24-bit company identifiers. Each descriptor pairs fixed naming and category metadata
 * with a list of entries. Every entry carries the enum member's name, a spaced display name, a
 * sentence of text and the member's numeric value. EnumDescriptor takes both the enum type and its
 * raw value type as type arguments, so each entry's value is cast to that raw type.
 */
#region Using Directives

using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures {
    #region TftpSessionStatusCodeDescriptor

    /// <summary>
    /// Maps the status codes of a TFTP session to byte values, covering allocation, transfer,
    /// success and the error outcomes.
    /// </summary>
    internal sealed class TftpSessionStatusCodeDescriptor : EnumDescriptor<TftpSessionStatusCode, byte> {
        #region Properties

        public override string ShortName { get { return "TftpSessionStatusCode"; } }
        public override string LongName { get { return "Tftp Session Status Code"; } }
        public override string Description { get { return "Possible types of TFTP upgrade sessions"; } }
        /// <summary>
        /// Both TFTP descriptors report this same category, which groups them together.
        /// </summary>
        public override ICategory Category { get { return Categories.Tftp; } }
        /// <summary>
        /// Reports that the status codes are single values rather than combinable bits.
        /// </summary>
        public override bool Flags { get { return false; } }

        #endregion

        /// <summary>
        /// Builds a new array on every call, with entries in the order written here. Each value is
        /// the enum member cast to byte, so the numbers follow the enum declaration rather than
        /// being repeated here.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            return new[] {
                new EnumEntryDescriptor<byte>("Allocated", "Allocated", "Transfer is allocated but not yet started", (byte) TftpSessionStatusCode.Allocated),
                new EnumEntryDescriptor<byte>("Transferring", "Transferring", "Transfer is currently transferring", (byte) TftpSessionStatusCode.Transferring),
                new EnumEntryDescriptor<byte>("CompletedSuccess", "Completed Success", "Transfer has completed successfully", (byte) TftpSessionStatusCode.CompletedSuccess),
                new EnumEntryDescriptor<byte>("ErrorInTransfer", "Error In Transfer", "An error occurred during the transfer", (byte) TftpSessionStatusCode.ErrorInTransfer),
                new EnumEntryDescriptor<byte>("ErrorUnknownEntity", "Error Unknown Entity", "Transfer is allocated but not yet started", (byte) TftpSessionStatusCode.ErrorUnknownEntity),
                new EnumEntryDescriptor<byte>("ErrorInTransferAborted", "Error In Transfer Aborted", "Transfer is allocated but not yet started", (byte) TftpSessionStatusCode.ErrorInTransferAborted)
            };
        }
    }

    #endregion

    #region TftpSessionTypeDescriptor

    /// <summary>
    /// Maps the kinds of device a TFTP upgrade session targets to byte values, with None kept for
    /// test sessions.
    /// </summary>
    internal sealed class TftpSessionTypeDescriptor : EnumDescriptor<TftpSessionType, byte> {
        #region Properties

        public override string ShortName { get { return "TftpSessionType"; } }
        public override string LongName { get { return "Tftp Session Type"; } }
        public override string Description { get { return "Possible types of TFTP upgrade sessions"; } }
        public override ICategory Category { get { return Categories.Tftp; } }
        public override bool Flags { get { return false; } }

        #endregion

        /// <summary>
        /// As with the status list, each call returns a fresh four-entry array whose values are the
        /// enum members cast to byte.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            return new[] {
                new EnumEntryDescriptor<byte>("None", "None", "None, use for testing TFTP sessions...", (byte) TftpSessionType.None),
                new EnumEntryDescriptor<byte>("IxnedexOnu", "Ixnedex ONU", "Ixnedex ONU", (byte) TftpSessionType.IxnedexOnu),
                new EnumEntryDescriptor<byte>("IxnedexOlt", "Ixnedex OLT", "Ixnedex OLT", (byte) TftpSessionType.IxnedexOlt),
                new EnumEntryDescriptor<byte>("Lorretor", "Lorretor", "LORRETOR", (byte) TftpSessionType.Lorretor)
            };
        }
    }

    #endregion

    #region WellKnownOuiDescriptor

    /// <summary>
    /// Uses UInt24 as the raw type because an OUI is a 24-bit organisation identifier.
    /// </summary>
    internal sealed class WellKnownOuiDescriptor : EnumDescriptor<WellKnownOui, UInt24> {
        #region Properties

        public override string ShortName { get { return "WellKnownOui"; } }
        public override string LongName { get { return "Well Known OUI"; } }
        public override string Description { get { return "Well-known company OUIs"; } }
        /// <summary>
        /// Filed under the miscellaneous category instead of the TFTP one.
        /// </summary>
        public override ICategory Category { get { return Categories.Misc; } }
        public override bool Flags { get { return false; } }

        #endregion

        /// <summary>
        /// Casts each member to uint first and then to UInt24, which relies on UInt24's explicit
        /// conversion from uint to produce the entry value.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<UInt24>> GetEntries() {
            return new[] {
                new EnumEntryDescriptor<UInt24>("Ixnedex", "Ixnedex", "Ixnedex' OUI", (UInt24) (uint) WellKnownOui.Ixnedex),
                new EnumEntryDescriptor<UInt24>("Telbezo", "TELBEZO", "TELBEZO's OUI", (UInt24) (uint) WellKnownOui.Telbezo),
                new EnumEntryDescriptor<UInt24>("KT", "KT", "KT's OUI", (UInt24) (uint) WellKnownOui.KT),
                new EnumEntryDescriptor<UInt24>("Velbenex", "Velbenex", "Velbenex's OUI", (UInt24) (uint) WellKnownOui.Velbenex),
                new EnumEntryDescriptor<UInt24>("Lorretor", "LORRETOR", "LORRETOR's OUI", (UInt24) (uint) WellKnownOui.Lorretor)
            };
        }
    }

    #endregion
}
