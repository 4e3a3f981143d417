namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Options for OltLinkEnable command (16bit)
    /// </summary>
    public enum LinkEnableOptions : ushort
    {
        /// <summary>
        /// Default behavior (ONU LED blinks)
        /// </summary>
        DefaultBehavior = 0x0000,

        /// <summary>
        /// Don't blink ONU LED
        /// </summary>
        NoLedBlink = 0x0001
    }

    /// <summary>
    /// Definition for the LinkEnableOptions type
    /// </summary>
    internal class LinkEnableOptionsDescriptor : EnumDescriptor<LinkEnableOptions, ushort>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkEnableOptionsDescriptor"/> class.
        /// </summary>
        public LinkEnableOptionsDescriptor()
            : base("LinkEnableOptions", "Link Enable Options", "", Categories.LinkState, false)
        {
        }

        /// <summary>
        /// Gets the entries
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Zero is DefaultBehavior, so an unset options value leaves LED blinking on. The enum
            // is not marked Flags, and these two entries cover every named value. Their numbers
            // must stay equal to the enum members.
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("DefaultBehavior", "Default Behavior", "Default behavior (ONU LED blinks)", 0x0000),
                new EnumEntryDescriptor<ushort>("NoLedBlink", "No LED Blink", "Don't blink ONU LED", 0x0001)
            };
        }
    }
}
