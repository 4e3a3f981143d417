/*
 * Describes the TelbezoOpCode enum, whose values are bytes, for the descriptor framework, with an
 * empty description. Each entry pairs a member name and display label with its byte code.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

/* GENERATED CODE -- PLEASE DO NOT MODIFY */

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class TelbezoOpCodeDescriptor

    /// <summary>
    /// The byte type argument means each entry's value is given as a byte.
    /// </summary>
    internal class TelbezoOpCodeDescriptor : EnumDescriptor<TelbezoOpCode, byte>
    {
        public TelbezoOpCodeDescriptor()
            : base("TelbezoOpCode", "TELBEZO Op Code", "", Categories.Misc, false)
        { }

        /// <summary>
        /// The codes run from 1 to 6 and then jump to 9 and 10, so 7 and 8 have no named entry in
        /// this list.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("GetRequest", "Get Request", "", (byte)1),
                new EnumEntryDescriptor<byte>("GetResponse", "Get Response", "", (byte)2),
                new EnumEntryDescriptor<byte>("SetRequest", "Set Request", "", (byte)3),
                new EnumEntryDescriptor<byte>("SetResponse", "Set Response", "", (byte)4),
                new EnumEntryDescriptor<byte>("OnuAuthentication", "ONU Authentication", "", (byte)5),
                new EnumEntryDescriptor<byte>("SoftwareDownload", "Software Download", "", (byte)6),
                new EnumEntryDescriptor<byte>("Churning", "Churning", "", (byte)9),
                new EnumEntryDescriptor<byte>("Dba", "DBA", "", (byte)10)
            };
        }
    }

    #endregion
}
