/*
 * Describes the LocalRemoteInfoState enum to the message framework as a byte-backed enum and lists
 * its three named entries.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class LocalRemoteInfoStateDescriptor : EnumDescriptor<LocalRemoteInfoState, byte>
    {
        #region Constructor

        public LocalRemoteInfoStateDescriptor() : base("LocalRemoteInfoState", "Local/Remote Info State", "", Categories.Misc, true)
        {
        }

        #endregion

        #region Descriptor Overrides

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry has a code name, a display name, an empty description and a distinct
            // single-bit value: 0x1, 0x2 or 0x4.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("ParserAction0", "Parser Action 0", "", (byte)0x1),
                new EnumEntryDescriptor<byte>("ParserAction1", "Parser Action 1", "", (byte)0x2),
                new EnumEntryDescriptor<byte>("MultiplexerAction", "Multiplexer Action", "", (byte)0x4)
                };          
        }

        #endregion
    }
}
