/*
 * Event argument types for the TFTP upgrader: a session ID for completion, and a session ID with
 * current and total block counts for progress. Also an exception type that carries only a message.
 */
using System;

namespace Ixnedex.Host.HostLibs
{
    public class TftpSessionEventArgs : EventArgs
    {
        public TftpSessionEventArgs(ushort sessionID)
        {
            this.SessionID = sessionID;
        }

        public ushort SessionID { get; private set; }
    }

    public class TftpSessionBlockChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The block counts are stored exactly as the TFTP client reports them, with no check or
        /// scaling.
        /// </summary>
        public TftpSessionBlockChangedEventArgs(ushort sessionID, int currentBlock, int numberOfBlocks)
        {
            SessionID = sessionID;
            CurrentBlock = currentBlock;
            NumberOfBlocks = numberOfBlocks;
        }

        public ushort SessionID { get; private set; }

        public int CurrentBlock { get; private set; }

        public int NumberOfBlocks { get; private set; }
    }

    public class TftpUpgraderException : ApplicationException
    {
        public TftpUpgraderException(string message)
            : base(message)
        { }
    }
}
