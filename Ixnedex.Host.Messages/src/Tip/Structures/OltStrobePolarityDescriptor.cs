/*
 * Describes the OltStrobePolarity enum to the message framework under the developer category,
 * listing its two entries, ActiveHigh and ActiveLow, each with a display name, a description and
 * its byte value.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Field Descriptors
    #region OLT Strobe Polarity
    internal class OltStrobePolarityDescriptor
        : EnumDescriptor<OltStrobePolarity, byte>
    {
        public OltStrobePolarityDescriptor()
            : base("OltStrobePolarity", "OLT Strobe Polarity", "Possible strobe polarities", Categories.Developer, false)
        {

        }
        
        /// <summary>
        /// Builds a new array on each call. ActiveHigh is described as the default.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("ActiveHigh", "Active High", "Active high (default)", (byte)OltStrobePolarity.ActiveHigh), 
                new EnumEntryDescriptor<byte>("ActiveLow", "Active Low", "Active low", (byte)OltStrobePolarity.ActiveLow), 
            };
        }
    }
    #endregion
    #endregion
}
