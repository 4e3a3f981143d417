/*
 * Event data carrying save progress as two position-and-count pairs, one for devices and one for
 * operations within the current device, plus a free-text message.
 */
namespace PcHostGui
{
    using System;
    using Utilities;
    using System.IO.Compression;

    public class SystemSaverProgressEventArgs : EventArgs
    {
        public int CurrentDeviceIndex { get; private set; }
        public int DeviceCount { get; private set; }
        public int CurrentOperationIndex { get; private set; }
        public int OperationCount { get; private set; }
        public String Message { get; private set; }
        /// <summary>
        /// Values are stored exactly as given, with no range checks; private setters keep them
        /// fixed after construction.
        /// </summary>
        public SystemSaverProgressEventArgs(Int32 curDevice, Int32 numDevices, Int32 curOp, Int32 numOps, String message)
        {
            CurrentDeviceIndex = curDevice;
            DeviceCount = numDevices;
            CurrentOperationIndex = curOp;
            OperationCount = numOps;
            Message = message;
        }
    }
}
