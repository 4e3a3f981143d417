using System;

namespace OltCommunicationLib
{
    /// <summary>
    /// Enumerate message versions.  Version 2 introduced a grammar change where the tagged labels
    /// were repackaged as elements of CPCHeader.  It may be that the two will be merged once
    /// the depcrerated messagingframework is removed.  But until that point, these two message
    /// schemes will live in parallel.
    /// </summary>
    public enum MessageVersion
    {
        /// <summary>
        /// One is the first value, 0, with Two following.
        /// </summary>
        One,
        Two,
    }
}
