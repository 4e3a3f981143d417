using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Provides message IDs for messages in the Version1 package.
    /// </summary>
    class MessageIDMap
    {
        #region Message numbers

        /// <summary>
        /// Message macro
        /// </summary>
        public const ushort GetOnuNvsScratchpadRequest = 303;
        /// <summary>
        /// Message macro
        /// </summary>
        public const ushort SetOnuNvsScratchpadRequest = 304;
        /// <summary>
        /// Message macro
        /// </summary>
        public const ushort GetOltRstpPassThroughRequest = 240;
        /// <summary>
        /// Message macro
        /// </summary>
        public const ushort SetOltRstpPassThroughRequest = 241;
        /// <summary>
        /// Message macro
        /// </summary>
        public const ushort GetListOfMulticastLinksRequest = 263;
        #endregion
    }
}
