using System;

namespace OltCommunicationLib
{
    /// <summary>
    /// What the newer layers need from the legacy messaging engine: its default response
    /// timeout and a way to put raw bytes on the wire.
    /// </summary>
    public interface ILegacyOltComm
    {
        TimeSpan DefaultTimeout { get; }
        void TransmitBytes(byte[] bytes);
    }
}
