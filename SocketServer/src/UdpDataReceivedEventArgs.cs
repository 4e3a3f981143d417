namespace SocketServer
{
    using System;

    /// <summary>
    /// Event's argument for UDP port recived data.
    /// </summary>
    public class UdpDataReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Recived data from UDP port.
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UdpDataReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="data">Recived data from UDP port.</param>
        public UdpDataReceivedEventArgs(byte[] data)
        {
            // Keeps the caller's array, not a copy, so later writes show through; null is stored
            // as is.
            Data = data;
        }
    }
}
