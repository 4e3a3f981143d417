using System;
using GenericSerialPort;
using System.Net;
using Utilities;

namespace ComtrolControl
{
    /// <summary>
    /// Describes a connection on the Comtrol Ethernet to Serial device.
    /// </summary>
    public interface IComtrolComm
    {
        /// <summary>
        /// Raised when bytes are received.
        /// </summary>
        event Action<IComtrolComm, byte[]> RxBytes;
        /// <summary>
        /// Attempts to open the port.
        /// </summary>
        void Connect();
        /// <summary>
        /// Closes the port.
        /// </summary>
        void Close();

        /// <summary>
        /// Sends bytes.
        /// </summary>
        /// <param name="bytes"></param>
        void Send(byte[] bytes);

        /// <summary>
        /// Indicates if the port is currently open.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// The remote address to which this connects.
        /// </summary>
        IPEndPoint Remote { get; }

        /// <summary>
        /// outputs a string to simulate a command activity.
        /// </summary>
        /// <param name="s"></param>
        void PrintToCli(string s);

        /// <summary>
        /// Closes this port and disconnects its component.
        /// </summary>
        void Dispose();
    }
}
