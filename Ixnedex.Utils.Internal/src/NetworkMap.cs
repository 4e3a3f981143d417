/*
 * Models a PON topology as a tree: a NetworkMap holds OLTs, each OLT holds EPON ports, each port
 * holds ONUs, and each ONU holds links. Each child takes its parent in the constructor and keeps
 * it behind a private setter, but no constructor adds the child to the parent's list, so callers
 * must add each new object to its parent's collection themselves. Devices share a MAC, product
 * code, load info and a reset-request event, and GetRootOlt walks up from any device to its OLT.
 */
using System.Collections.Generic;
using Utilities;

namespace Ixnedex.Utils.Internal
{
    public class NetworkMap
    {
        public List<NetworkMapOlt> Olts { get; private set; }

        public NetworkMap()
        {
            this.Olts = new List<NetworkMapOlt>();
        }
    }

	public class NetworkMapLink
	{
		public NetworkMapOnu Onu { get; private set; }

		public MacAddress Mac { get; set; }

        public NetworkMapLink(NetworkMapOnu onu)
		{
            this.Onu = onu;
		}
	}

	public class NetworkMapEpon
	{
		public NetworkMapOlt Olt { get; private set; }

		public ushort EponPort { get; set; }

		public List<NetworkMapOnu> Onus { get; private set; }

        public NetworkMapEpon(NetworkMapOlt olt)
		{
			this.Olt = olt;
            this.Onus = new List<NetworkMapOnu>();
		}
	}

    public abstract class NetworkMapDevice
    {
        public MacAddress Mac { get; set; }

        public ushort ProductID { get; set; }

        public NetworkMapLoadInfo LoadInfo { get; set; }

        public abstract NetworkMapOlt GetRootOlt();

        public event System.EventHandler ResetRequested;

        public void SignalResetRequested()
        {
            this.OnResetRequested(System.EventArgs.Empty);
        }

        /// <summary>
        /// Subclasses can override this to act before or instead of raising the event; with no
        /// subscribers the null check makes the call do nothing.
        /// </summary>
        protected virtual void OnResetRequested(System.EventArgs e)
        {
            if(this.ResetRequested != null)
            {
                this.ResetRequested(this, e);
            }
        }
    }

    public class NetworkMapOlt : NetworkMapDevice
    {
        public List<NetworkMapEpon> Epons { get; private set; }

        /// <summary>
        /// This list is separate from the Links list under each ONU, and nothing here moves a link
        /// from one to the other.
        /// </summary>
        public List<NetworkMapLink> UnassociatedLinks { get; private set; }

        public NetworkMapOlt()
        {
            this.Epons = new List<NetworkMapEpon>();
            this.UnassociatedLinks = new List<NetworkMapLink>();
        }

        public override NetworkMapOlt GetRootOlt()
        {
            return this;
        }
    }

    public enum NetworkMapOnuVendor
    {
        Ixnedex,
        Telbezo
    }

    /// <summary>
    /// New ONUs default to the Ixnedex vendor; set Vendor to Telbezo after construction where needed.
    /// </summary>
    public class NetworkMapOnu : NetworkMapDevice
    {
        public NetworkMapEpon Epon { get; private set; }

        public NetworkMapOnuVendor Vendor { get; set; }

		public List<NetworkMapLink> Links { get; private set; }

        public NetworkMapOnu(NetworkMapEpon epon)
        {
            this.Epon = epon;
            this.Vendor = NetworkMapOnuVendor.Ixnedex;
            this.Links = new List<NetworkMapLink>();
        }

        /// <summary>
        /// Follows the EPON back-reference to its OLT, so it throws NullReferenceException when the
        /// ONU was built with a null EPON, and returns null when that EPON has no OLT.
        /// </summary>
        public override NetworkMapOlt GetRootOlt()
        {
            return this.Epon.Olt;
        }
    }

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
}
