using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures

{
    /// <summary>
    /// Descriptive object for the TelbezoClassificationOperation enumerated type
    /// </summary>
    internal class TelbezoClassificationOperationDescriptor : EnumDescriptor<TelbezoClassificationOperation, byte>
    {

        /// <summary>
        /// Constructs a new TelbezoClassificationOperation enum
        /// </summary>
        public TelbezoClassificationOperationDescriptor()
            : base("TelbezoClassificationOperation", "TELBEZO Classification Operation", "", Categories.Misc, false)
        {
        }

        /// <summary>
        /// Retrieves all declared entry descriptors for the TelbezoClassificationOperation enumerated type
        /// </summary>
        /// <returns>An enumeration of all TelbezoClassificationOperation entry descriptors</returns>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The byte values here are the wire codes for each operation, so an entry's number
            // must not change once devices use it; names are only for display and tooling.
            return new[]
            {
                new EnumEntryDescriptor<byte>("Delete", "Delete", "", 0),
                new EnumEntryDescriptor<byte>("Add", "Add", "", 1),
                new EnumEntryDescriptor<byte>("Clear", "Clear", "", 2),
                new EnumEntryDescriptor<byte>("List", "List", "", 3),
            };
        }
    }
}
