/*
 * Describes the OltGlobalRulesFlags enum to the message framework as a flags enum with a byte
 * underlying type, placed in the classification category.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  #region Descriptor
    internal sealed class OltGlobalRulesFlagsDescriptor : EnumDescriptor<OltGlobalRulesFlags, byte>
    {
        public override string ShortName
        {
            get { return "OltGlobalRulesFlags"; }
        }

        public override string LongName
        {
            get { return "OLT Global Rules Flags"; }
        }

        public override string Description
        {
            get { return "OLT global rules flags"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override bool Flags
        {
            get { return true; }
        }

        /// <summary>
        /// Returns an empty array, so this descriptor offers no named flag values.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[0];
        }
    }
  #endregion // Descriptor
}
