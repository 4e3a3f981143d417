/*
 * Runs a single TFTP transfer, upload or download, for one numbered session on an OLT connection.
 * Each call builds a fresh TftpClient that sends its frames through SendFrame. SendFrame wraps
 * each frame in a TftpUpgradePacketRequest tagged with the session ID. The client's block progress
 * is re-raised as BlockChanged, with this session as the sender.
 */
using System;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using System.IO;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    public class TftpSession
    {
        /// <summary>
        /// Applies to each frame exchange, not to the whole transfer.
        /// </summary>
        private const int UpgradeTimeoutMs = 60000;

        public event EventHandler<TftpBlockChangedEventArgs> BlockChanged;

        public UInt16 SessionID { get; private set; }

        public OltCommunication OltConnection { get; private set; }

        public String TargetFile { get; private set; }

        /// <summary>
        /// Copied into the client at the start of each Download or Upgrade, so a change only
        /// affects later calls.
        /// </summary>
        public int BlockSize { get; set; }

        public TftpSession(UInt16 sessionID, OltCommunication oltConnection, String targetFile)
        {
            SessionID = sessionID;
            OltConnection = oltConnection;
            TargetFile = targetFile;

            BlockSize = TftpClient.DefaultBlockSize;
        }

        public byte[] Download()
        {
            TftpClient cli = new TftpClient(SendFrame);
            cli.BlockSize = BlockSize;
            cli.BlockChanged += Cli_BlockChanged;

            return cli.RequestFile(TargetFile);
        }

        /// <summary>
        /// Each call attaches its handler to a new client, so handlers do not pile up across calls.
        /// </summary>
        public void Upgrade(byte[] tkfBytes)
        {
            TftpClient cli = new TftpClient(SendFrame);
            cli.BlockSize = BlockSize;
            cli.BlockChanged += Cli_BlockChanged;

            cli.SendFile(tkfBytes, TargetFile);
        }

        public void Upgrade(FileInfo tkfFile)
        {
            Upgrade(File.ReadAllBytes(tkfFile.FullName));
        }

        protected void OnBlockChanged(TftpBlockChangedEventArgs e)
        {
            if (BlockChanged != null)
            {
                BlockChanged(this, e);
            }
        }

        /// <summary>
        /// A reply that is not a success throws. A response timeout returns null to the TftpClient
        /// instead of throwing.
        /// </summary>
        private byte[] SendFrame(byte[] frame)
        {
            TftpUpgradePacketRequest req =
                new TftpUpgradePacketRequest(SessionID, frame);

            try
            {
                TftpUpgradePacketRequest.SendResult res = req.TrySend(OltConnection, UpgradeTimeoutMs);

                if (!res.IsSuccess)
                {
                    throw new InvalidOperationException("TFTP message failed!");
                }

                return res.Response.TftpFrame.ToArray();
            }
            catch (ResponseTimeoutException rte)
            {
                return null;
            }
        }

        private void Cli_BlockChanged(object sender, TftpBlockChangedEventArgs e)
        {
            OnBlockChanged(e);
        }
    }
}
