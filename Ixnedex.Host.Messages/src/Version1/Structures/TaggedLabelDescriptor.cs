/*
 * Describes the TaggedLabel enumeration, which has a byte as its underlying type, to the message
 * framework. The constructor hands the EnumDescriptor base the enum's name, display name and
 * description, the Misc category and a false flag. GetEntries then lists each entry with a name,
 * display name, description and byte value. The descriptor holds no state of its own, so each
 * instance yields the same data.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures

{
    /// <summary>
    /// Descriptive object for the TaggedLabel enumerated type
    /// </summary>
    internal class TaggedLabelDescriptor : EnumDescriptor<TaggedLabel, byte>
    {

        /// <summary>
        /// Constructs a new TaggedLabel enum
        /// </summary>
        public TaggedLabelDescriptor()
            : base("TaggedLabel", "Tagged Label", "Keys to indicate which type of label a tagged label is", Categories.Misc, false)
        {
        }

        /// <summary>
        /// Retrieves all declared entry descriptors for the TaggedLabel enumerated type
        /// </summary>
        /// <returns>An enumeration of all TaggedLabel entry descriptors</returns>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on every call, so a caller that changes the result leaves later
            // calls unaffected. The values run from 0 to 14 with no gaps and no repeats. Empty is
            // 0, the tag that TaggedLabelUnknown's constructor assigns.
            return new[]
            {
                new EnumEntryDescriptor<byte>("Empty", "Empty", "Useful in application labels to indate no inner label", 0),
                new EnumEntryDescriptor<byte>("Onu", "ONU", "Specifies an ONU", 1),
                new EnumEntryDescriptor<byte>("OnuPort", "ONU Port", "Specifies an ONU port", 2),
                new EnumEntryDescriptor<byte>("OnuLink", "ONU Link", "Specifies an ONU logical link", 3),
                new EnumEntryDescriptor<byte>("OnuPortQueue", "ONU Port Queue", "Specifies an ONU port queue", 4),
                new EnumEntryDescriptor<byte>("OltPort", "OLT Port", "Specifies an OLT port", 5),
                new EnumEntryDescriptor<byte>("OltQueue", "OLT Queue", "Specifies an OLT queue", 6),
                new EnumEntryDescriptor<byte>("OltLink", "OLT Link", "Specifies an OLT logical link", 7),
                new EnumEntryDescriptor<byte>("Olt", "OLT", "Specifies an OLT", 8),
                new EnumEntryDescriptor<byte>("OltApp", "OLT App", "Specifies OLT application-specific data", 9),
                new EnumEntryDescriptor<byte>("OltPath", "OLT Path", "Specifies an OLT path", 10),
                new EnumEntryDescriptor<byte>("OltDomain", "OLT Domain", "Specifies an OLT domain", 11),
                new EnumEntryDescriptor<byte>("OnuLinkQueue", "ONU Link Queue", "Specifies an ONU logical link queue", 12),
                new EnumEntryDescriptor<byte>("OltDest", "OLT Dest", "Specifies an OLT destination", 13),
                new EnumEntryDescriptor<byte>("LueStatID", "Lue Stat I D", "Specifies a user-defined LUE statistic index", 14),
            };
        }
    }
}
