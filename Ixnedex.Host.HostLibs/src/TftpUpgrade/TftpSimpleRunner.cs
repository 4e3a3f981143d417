/*
 * Runs a TFTP upload or download either against the OLT itself or, when an ONU MAC is given,
 * against that ONU through the OLT. Each transfer creates its own TftpClient, and the client's
 * frames go out through SendFrame. SendFrame picks the OLT or the ONU firmware request depending
 * on whether a MAC is present. If a download of the "personality" file from an ONU fails its read
 * request, Download falls back to LegacyHostOnuPersReader. BlockChanged re-raises the client's
 * progress, with this runner as the sender.
 */
using System;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities;
using System.IO;

namespace Ixnedex.Host.HostLibs.TftpUpgrade
{
    public class TftpSimpleRunner
    {
        public event EventHandler<TftpBlockChangedEventArgs> BlockChanged;

        private OltCommunication comm;

        private string targetFile;

        /// <summary>
        /// Null means the target is the OLT, which decides both the request type in SendFrame and
        /// whether the legacy fallback in Download applies.
        /// </summary>
        private MacAddress onuMac;

        public TftpSimpleRunner(OltCommunication comm, string targetFile, MacAddress onuMac)
        {
            this.comm = comm;
            this.targetFile = targetFile;
            this.onuMac = onuMac;
        }

        public TftpSimpleRunner(OltCommunication comm, string targetFile) : this(comm, targetFile, null) {}

        /// <summary>
        /// Other files, or an OLT target, rethrow the read-request failure. The fallback result has
        /// the shape LegacyHostOnuPersReader builds, which is the TKF header followed by the file
        /// data.
        /// </summary>
        public byte[] Download()
        {
            TftpClient cli = new TftpClient(SendFrame);
            cli.BlockChanged += Cli_BlockChanged;

            try
            {
                return cli.RequestFile(targetFile);
            }
            catch (TftpReadRequestFailedException tfe)
            {
                if (onuMac == null || targetFile != "personality")
                {
                    throw;
                }
                else
                {
                    LegacyHostOnuPersReader oldSchool = new LegacyHostOnuPersReader(comm, onuMac);
                    return oldSchool.ReadPers();
                }
            }
        }

        /// <summary>
        /// Uploads have no fallback, so any client failure reaches the caller.
        /// </summary>
        public void Upgrade(byte[] tkfBytes)
        {
            TftpClient cli = new TftpClient(SendFrame);
            cli.BlockChanged += Cli_BlockChanged;

            cli.SendFile(tkfBytes, targetFile);
        }

        public void Upgrade(FileInfo tkfFile)
        {
            Upgrade(File.ReadAllBytes(tkfFile.FullName));
        }


        /// <summary>
        /// Both branches allow 60 seconds per frame. A reply that is not a success throws. A
        /// response timeout returns null to the TftpClient instead of throwing.
        /// </summary>
        private byte[] SendFrame(byte[] frame)
        {
            try
            {
                if (onuMac == null)
                {
                    UpgradeDownloadOltFirmwareRequest req =
                        new UpgradeDownloadOltFirmwareRequest(frame);

                    UpgradeDownloadOltFirmwareRequest.SendResult res =
                        req.TrySend(comm, 60000);

                    if (!res.IsSuccess)
                    {
                        throw new InvalidOperationException("TFTP message failed!");
                    }

                    return res.Response.TftpFrame.ToArray();
                }
                else
                {
                    UpgradeDownloadOnuFirmwareRequest req =
                        new UpgradeDownloadOnuFirmwareRequest(onuMac, frame);

                    UpgradeDownloadOnuFirmwareRequest.SendResult res = req.TrySend(comm, 60000);
                    if (!res.IsSuccess)
                    {
                        throw new InvalidOperationException("TFTP message failed!");
                    }

                    return res.Response.TftpFrame.ToArray();
                }
            }
            catch (ResponseTimeoutException rte)
            {
                return null;
            }
        }

        protected void OnBlockChanged(TftpBlockChangedEventArgs e)
        {
            if (BlockChanged != null)
            {
                BlockChanged(this, e);
            }
        }

        private void Cli_BlockChanged(object sender, TftpBlockChangedEventArgs e)
        {
            OnBlockChanged(e);
        }

    }
}
