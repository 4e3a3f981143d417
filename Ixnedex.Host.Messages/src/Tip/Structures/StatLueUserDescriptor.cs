/*
 * Describes the StatLueUser enumeration to the message framework: the base constructor gets its
 * name, display name, description and Statistics category, and GetEntries lists each member with a
 * display name, a description and its byte value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatLueUserDescriptor : EnumDescriptor<StatLueUser, Byte>
    {
        #region Constructor
        public StatLueUserDescriptor()
            : base("StatLueUser", "Stat Lue User", "Statistic elements for the 'LueUser' group", Categories.Statistics, false)
        {
        }
        #endregion

        #region Enum Descriptor Members
        /// <summary>
        /// Builds a new array on each call; the two group-specific codes 1 and 2 sit between None
        /// at 0 and All at 255, the two codes whose descriptions say they are common to all groups.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            return new EnumEntryDescriptor<Byte>[]{
            
      new EnumEntryDescriptor<Byte>(
			"None", 
			"None", 
			"Common to all groups, this indicates 'not processed'", 
			(byte)0),

      new EnumEntryDescriptor<Byte>(
			"Bytes", 
			"Bytes", 
			"Number of bytes that matched the user criteria", 
			(byte)1),

      new EnumEntryDescriptor<Byte>(
			"Frames", 
			"Frames", 
			"Number of frames that matched the user criteria", 
			(byte)2),

      new EnumEntryDescriptor<Byte>(
			"All", 
			"All", 
			"Common to all groups, this indicates 'report all stats in this group'", 
			(byte)255)};

        }
        #endregion

    }
}
