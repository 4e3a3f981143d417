/*
 * Describes the one-byte transceiver type enumeration to the message framework, giving each value
 * a code name, a display name, a description and its byte value, so values can be shown and chosen
 * by name.
 */
using System;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LaserInfoExtTransceiverTypeDescriptor : EnumDescriptor<LaserInfoExtTransceiverType, byte>
    {
        public LaserInfoExtTransceiverTypeDescriptor()
            : base("LaserInfoExtTransceiverType", "Laser Info Ext Transceiver Type", @"Laser info: additional information about the transceiver", Categories.OltLowLevel, false)
        { }
        
        /// <summary>
        /// Returns a new array on each call. It holds eight entries whose byte values run from 0
        /// through 7 in ascending order with no gaps, and TwoWireOnly takes the value 4 between
        /// ModDef3 and ModDef5.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]{
                new EnumEntryDescriptor<byte>("NotSpecified", "Not Specified", @"GBIC definition not specified or not compliant with MOD_DEF", (byte)(0))
                , new EnumEntryDescriptor<byte>("ModDef1", "Mod Def1", @"GBIC is compliant with MOD_DEF 1", (byte)(1))
                , new EnumEntryDescriptor<byte>("ModDef2", "Mod Def2", @"GBIC is compliant with MOD_DEF 2", (byte)(2))
                , new EnumEntryDescriptor<byte>("ModDef3", "Mod Def3", @"GBIC is compliant with MOD_DEF 3", (byte)(3))
                , new EnumEntryDescriptor<byte>("TwoWireOnly", "Two Wire Only", @"GBIC/SFP function is defined by two-wire interface only", (byte)(4))
                , new EnumEntryDescriptor<byte>("ModDef5", "Mod Def5", @"GBIC is compliant with MOD_DEF 5", (byte)(5))
                , new EnumEntryDescriptor<byte>("ModDef6", "Mod Def6", @"GBIC is compliant with MOD_DEF 6", (byte)(6))
                , new EnumEntryDescriptor<byte>("ModDef7", "Mod Def7", @"GBIC is compliant with MOD_DEF 7", (byte)(7))
            };
        }
    
    } // Ends LaserInfoExtTransceiverTypeDescriptor
    
} // Ends Namespace
