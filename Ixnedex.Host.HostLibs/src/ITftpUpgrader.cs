/*
 * Sets out the contract for a TFTP firmware upgrade over one OLT connection, along with the
 * delegate and status types it uses. A caller assigns Devices, OltComm, FirmwareFileGetter and
 * UpgradeFileProcessor and then calls Start. Progress is then read per device or per numeric
 * session ID. Events report an abort, overall completion, block progress and the end of each
 * session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.HostLibs
{
    /// <summary>
    /// Takes one outgoing TFTP frame and returns the frame received in reply.
    /// </summary>
    public delegate byte[] TftpFrameSender(byte[] inputFrame);

    /// <summary>
    /// Rewrites an upgrade file for one session before it is sent; MultiTftpUpgrader plugs
    /// OnuPersMacPreserver.ProcessUpgradeFile in here.
    /// </summary>
    public delegate byte[] UpgradeFileModifier(byte[] file, ushort sessionID);

    public enum TftpDeviceStatus
    {
        Allocated,
        Transferring,
        CompletedSuccess,
        ErrorInTransfer,
        ErrorUnknownEntity,
        ErrorInTransferAborted
    }

    public enum TftpSessionStatus
    {
        Pending,
        Transferring,
        Successful,
        Failed
    }

    public enum TftpDeviceType
    {
        Olt,
        Onu,
        TelbezoOnu
    }

    public interface ITftpUpgrader
    {
        IEnumerable<TftpDevice> Devices { get; set; }

        OltCommunication OltComm { get; set; }

        Converter<UInt16, FileInfo> FirmwareFileGetter { get; set; }

        UpgradeFileModifier UpgradeFileProcessor { get; set; }

        bool IsRunning { get; }


        void Start();

        void Abort();

        /// <summary>
        /// Nullable, so a device does not have to map to a session.
        /// </summary>
        UInt16? GetSessionForDevice(TftpDevice device);

        TftpDeviceStatus GetDeviceStatus(TftpDevice device);

        Exception GetSessionExceptionEncountered(UInt16 sessionID);

        TftpSessionStatus GetSessionStatus(UInt16 sessionID);


        void UpdateAllDeviceStatus();

        void UpdateAllDeviceStatus(UInt16 sessionID);


        event EventHandler Aborted;

        event EventHandler Completed;

        event EventHandler<TftpSessionBlockChangedEventArgs> SessionBlockChanged;

        event EventHandler<TftpSessionEventArgs> SessionCompleted;
    }
}
