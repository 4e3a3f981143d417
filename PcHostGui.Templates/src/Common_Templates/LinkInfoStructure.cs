/*
 * Holds what an OLT reports about one ONU link and turns it into a label/value table for display.
 * Revert(OltConnection, MacAddress) sends the current ONU information request and falls back to
 * the legacy request when that one is not successful. Either response goes to a Revert overload
 * that first clears every property, then copies header fields, then vendor TLVs or extensions,
 * with TELBEZO and KT data both going through RevertFromTelbezoTlv. The derived properties (port
 * counts, EPON port, IGMP limit, OAM types, upstream speed) read these stored values, so they only
 * mean something after a successful Revert. GetStringTable skips every row whose value is null, so
 * fields the ONU did not report disappear from the table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Common_Templates
{
    public class LinkInfoStructure : ExtensibleObject
    {
        /// <summary>
        /// Caps the user-port count at 2, e.g. NumUserPorts 4 gives 2 and NumUserPorts 1 gives 1.
        /// </summary>
        public ushort NumHardUserPorts
        {
            // General Ports
            get { return Math.Min(NumUserPorts, (ushort)2); }
        }
        public ushort NumEponPorts
        {
            get { return 1; }
        }
        /// <summary>
        /// TotalNumPorts includes the EPON port (RevertFromTelbezoTlv adds 1 for it), so one is
        /// subtracted; with no port count reported it assumes 1. Revert raises TotalNumPorts to at
        /// least 2, so after a Revert this is at least 1.
        /// </summary>
        public ushort NumUserPorts
        {
            get { return (ushort) (TotalNumPorts != null ? TotalNumPorts.Value - 1 : 1); }
        }
        /// <summary>
        /// For 10G products this reads UpstreamEponPort.Value, which throws
        /// InvalidOperationException when the message carried no upstream EPON port.
        /// </summary>
        public byte EponPort
        {
            get { return IsTenGig ? UpstreamEponPort.Value : DownstreamEponPort; }
        }

        /// <summary>
        /// Each flag tests ProductCode against a product group through ProductIDs.Is, so all of
        /// them follow ProductCode as set by Revert.
        /// </summary>
        public bool HasExternalSwitch { get { return ProductIDs.Is(ProductCode, OnuProductIDs.HasExternalSwitch); } }
        public bool IsGigabit { get { return ProductIDs.Is(ProductCode, OnuProductIDs.Gigiabit); } }
        public bool Is3713Plus { get { return ProductIDs.Is(ProductCode, OnuProductIDs._3713Plus); } }
        public bool Is3714Family { get { return ProductIDs.Is(ProductCode, OnuProductIDs._3713_37143Plus); } }
        public bool IsTenGig { get { return ProductIDs.Is(ProductCode, OnuProductIDs.TenGig); } }
        

        // 703 ONU limits
        public int MaxLegacyIgmpGroupsPerPort
        {
            get
            {
                // The order of the checks decides products that fall in several groups: the 3714
                // family wins first (64 with an external switch, 215 without), then 3713Plus gives
                // 96, Gigabit gives 80 and anything else gets 32.
                if (Is3714Family)
                {
                    return HasExternalSwitch ? 64 : 215;
                }
                if (Is3713Plus)
                {
                    return 96;
                }
                if (IsGigabit)
                {
                    return 80;
                }
                return 32;
            }
        }
        /// <summary>
        /// Combines the OAM support flags into one VendorOamTypes value. The TemplateSettings force
        /// options add a type even when the ONU did not report it; Ixnedex cannot be forced.
        /// </summary>
        public VendorOamTypes GetVendorOamSupported()
        {
            VendorOamTypes types = 0;
            // A KT TLV also sets SupportsOamTelbezo through RevertFromTelbezoTlv, so a KT ONU
            // yields Kt | Telbezo here.
            if (SupportsOamTek) types |= VendorOamTypes.Ixnedex;
            if (TemplateSettings.ForceTelbezoModeOnu || SupportsOamTelbezo) types |= VendorOamTypes.Telbezo;
            if (TemplateSettings.ForceKtModeOnu || SupportsOamKT) types |= VendorOamTypes.Kt;
            if (TemplateSettings.ForceVelbenexModeOnu || SupportsOamVelbenex) types |= VendorOamTypes.Velbenex;
            if (TemplateSettings.ForceLorretorModeOnu || SupportsOamLorretor) types |= VendorOamTypes.Lorretor;
            // An empty set is reported as Unknown rather than as zero.
            return types == 0 ? VendorOamTypes.Unknown : types;
        }

        /// <summary>
        /// Set only by Revert, from the TLVs or extensions found in the response.
        /// </summary>
        public bool SupportsOamTek { get; set; }
        public bool SupportsOamTelbezo { get; set; }
        public bool SupportsOamKT { get; set; }
        public bool SupportsOamVelbenex { get; set; }
        public bool SupportsOamLorretor { get; set; }
        /// <summary>
        /// Taken from the last TELBEZO or KT TLV processed; null when neither was present.
        /// </summary>
        public TelbezoVersion? TelbezoVersion { get; set; }

        /// <summary>
        /// Header fields from every response, filled whether or not any TLV was present.
        /// </summary>
        public List<byte> Oui { get; set; }
        public ushort ProductCode { get; set; }
        public ushort ProductVersion { get; set; }
        public ushort Llid { get; set; }
        public ushort Rtt { get; set; }
        public byte DownstreamEponPort {get; set;}

        /// <summary>
        /// These stay null when the matching Has flag in the response is false.
        /// </summary>
        public OnuVendorTypes? VendorType { get; set; }
        public OnuReportingFormats? ReportingFormats { get; set; }
        public byte? PendingGrantsLimit { get; set; }
        public EponSpeeds? UpstreamSpeeds { get; set; }
        public byte? UpstreamEponPort { get; set; }
        public ushort? IxnedexExtensions { get; set; }
        public ushort? FirmwareVersion { get; set; }
        public List<byte> VendorInfo { get; set; }

        /// <summary>
        /// Returns the fastest speed bit set in UpstreamSpeeds, checking 10G, then 2G, then 1G. For
        /// example OneG | TenG gives TenG. A null value or no known bit falls back to OneG.
        /// </summary>
        public EponSpeeds GetMaxUpstreamEponSpeed()
        {
            if (UpstreamSpeeds != null)
            {
                var candidateSpeeds = new[] { EponSpeeds.TenG, EponSpeeds.TwoG, EponSpeeds.OneG };
                foreach (var speed in candidateSpeeds)
                {
                    if ((UpstreamSpeeds.Value & speed) != 0)
                    {
                        return speed;
                    }
                }
            }
            return EponSpeeds.OneG;
        }

        /// <summary>
        /// Mostly filled from the Ixnedex extension data. BaseMac, MaxLinks and TotalNumPorts are
        /// also set by the non-Ixnedex fallback or by TELBEZO/KT data.
        /// </summary>
        public MacAddress BaseMac { get; set; }
        public byte? MaxLinks { get; set; }
        public ushort? TotalNumPorts { get; set; }
        public byte? NumUpQueues { get; set; }
        public byte? NumUpQueuesPerLink { get; set; }
        public byte? UpQueueIncrement { get; set; }
        public byte? NumDnQueues { get; set; }
        public byte? NumDnQueuesPerPort { get; set; }
        public byte? DnQueueIncrement { get; set; }
        public ushort? UpBufferSize { get; set; }
        public ushort? DnBufferSize { get; set; }

        public ushort? JedecId { get; set; }
        public ushort? ChipId { get; set; }
        public uint? ChipVersion { get; set; }

        public byte? LaserCaps { get; set; }

        /// <summary>
        /// After construction only the non-nullable header fields and the zero OUI have values, so
        /// a table built now holds just those rows.
        /// </summary>
        public LinkInfoStructure()
        {
            ResetAllValuesToNull();
        }

        /// <summary>
        /// Fills the object from the current message format. Everything is reset first so that
        /// values from an earlier ONU or TLV type cannot survive into this one.
        /// </summary>
        public void Revert(MacAddress linkMac, LinkInformationBase msg)
        {
            ResetAllValuesToNull();
            Oui = new List<byte>(msg.InfoFromOlt.VendorOui.U8);
            ProductCode = msg.InfoFromOlt.ProductCode;
            ProductVersion = msg.InfoFromOlt.ProductVersion;
            Llid = msg.InfoFromOlt.Llid;
            Rtt = msg.InfoFromOlt.Rtt;
            DownstreamEponPort = msg.InfoFromOlt.DownstreamEponPort;
            // Each optional header field is copied only when its Has flag is set, otherwise it
            // stays null.
            VendorType = msg.InfoFromOlt.HasVendorType ? (OnuVendorTypes?)msg.InfoFromOlt.VendorType : null;
            ReportingFormats = msg.InfoFromOlt.HasReportingFormats ? (OnuReportingFormats?)msg.InfoFromOlt.ReportingFormats : null;
            PendingGrantsLimit = msg.InfoFromOlt.HasPendingGrantsLimit ? (byte?)msg.InfoFromOlt.PendingGrantsLimit : null;
            UpstreamSpeeds = msg.InfoFromOlt.HasUpstreamSpeeds ? (EponSpeeds?) msg.InfoFromOlt.UpstreamSpeeds : null;
            UpstreamEponPort = msg.InfoFromOlt.HasUpstreamEponPort ? (byte?)msg.InfoFromOlt.UpstreamEponPort : null;
            // A later TLV overwrites fields set by an earlier one. With both Tek and TELBEZO TLVs
            // present, TotalNumPorts and BaseMac come from whichever TLV comes last.
            foreach (var tlv in msg.Tlvs)
            {
                // Ixnedex TLV: marks Ixnedex OAM support and copies every capability field it
                // carries.
                if (tlv is OnuInfoTlvTek)
                {
                    var tek = (OnuInfoTlvTek)tlv;
                    SupportsOamTek = true;
                    IxnedexExtensions = tek.ExtensonVersion;
                    FirmwareVersion = tek.FirmwareVersion;
                    VendorInfo = new List<byte>(tek.VendorInfo);
                    BaseMac = tek.BaseMac;
                    MaxLinks = tek.MaxLinks;
                    TotalNumPorts = tek.NumPorts;
                    NumUpQueues = tek.NumUpQueues;
                    NumUpQueuesPerLink = tek.QueuesPerLinkUp;
                    UpQueueIncrement = tek.QueueIncUp;
                    NumDnQueues = tek.NumDnQueues;
                    NumDnQueuesPerPort = tek.QueuesPerPortDn;
                    DnQueueIncrement = tek.QueueIncDn;
                    UpBufferSize = tek.UpBufAvailable;
                    DnBufferSize = tek.DnBufAvailable;
                    JedecId = tek.JedecId;
                    ChipId = tek.ChipId;
                    ChipVersion = tek.ChipVersion;
                    // Laser capabilities are optional even inside the Ixnedex TLV.
                    LaserCaps = tek.HasLaserCaps ? (byte?) tek.LaserCaps : null;
                }
                else if (tlv is OnuInfoTlvTelbezo)
                {
                    RevertFromTelbezoTlv(((OnuInfoTlvTelbezo)tlv).TelbezoTlvData);
                }
                else if (tlv is OnuInfoTlvKt)
                {
                    // KT data has the TELBEZO layout, so after marking KT support it goes through
                    // the same parser.
                    SupportsOamKT = true;
                    RevertFromTelbezoTlv(((OnuInfoTlvKt)tlv).TelbezoTlvData);
                }
                else if (tlv is OnuInfoTlvVelbenex)
                {
                    // Velbenex and Lorretor TLVs only mark OAM support; no fields are taken from
                    // them.
                    SupportsOamVelbenex = true;
                }
                else if (tlv is OnuInfoTlvLorretor)
                {
                    SupportsOamLorretor = true;
                }
            }

            // Fix null max links, new ONUs only report once no matter how many links...
            if (!SupportsOamTek)
            {
                // This also replaces any BaseMac taken from a TELBEZO or KT TLV with the link MAC,
                // so an ONU MAC from those TLVs survives only when an Ixnedex TLV is also present.
                MaxLinks = 1;
                BaseMac = linkMac;
            }

            // Raises small port counts to 2, e.g. a TELBEZO 2.1 TLV with no GE entry gives 1,
            // which becomes 2, so NumUserPorts is 1.
            if (TotalNumPorts != null && TotalNumPorts < 2)
            {
                TotalNumPorts = 2;
            }
        }
        /// <summary>
        /// Fills the object from the legacy message format. Here the header fields sit directly on
        /// the message and the Ixnedex data arrives as a single extension object rather than a TLV.
        /// </summary>
        public void Revert(MacAddress linkMac, LegacyLinkInformationBase msg)
        {
            ResetAllValuesToNull();
            Oui = new List<byte>(msg.VendorOui.U8);
            ProductCode = msg.ProductCode;
            ProductVersion = msg.ProductVersion;
            Llid = msg.Llid;
            Rtt = msg.Rtt;
            DownstreamEponPort = 0; // not reported in 3.76 or earlier

            // Only the Ixnedex extension type is read; any other extension object leaves these
            // fields null.
            if (msg.TekExtensions is LegacyOnuInfoExtensionIxnedex)
            {
                var ixnedex = (LegacyOnuInfoExtensionIxnedex)msg.TekExtensions;
                SupportsOamTek = true;
                IxnedexExtensions = (ushort)(int)ixnedex.Extensions;
                FirmwareVersion = ixnedex.FirmwareVersion;
                VendorInfo = new List<byte>(ixnedex.VendorInfo);
                BaseMac = ixnedex.BaseMac;
                MaxLinks = ixnedex.MaxLinks;
                TotalNumPorts = ixnedex.NumPorts;
                NumUpQueues = ixnedex.NumUpQueues;
                NumUpQueuesPerLink = ixnedex.QueuesPerLinkUp;
                UpQueueIncrement = ixnedex.QueueIncUp;
                NumDnQueues = ixnedex.NumDnQueues;
                NumDnQueuesPerPort = ixnedex.QueuesPerPortDn;
                DnQueueIncrement = ixnedex.QueueIncDn;
                UpBufferSize = ixnedex.UpBufAvailable;
                DnBufferSize = ixnedex.DnBufAvailable;
                JedecId = ixnedex.JedecId;
                ChipId = ixnedex.ChipId;
                ChipVersion = ixnedex.ChipVersion;
                LaserCaps = ixnedex.HasLaserCaps ? (byte?)ixnedex.LaserCaps : null;
            }

            foreach (var tlv in msg.Tlvs)
            {
                // Only TELBEZO TLVs are handled here, so the KT, Velbenex and Lorretor flags stay
                // false after a legacy revert.
                if (tlv is LegacyOnuInfoTlvTelbezo)
                {
                    RevertFromTelbezoTlv(((LegacyOnuInfoTlvTelbezo)tlv).TelbezoTlvData);
                }
            }

            // Fix null max links, new ONUs only report once no matter how many links...
            if (!SupportsOamTek)
            {
                MaxLinks = 1;
                BaseMac = linkMac;
            }

            if (TotalNumPorts != null && TotalNumPorts < 2)
            {
                TotalNumPorts = 2;
            }
        }

        /// <summary>
        /// Returns true when either request succeeded and the object was filled. It returns false
        /// when both fail or an EndOfStreamException is thrown. On failure no Revert overload runs,
        /// so the properties keep whatever they held before.
        /// </summary>
        public bool Revert(OltConnection comm, MacAddress linkMac)
        {
            try
            {
                var req = new GetOnuInformationRequest(linkMac);
                var rsp = req.TrySend(comm.Comm);
                if (!rsp.IsSuccess)
                {
                    // Any unsuccessful response to the current request falls back to the legacy
                    // request.
                    return RevertLegacy(comm, linkMac);
                }
                Revert(linkMac, rsp.Response.Info);
                return true;
            }
            catch (EndOfStreamException)
            {
                // new message doesn't exist
                return false;
            }
        }

        /// <summary>
        /// Builds display rows in a fixed order; ConditionallyAddPair drops any row whose value is
        /// null.
        /// </summary>
        public List<Pair<string, string>> GetStringTable()
        {
            var table = new List<Pair<string, string>>();
            ConditionallyAddPair(table, "IEEE OUI", "{0}", Hexlify(Oui, 0, 3));
            ConditionallyAddPair(table, "Product Code", "0x{0:X4}", ProductCode);
            ConditionallyAddPair(table, "Product Version", "0x{0:X4}", ProductVersion);
            ConditionallyAddPair(table, "LLID Assigned", "0x{0:X4}", Llid);
            ConditionallyAddPair(table, "RTT (Range Value)", "0x{0:X4}", Rtt);
            ConditionallyAddPair(table, "Downstream EPON Port", "{0}", DownstreamEponPort);
            ConditionallyAddPair(table, "ONU Vendor Type", "{0}", GetDisplayString(VendorType));
            ConditionallyAddPair(table, "Reporting Formats", "{0}", GetDisplayString(ReportingFormats));
            ConditionallyAddPair(table, "Pending Grants Limit", "{0}", PendingGrantsLimit);
            ConditionallyAddPair(table, "Upstream Speeds", "{0}", GetDisplayString(UpstreamSpeeds));
            ConditionallyAddPair(table, "Upstream EPON Port", "{0}", UpstreamEponPort);
            ConditionallyAddPair(table, "Ixnedex Extensions", "0x{0:X4}", IxnedexExtensions);
            ConditionallyAddPair(table, "Firmware Version", "0x{0:X4}", FirmwareVersion);

            // VendorInfo is shown as eight rows of eight bytes, row vi covering bytes vi*8 to
            // vi*8+7, e.g. row 2 covers bytes 16 to 23. A non-null VendorInfo therefore needs at
            // least 64 bytes, and a null one drops all eight rows.
            for (var vi = 0; vi < 8; ++vi)
            {
                ConditionallyAddPair(table, string.Format("Extended Vendor Info {0}", vi), "{0}", Hexlify(VendorInfo, vi * 8, 8));
            }
            // The MAC is formatted through its own ToString after the "0x" prefix.
            ConditionallyAddPair(table, "Base (ONU) MAC Address", "0x{0}", BaseMac);
            ConditionallyAddPair(table, "Max Number of Links", "{0}", MaxLinks);
            ConditionallyAddPair(table, "Number of Ports", "{0}", TotalNumPorts);
            ConditionallyAddPair(table, "Number of Up Queues", "{0}", NumUpQueues);
            ConditionallyAddPair(table, "Max Up Queues/Link", "{0}", NumUpQueuesPerLink);
            // The unit string is never null, so only the value decides whether the row appears.
            ConditionallyAddPair(table, "Up Queue Increment", "{0} {1}", UpQueueIncrement, "Kbytes");
            ConditionallyAddPair(table, "Number of Down Queues", "{0}", NumDnQueues);
            ConditionallyAddPair(table, "Max Down Queues/Port", "{0}", NumDnQueuesPerPort);
            ConditionallyAddPair(table, "Down Queue Increment", "{0} {1}", DnQueueIncrement, "Kbytes");
            ConditionallyAddPair(table, "Upstream Buffer Size", "{0} {1}", UpBufferSize, "Kbytes");
            ConditionallyAddPair(table, "Downstream Buffer Size", "{0} {1}", DnBufferSize, "Kbytes");
            ConditionallyAddPair(table, "JEDEC ID", "0x{0:X4}", JedecId);
            ConditionallyAddPair(table, "Chip ID", "0x{0:X4}", ChipId);
            var chipTypeName = "";
            // Missing chip values are looked up as 0. The type name in parentheses is appended
            // only when the lookup finds one.
            var chipType = TemplateCommon.GetChipType(ChipId ?? 0, ChipVersion ?? 0);
            if (chipType != null)
            {
                chipTypeName = " (" + chipType + ")";
            }
            // This row is still skipped when ChipVersion is null, even though the lookup above
            // ran.
            ConditionallyAddPair(table, "Chip Version", "0x{0:X8}{1}", ChipVersion, chipTypeName);
            ConditionallyAddPair(table, "Laser Capabilities", "0x{0:X2}", LaserCaps);
            return table;
        }

        /// <summary>
        /// Sends the legacy request and returns false without changing any property when it is not
        /// successful.
        /// </summary>
        private bool RevertLegacy(OltConnection comm, MacAddress linkMac)
        {
            var req = new GetOnuInformationLegacyRequest(linkMac);
            var rsp = req.TrySend(comm.Comm);
            if (!rsp.IsSuccess)
            {
                return false;
            }
            Revert(linkMac, rsp.Response.Info);
            return true;
        }

        /// <summary>
        /// Both TELBEZO and KT TLVs come through here, so KT also sets SupportsOamTelbezo. Each one
        /// overwrites TotalNumPorts and BaseMac.
        /// </summary>
        private void RevertFromTelbezoTlv(TelbezoTlvDataBase tlvData)
        {
            // Both TELBEZO layouts store the port count as 1 for the EPON port plus their user
            // ports. Any other layout only sets the support flag and version.
            SupportsOamTelbezo = true;
            TelbezoVersion = tlvData.TelbezoExtVer;
            if (tlvData is TelbezoTlvData21)
            {
                var a21 = (TelbezoTlvData21)tlvData;
                // Version 2.1 counts only the ports of the first GE interface entry, or none if
                // there is no GE entry.
                var eii = a21.Caps.Interfaces.FirstOrDefault(e => e.Type == Telbezo21OnuInterfaceType.GE);
                TotalNumPorts = (ushort)(1 + ((eii != null) ? eii.NumPorts : 0));
                BaseMac = a21.Sn.OnuMac;
            }
            else if (tlvData is TelbezoTlvData20)
            {
                var a20 = (TelbezoTlvData20)tlvData;
                // Version 2.0 adds FE and GE ports, e.g. 4 FE and 0 GE give 5, so NumUserPorts is
                // 4.
                TotalNumPorts = (byte)(1 + a20.Caps.NumFePorts + a20.Caps.NumGePorts);
                BaseMac = a20.Sn.OnuMac;
            }
        }

        /// <summary>
        /// Returns every property to its unreported state. Oui becomes three zero bytes rather than
        /// null, so the OUI row always appears, and the non-nullable header fields become 0.
        /// </summary>
        private void ResetAllValuesToNull()
        {
            SupportsOamTek = false;
            SupportsOamTelbezo = false;
            SupportsOamKT = false;
            SupportsOamVelbenex = false;
            SupportsOamLorretor = false;
            TelbezoVersion = null;
            Oui = new List<byte> { 0, 0, 0 };
            ProductCode = 0;
            ProductVersion = 0;
            Llid = 0;
            Rtt = 0;
            DownstreamEponPort = 0;
            VendorType = null;
            ReportingFormats = null;
            PendingGrantsLimit = null;
            UpstreamSpeeds = null;
            UpstreamEponPort = null;
            IxnedexExtensions = null;
            FirmwareVersion = null;
            VendorInfo = null;
            BaseMac = null;
            MaxLinks = null;
            TotalNumPorts = null;
            NumUpQueues = null;
            NumUpQueuesPerLink = null;
            UpQueueIncrement = null;
            NumDnQueues = null;
            NumDnQueuesPerPort = null;
            DnQueueIncrement = null;
            UpBufferSize = null;
            DnBufferSize = null;
            JedecId = null;
            ChipId = null;
            ChipVersion = null;
            LaserCaps = null;
        }

        /// <summary>
        /// Adds a formatted row only when every argument is non-null. For example, a null
        /// UpQueueIncrement suppresses its row even though "Kbytes" is present.
        /// </summary>
        private static void ConditionallyAddPair(List<Pair<string, string>> table, string label, string fmtString, params object[] objs)
        {
            // If any object is null, add nothing
            foreach (var obj in objs)
            {
                if (obj == null)
                {
                    return;
                }
            }
            table.Add(new Pair<string, string>(label, string.Format(fmtString, objs)));
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits. A null list gives null, so the caller's
        /// row is dropped. start + length must not go past the end of the list.
        /// </summary>
        private static string Hexlify(IList<byte> bytes, int start, int length)
        {
            if (bytes == null)
            {
                return null;
            }

            var sb = new StringBuilder();
            for (var i = start; i < start + length; ++i)
            {
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Null input gives null, so the row is dropped. Otherwise each value from
        /// GetConstituentValues is mapped through strGetter and the results are joined with ", ",
        /// or "None" when there are no values.
        /// </summary>
        private static string GetDisplayString<T>(T? flags, Converter<T, string> strGetter) where T : struct
        {
            if (flags == null)
            {
                return null;
            }

            var values = flags.Value.GetConstituentValues();
            var descriptions = values.Select(v => strGetter(v));
            if (!descriptions.Any())
            {
                return "None";
            }
            return String.Join(", ", descriptions.ToArray());
        }
        /// <summary>
        /// Each typed overload pairs the generic splitter with its own single-value names.
        /// </summary>
        private static string GetDisplayString(OnuVendorTypes? flags)
        {
            return GetDisplayString(flags, f => GetDisplayStringSingle(f));
        }
        /// <summary>
        /// Names one vendor type value. Values without a name are shown as hex, e.g. 0x40 becomes
        /// "Unknown (0x40)".
        /// </summary>
        private static string GetDisplayStringSingle(OnuVendorTypes flags)
        {
            switch (flags)
            {
                case OnuVendorTypes.Ixnedex:
                    return "Ixnedex";
                case OnuVendorTypes.Interop:
                    return "Interop";
                case OnuVendorTypes.KTExtInterop:
                    return "KT Extended Interop";
                case OnuVendorTypes.Velbenex:
                    return "Velbenex";
                case OnuVendorTypes.Lorretor:
                    return "Lorretor";
                default:
                    return String.Format("Unknown (0x{0:X})", (int)flags);
            }
        }

        private static string GetDisplayString(OnuReportingFormats? flags)
        {
            return GetDisplayString(flags, f => GetDisplayStringSingle(f));
        }
        /// <summary>
        /// Same scheme for reporting formats, with the unknown value printed through a byte cast.
        /// </summary>
        private static string GetDisplayStringSingle(OnuReportingFormats flags)
        {
            switch (flags)
            {
                case OnuReportingFormats.Ixnedex:
                    return "Ixnedex";
                case OnuReportingFormats.Telbezo:
                    return "TELBEZO";
                case OnuReportingFormats.Ntt:
                    return "NTT";
                case OnuReportingFormats.Manual:
                    return "Manual";
                default:
                    return String.Format("Unknown (0x{0:X})", (byte)flags);
            }
        }

        private static string GetDisplayString(EponSpeeds? flags)
        {
            return GetDisplayString(flags, f => GetDisplayStringSingle(f));
        }
        /// <summary>
        /// Same scheme for EPON speeds, with the unknown value printed through a byte cast.
        /// </summary>
        private static string GetDisplayStringSingle(EponSpeeds flags)
        {
            switch (flags)
            {
                case EponSpeeds.OneG:
                    return "1G";
                case EponSpeeds.TwoG:
                    return "2G";
                case EponSpeeds.TenG:
                    return "10G";
                default:
                    return String.Format("Unknown (0x{0:X})", (byte)flags);
            }
        }
    }
}
