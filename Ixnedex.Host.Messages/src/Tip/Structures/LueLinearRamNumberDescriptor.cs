/*
 * Describes the byte-backed LueLinearRamNumber enum to the framework in the Developer category. It
 * lists four named byte values, 0 through 3, each with an empty description.
 */
using System;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region LueLinearRamNumber

    internal class LueLinearRamNumberDescriptor : EnumDescriptor<LueLinearRamNumber, byte>
    {
        public LueLinearRamNumberDescriptor() :
            base("LueLinearRamNumber", "Lue Linear Ram Number", "", Categories.Developer, false)
        {
        }

        #region IEnumDescriptor<byte> Members


        /// <summary>
        /// Returns a new array each call. The entries run in value order, with 0 for CommonC and 3
        /// for IndexF.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("CommonC", "Common C", "", 0)
				,
				new EnumEntryDescriptor<byte>("IndexC", "Index C", "", 1)
				,
				new EnumEntryDescriptor<byte>("CommonF", "Common F", "", 2)
				,
				new EnumEntryDescriptor<byte>("IndexF", "Index F", "", 3)
				};
        }
        #endregion
    }

    #endregion
}
