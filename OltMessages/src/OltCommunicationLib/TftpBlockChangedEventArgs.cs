/*
 * Event data holding a current block number and a block count, both fixed by the constructor
 * because their setters are private.
 */
using System;

namespace OltCommunicationLib
{
    public class TftpBlockChangedEventArgs : EventArgs
    {
        public TftpBlockChangedEventArgs(int currentBlock, int numberOfBlocks)
        {
            this.CurrentBlock = currentBlock;
            this.NumberOfBlocks = numberOfBlocks;
        }
        public int CurrentBlock { get;private set; }
        public int NumberOfBlocks { get; private set; }
    }
}
