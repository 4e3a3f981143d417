using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;

namespace SharedControls.FirmwareUpgrade
{
    /// <summary>
    /// gathers information about firmware versions, device MAC Ids, etc. We need to be carefull not to get
    /// mixed up between MAC Ids: it's common to have a set of similar OLT MAC Ids (e.g. OLT02 to OLT34), a
    /// set of similar EPON and also a set of similar ONU. MAC ids are usually shown in reverser order,
    /// with the least signicant mac id byte first, and it is easy to get confused. As an example -
    /// ONUs and EPONs share thier MAC Id to a point, and can be distinguised from each other by the
    /// last two bytes, all other octets being identical. ONU MAC ids are all miltiples of 0x20.
    /// </summary>
    public class NetworkMapLoadInfo
    {
        public ushort BootVersion { get; set; }
        public uint BootCrc { get; set; }
        public ushort PersVersion { get; set; }
        public uint PersCrc { get; set; }
        public ushort App0Version { get; set; }
        public uint App0Crc { get; set; }
        public ushort App1Version { get; set; }
        public uint App1Crc { get; set; }
        public ushort DiagVersion { get; set; }
        public uint DiagCrc { get; set; }
    }

    public class NetworkMap
    {
        public List<NetworkMapOlt> Olts { get; private set; }

        public NetworkMap()
        {
            Olts = new List<NetworkMapOlt>();
        }
    }

    public abstract class NetworkMapDevice
    {
        public MacAddress Mac { get; set; }
        public ushort ProductID { get; set; }
        public NetworkMapLoadInfo LoadInfo { get; set; }

        /// <summary>
        /// there seems to be two ways of resetting devices: downstream(usually via CTRL-X over EPON) or 
        /// upstream (usually via GigE). When a device is rebooted downstream, it returns something similar
        /// to a device that is just starting up. under upstream reset, no such signature is returned (and we
        /// therefor more or les have to wait for the device to reboot, and then assume that it did).
        /// 
        /// This event is raised in order to enable the editor to perform the neccesary arrangements.
        /// </summary>
        public event EventHandler ResetRequested;

        /// <summary>
        /// Raises ResetRequested with empty event args, so callers can announce a reset without
        /// building arguments themselves.
        /// </summary>
        public void SignalResetRequested()
        {
            OnResetRequested(EventArgs.Empty);
        }

        /// <summary>
        /// Virtual so a derived device can add work around the raise; an override that skips the
        /// base call stops subscribers being notified.
        /// </summary>
        protected virtual void OnResetRequested(EventArgs e)
        {
            // With no subscribers the event is null, and this check makes raising it a no-op
            // instead of a NullReferenceException.
            if (ResetRequested != null)
            {
                ResetRequested(this, e);
            }
        }

        public abstract NetworkMapOlt GetRootOlt();
    }

    public class NetworkMapOlt : NetworkMapDevice
    {   
        public List<NetworkMapEpon> Epons { get; private set; }

        public OltCommunication OltComm { get; set; }

        public NetworkMapOlt()
        {
            Epons = new List<NetworkMapEpon>();
        }

        /// <summary>
        /// An OLT is the top of the tree, so it is its own root.
        /// </summary>
        public override NetworkMapOlt GetRootOlt()
        {
            return this;
        }
    }

    public class NetworkMapOnu : NetworkMapDevice
    {
        /// <summary>
        /// The parent EPON is fixed at construction and never changes, so an ONU cannot be moved to
        /// another port.
        /// </summary>
        public NetworkMapEpon Epon { get; private set; }

        public NetworkMapOnu(NetworkMapEpon epon)
        {
            Epon = epon;
        }

        public override NetworkMapOlt GetRootOlt()
        {
            // Throws NullReferenceException if the ONU was built with a null EPON, since the root
            // OLT is reached only through it.
            return Epon.Olt;
        }
    }

    public class NetworkMapEpon
    {
        /// <summary>
        /// Back reference to the owning OLT, set once, which lets an ONU find its root in two
        /// steps.
        /// </summary>
        public NetworkMapOlt Olt { get; private set; }
        public ushort EponPort { get; set; }
        public List<NetworkMapOnu> Onus { get; private set; }

        public NetworkMapEpon(NetworkMapOlt olt)
        {
            Olt = olt;
            // Creating the list here means Onus is never null; callers add ONUs to it rather than
            // replacing it.
            Onus = new List<NetworkMapOnu>();
        }
    }
}
