/*
 * Pushes a firmware image to a device as a run of TFTP frames, each carried in one
 * FirmwareUpgradeMessage. A TftpClient produces the frames. Each frame goes into the shared
 * firmMsg and is handed to the sendMessage subscriber, and the bytes left in firmMsg afterwards
 * are fed back to the client. This repeats until GetFrame returns an empty array. The file-based
 * Upgrade also relays block progress through BlockChanged. A sendMessage subscriber must be
 * attached before either Upgrade runs, or SendMsg throws.
 */
using System;
using System.IO;
using OltMessages;
using Utilities;

namespace OltCommunicationLib
{
    public class FirmwareUpgrader
    {
        
        public delegate void BlockChangeDelegate(int cur, int of);
        public event BlockChangeDelegate BlockChanged = null;
        
        /// <summary>
        /// Forwards the client's current block and block total to BlockChanged. Because sender is
        /// cast to TftpClient, raising this from any other sender throws InvalidCastException.
        /// </summary>
        private void cli_BlockChange(object sender, EventArgs e)
        {
            TftpClient cli = (TftpClient)sender;
            if (BlockChanged != null)
                BlockChanged(cli.CurrentBlock, cli.NumBlocks);
        }

        #region private variables
        private FileInfo file = null;
        private string targetFile;
        private FirmwareUpgradeMessage firmMsg;
        #endregion
        protected Message SendMsg(Message m)
        {
            if (sendMessage == null)
                throw new Exception("Requires message sender");
            return sendMessage(m);
        }


        public FirmwareUpgrader(string targetFile)
        {
            this.targetFile = targetFile;
            firmMsg = new FirmwareUpgradeMessage();
        }

        public FirmwareUpgrader(string targetFile, MacAddress onuMac)
        {
            
            file = null;
            this.targetFile = targetFile;
            firmMsg = new FirmwareUpgradeMessage(onuMac);
        }

        public FirmwareUpgrader(FileInfo file, string targetFile)
        {
            this.file = file;
            this.targetFile = targetFile;
            firmMsg = new FirmwareUpgradeMessage();
        }

        public FirmwareUpgrader(FileInfo file, string targetFile, MacAddress onuMac)
        {
            firmMsg = new FirmwareUpgradeMessage(onuMac);
            this.file = file;
            this.targetFile = targetFile;
        }

        public void Upgrade(byte[] byBytes)
        {
            TftpClient cli = new TftpClient();
            cli.SetFile(byBytes, targetFile);
            byte[] data;
            // The Message that SendMsg returns is discarded, so ResponseFrame gets whatever
            // firmMsg.tftpBytes holds after the send. The sender has to write the reply frame back
            // into that same message object.
            while ((data = cli.GetFrame()).Length != 0)
            {
                firmMsg.tftpBytes = data;
                SendMsg(firmMsg);
                cli.ResponseFrame(firmMsg.tftpBytes);
            }
        }
        public event MessageSender sendMessage;
        public void Upgrade()
        {
            TftpClient cli = new TftpClient();
            cli.BlockChange += new EventHandler(cli_BlockChange);
            cli.SetFile(file, targetFile);
            byte[] data;
            while ((data = cli.GetFrame()).Length != 0)
            {
                firmMsg.tftpBytes = data;
                SendMsg(firmMsg);
                cli.ResponseFrame(firmMsg.tftpBytes);
            }
            cli.BlockChange -= new EventHandler(cli_BlockChange);
        }
    }
}
