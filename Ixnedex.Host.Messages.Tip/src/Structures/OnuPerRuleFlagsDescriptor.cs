/*
 * Describes the byte-backed OnuPerRuleFlags enumeration as a set of combinable bit flags in the
 * classification category.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPerRuleFlagsDescriptor : EnumDescriptor<OnuPerRuleFlags, byte>
    {

        #region IDescriptor Members

        public override string ShortName
        {
            get { return "OnuPerRuleFlags"; }
        }

        public override string LongName
        {
            get { return "ONU Per Rule Flags"; }
        }

        public override string Description
        {
            get { return "ONU per-rule flags"; }
        }

        #endregion

        #region IHasAttributes Members

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        #endregion

        #region EnumDescriptor

        /// <summary>
        /// True marks the values as bit flags, so a rule's byte can hold several entries ORed
        /// together. With only Volatile defined, 0x1 sets it and 0x0 means no flag is set.
        /// </summary>
        public override bool Flags
        {
            get { return true; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            List<EnumEntryDescriptor<byte>> entries = new List<EnumEntryDescriptor<byte>>();

            // Arguments are the entry name, the display name, the description and the bit value,
            // in that order.
            entries.Add(new EnumEntryDescriptor<byte>
                ("Volatile",
                "Volatile",
                "The rule is marked as volatile (will not save)",
                (byte)0x1));

            return entries.AsReadOnly();
        }

        #endregion
    }
}
