// Stand-in for the old Tamir.IPLib capture library (SharpPcap 1.x/2.x API), which no package
// feed serves: only the types and members PlaybackEditor calls, written from those callers.
// The capture work is handed on to SharpPcap 6.3.1 (LibPcap devices) and PacketDotNet from NuGet.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using SharpPcap; // CaptureDeviceExtensions.Open(mode, timeout)
using Tamir.IPLib.Packets;
using LibPcap = SharpPcap.LibPcap;
using Pcap6 = SharpPcap;

namespace Tamir.IPLib
{
    /// <summary>
    /// Entry point of the old library: lists the capture devices. Throws when the capture driver
    /// (libpcap / WinPcap) is missing, which callers use as the "is pcap installed" check.
    /// </summary>
    public class SharpPcap
    {
        public delegate void PacketArrivalEvent(object sender, Packet packet);

        public static List<PcapDevice> GetAllDevices()
        {
            var devices = new List<PcapDevice>();
            foreach (LibPcap.LibPcapLiveDevice device in LibPcap.LibPcapLiveDeviceList.Instance)
                devices.Add(new PcapDevice(device));
            return devices;
        }
    }

    /// <summary>
    /// One capture device (network adapter).
    /// </summary>
    public class PcapDevice
    {
        private readonly LibPcap.LibPcapLiveDevice device;

        public event SharpPcap.PacketArrivalEvent PcapOnPacketArrival;

        internal PcapDevice(LibPcap.LibPcapLiveDevice device)
        {
            this.device = device;
            device.OnPacketArrival += OnPacketArrival;
        }

        /// <summary>
        /// The adapter's first IPv4 address in dotted form, or "0.0.0.0" when it has none.
        /// </summary>
        public string PcapIpAddress
        {
            get
            {
                foreach (LibPcap.PcapAddress address in device.Addresses)
                {
                    if (address.Addr != null && address.Addr.ipAddress != null
                        && address.Addr.ipAddress.AddressFamily == AddressFamily.InterNetwork)
                        return address.Addr.ipAddress.ToString();
                }
                return "0.0.0.0";
            }
        }

        public void PcapOpen(bool promiscuousMode)
        {
            device.Open(promiscuousMode ? Pcap6.DeviceModes.Promiscuous : Pcap6.DeviceModes.None, 1000);
        }

        public void PcapSetFilter(string filter)
        {
            device.Filter = filter;
        }

        public void PcapStartCapture()
        {
            device.StartCapture();
        }

        public void PcapStopCapture()
        {
            device.StopCapture();
        }

        public void PcapClose()
        {
            device.Close();
        }

        private void OnPacketArrival(object sender, Pcap6.PacketCapture e)
        {
            var handler = PcapOnPacketArrival;
            if (handler != null)
                handler(this, Packet.FromCapture(e.GetPacket()));
        }
    }

    public static class Version
    {
        /// <summary>
        /// The version of the capture library doing the work (SharpPcap).
        /// </summary>
        public static string GetVersionString()
        {
            return typeof(Pcap6.CaptureDeviceList).Assembly.GetName().Version.ToString();
        }
    }
}
