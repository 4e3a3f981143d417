using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OnuSchedAlgorithm enumeration descriptor
    /// </summary>
    class OnuSchedAlgorithmDescriptor : EnumDescriptor<OnuSchedAlgorithm, byte>
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public OnuSchedAlgorithmDescriptor()
            : base("OnuSchedAlgorithm", "ONU Sched Algorithm", "Scheduling algorithms", Categories.SwitchProvisioning, true)
        {
        }
        #endregion

        #region GetEntries member
        /// <summary>
        /// Gets a collection of all the entries and their descriptions
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // This is the only listed algorithm, so 1 is the only value a tool can pick; 0 has no
            // entry.
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("StrictPri", "Strict Pri", "Strict priority scheduling", 1)
            };

            return entries;
        }
        #endregion
    }
}
