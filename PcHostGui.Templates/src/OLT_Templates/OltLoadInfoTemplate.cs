/*
 * Read-only OLT settings template showing the version and CRC values the device reports for its
 * Boot, Pers, App0, App1 and Diag loads. It overrides only RevertSingleInner, which fills all ten
 * properties from one GetOltLoadInformationRequest, and it defines no apply step of its own.
 */
using PcHostGui.Templates;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Load Info", OltProductIDs.AllOLts)]
    public class OltLoadInfoTemplate : OltSettingsTemplate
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

        /// <summary>
        /// All values start at zero, so the template shows zeros until a revert succeeds.
        /// </summary>
        public OltLoadInfoTemplate()
        {
            BootVersion = 0;
            BootCrc = 0;
            PersVersion = 0;
            PersCrc = 0;
            App0Version = 0;
            App0Crc = 0;
            App1Version = 0;
            App1Crc = 0;
            DiagVersion = 0;
            DiagCrc = 0;
        }

        /// <summary>
        /// Sends the request over the shared connection and copies the ten reported fields only on
        /// success; on failure it returns false and leaves the previous values untouched.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            var message = new GetOltLoadInformationRequest();
            var result = message.TrySend(this.Comm.Comm);

            if (!result.IsSuccess)
                return false;

            BootVersion = result.Response.BootVer;
            BootCrc = result.Response.BootCrc;
            PersVersion = result.Response.PersVer;
            PersCrc = result.Response.PersCrc;
            App0Version = result.Response.App0Ver;
            App0Crc = result.Response.App0Crc;
            App1Version = result.Response.App1Ver;
            App1Crc = result.Response.App1Crc;
            DiagVersion = result.Response.DiagVer;
            DiagCrc = result.Response.DiagCrc;
            
            return true;
        }
    }
}
