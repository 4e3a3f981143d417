/*
 * Keeps a domain's IGMP/MLD proxy settings in step with the device over Comm.Comm.
 * RevertSingleInner reads the device: it fetches bandwidth in use for all domains, treats a
 * missing entry for this domain as disabled, and otherwise copies per-port bandwidth and reads the
 * proxy provisioning into Params. ApplySingleInner reverts once if it never has, then sends a set
 * request built from Params, or sends a delete when disabling a domain last seen enabled.
 * IgmpParams converts between its plain properties and the message fields, packing two checksum
 * flags and the two mode enums into one OptionBits value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

using Utilities;

namespace PcHostGui.Templates.Domain_Templates
{
    [DomainSettings("IGMP", OltProductIDs.All)]
    public class DomainIgmpTemplate : DomainSettingsTemplate, ICanTearDown
    {
        #region Properties

        /// <summary>
        /// True makes ApplySingleInner send a set request; false sends a delete only if the last
        /// revert saw the domain enabled.
        /// </summary>
        public bool Enabled { get; set; }
        public IgmpParams Params { get; set; }

        /// <summary>
        /// Both lists are filled only by RevertSingleInner from the device's per-port report and
        /// are not sent by ApplySingleInner.
        /// </summary>
        public List<uint> NniBandwidthInUse { get; set; }
        public List<uint> EponBandwidthInUse { get; set; }

        #endregion


        #region Ctors, et al.

        /// <summary>
        /// Starts disabled with one-side defaults, meaning NNI and EPON port bitmaps of 0x01, and
        /// with empty bandwidth lists.
        /// </summary>
        public DomainIgmpTemplate()
        {
            Enabled = false;
            Params = IgmpParams.GetDefaultOneSide();
            NniBandwidthInUse = new List<uint>();
            EponBandwidthInUse = new List<uint>();
        }

        #endregion

        #region Instance methods

        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] { Domain.Params, Domain.Rules };
        }

        public IEnumerable<ICanTearDown> GetTearDownChildren()
        {
            // No child templates, so a teardown touches only this template.
            return new ICanTearDown[] { };
        }

        protected override bool ApplySingleInner()
        {
            //if we know what was last set, only reset those params, not everything
            if (!HasRevertedAtLeastOnce)
                if (!RevertSingleLastCopy())
                    return false;

            // The cast throws if OnLastRevert holds any other type; lastDomain is read only in the
            // disable branch, to decide whether a delete is needed.
            var lastDomain = (DomainIgmpTemplate)OnLastRevert;

            if (Enabled)
            {
                SetOltIPMulticastDomainProxyProvisioningRequest req = Params.ToSetRequest();
                // The domain ID is not part of IgmpParams, so it is added to the request after
                // ToSetRequest builds it.
                req.DomainId = Domain.DomainID;
                return req.TrySend(Comm.Comm).IsSuccess;
            }
            else
            {
                // Disabling an already disabled domain sends nothing and falls through to return
                // true.
                if (lastDomain.Enabled)
                {
                    var req = new DeleteOltIPMulticastDomainProxyProvisioningRequest(Domain.DomainID);
                    return req.TrySend(Comm.Comm).IsSuccess;
                }
            }

            return true;
        }
        protected override bool RevertSingleInner()
        {
            //bandwidth:
            var bw = new GetOltIPMulticastDomainBandwidthInUseRequest();
            // Bandwidth is queried first; if this fails, false is returned before any field of the
            // template has changed.
            GetOltIPMulticastDomainBandwidthInUseRequest.SendResult bwResult = bw.TrySend(Comm.Comm);
            if (!bwResult.IsSuccess)
                return false;

            // The response lists every domain, and this one is picked by DomainId. With no entry
            // the template is marked disabled and returns true without the provisioning query, so
            // Params and the bandwidth lists keep their previous values.
            OltFifoBandwidthPerDomain domainBw = bwResult.Response.PerDomain.Find(d => d.DomainId == Domain.DomainID);
            if (domainBw == null)
            {
                Enabled = false;
                return true;
            }
             
            // Each list is cleared before AddRange, so repeated reverts replace the values instead
            // of appending to them.
            EponBandwidthInUse.Clear();
            EponBandwidthInUse.AddRange(domainBw.PerEponPort);

            NniBandwidthInUse.Clear();
            NniBandwidthInUse.AddRange(domainBw.PerNniPort);

            //igmp:
            var req = new GetOltIPMulticastDomainProxyProvisioningRequest(Domain.DomainID);
            GetOltIPMulticastDomainProxyProvisioningRequest.SendResult result = req.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            // Enabled is set only after the provisioning read succeeds; a failed read returns
            // false with the bandwidth lists already updated.
            Enabled = true;
            Params = IgmpParams.FromGetResponse(result.Response);
            return true;
        }

        /// <summary>
        /// Snapshots the template as XML, applies it with Enabled false, and on failure reloads the
        /// snapshot so the in-memory fields go back to their earlier values before returning false.
        /// </summary>
        public bool TearDown()
        {
            var revertBuffer = GetXml();
            Enabled = false;
            if (Apply())
                return true;

            FromXml(revertBuffer);
            return false;
        }
        #endregion

        /// <summary>
        /// Plain per-domain proxy settings; numeric fields and addresses copy one to one to and
        /// from the set and get messages, while the checksum flags and both modes share OptionBits.
        /// </summary>
        public class IgmpParams : Utilities.ExtensibleObject.ExtensibleObject
        {
            #region Config
            public uint NniPortBitmap { get; set; }
            public uint EponPortBitmap { get; set; }
            public uint MinBW { get; set; }
            public uint MaxBW { get; set; }
            public uint DefaultPerChannelBW { get; set; }
            public ushort MaxGroups { get; set; }
            public ushort MinReservedGroups { get; set; }
            public ushort RobustnessCount { get; set; }
            public ushort GeneralQueryInterval { get; set; }
            public ushort GeneralQueryRespTimeout { get; set; }
            public ushort GeneralQueryRespWindow { get; set; }
            public ushort StartupQueryCount { get; set; }
            public ushort StartupQueryInterval { get; set; }
            public ushort LastMemberQueryCount { get; set; }
            public ushort LastMemberQueryInterval { get; set; }
            public ushort LastMemberQueryRespWindow { get; set; }
            public ushort RetransmitCount { get; set; }
            public ushort RetransmitInterval { get; set; }
            public bool ValidateFrameChecksum { get; set; }
            public bool ValidateIPHdrChecksum { get; set; }
            public IgmpMode IgmpOperationMode { get; set; }
            public MldMode MldOperationMode { get; set; }
            public IpAddress IPv4SourceAddress { get; set; }
            public Ipv6Address IPv6SourceAddress { get; set; }
            #endregion

            #region Calculated props and prop accessor helpers
            //remember, since it's an enum being turned to flag,
            //value has to be explicitly masked between settings

            internal OltIgmpOptions MsgIgmpOperationBitmap
            {
                // Maps the mode to the two IGMP bits: IgmpV12 to none, IgmpV3 to bit 0, IgmpV123
                // to bit 1, Disabled to both; an enum value outside these throws.
                get
                {
                    switch (IgmpOperationMode)
                    {
                        case IgmpMode.IgmpV12:
                            return 0;//right values come frm msg defs
                        case IgmpMode.IgmpV3:
                            return OltIgmpOptions.IgmpModeBit0;
                        case IgmpMode.IgmpV123:
                            return OltIgmpOptions.IgmpModeBit1;
                        case IgmpMode.Disabled:
                            return OltIgmpOptions.IgmpModeBit0 | OltIgmpOptions.IgmpModeBit1;
                        default:
                            throw new NotSupportedException();
                    }
                }
                set
                {
                    // Masking drops the checksum and MLD bits that share the same value, so
                    // CheckIgmpCheckSum | IgmpModeBit0 still maps to IgmpV3.
                    OltIgmpOptions onlyIgmpOptions = value & (OltIgmpOptions.IgmpModeBit0 | OltIgmpOptions.IgmpModeBit1);

                    switch (onlyIgmpOptions)
                    {
                        case 0:
                            IgmpOperationMode = IgmpMode.IgmpV12;
                            break;
                        case OltIgmpOptions.IgmpModeBit0:
                            IgmpOperationMode = IgmpMode.IgmpV3;
                            break;
                        case OltIgmpOptions.IgmpModeBit1:
                            IgmpOperationMode = IgmpMode.IgmpV123;
                            break;
                        case OltIgmpOptions.IgmpModeBit0 | OltIgmpOptions.IgmpModeBit1:
                            IgmpOperationMode = IgmpMode.Disabled;
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
            }

            internal OltIgmpOptions MsgMldOperationBitmap
            {
                get
                {
                    // Unlike IGMP, here Disabled is the mode with no bits set and MldV12 sets both
                    // bits.
                    switch (MldOperationMode)
                    {
                        case MldMode.Disabled:
                            return 0x00;//right values come frm msg defs
                        case MldMode.MldV1:
                            return OltIgmpOptions.MldModeBit0;
                        case MldMode.MldV2:
                            return OltIgmpOptions.MldModeBit1;
                        case MldMode.MldV12:
                            return OltIgmpOptions.MldModeBit0 | OltIgmpOptions.MldModeBit1;
                        default:
                            throw new NotSupportedException();
                    }
                }
                set
                {
                    // Same masking as the IGMP setter, keeping only the two MLD bits so IGMP and
                    // checksum bits don't affect the result.
                    OltIgmpOptions onlyMldOptions = value & (OltIgmpOptions.MldModeBit1 | OltIgmpOptions.MldModeBit0);

                    switch (onlyMldOptions)
                    {
                        case 0:
                            MldOperationMode = MldMode.Disabled;
                            break;
                        case OltIgmpOptions.MldModeBit0:
                            MldOperationMode = MldMode.MldV1;
                            break;
                        case OltIgmpOptions.MldModeBit1:
                            MldOperationMode = MldMode.MldV2;
                            break;
                        case OltIgmpOptions.MldModeBit0 | OltIgmpOptions.MldModeBit1:
                            MldOperationMode = MldMode.MldV12;
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
            }

            /// <summary>
            /// Zeroes every numeric field and uses the Default addresses; GetDefault replaces all
            /// of these through its initializer.
            /// </summary>
            public IgmpParams()
            {
                NniPortBitmap = 0x00;
                EponPortBitmap = 0x00;
                MinBW = 0x00;
                MaxBW = 0x00;
                DefaultPerChannelBW = 0x00;
                MaxGroups = 0x00;
                MinReservedGroups = 0x00;
                RobustnessCount = 0x00;
                GeneralQueryInterval = 0x00;
                GeneralQueryRespTimeout = 0x00;
                GeneralQueryRespWindow = 0x00;
                StartupQueryCount = 0x00;
                StartupQueryInterval = 0x00;
                LastMemberQueryCount = 0x00;
                LastMemberQueryInterval = 0x00;
                LastMemberQueryRespWindow = 0x00;
                RetransmitCount = 0x00;
                RetransmitInterval = 0x00;
                ValidateFrameChecksum = false;
                ValidateIPHdrChecksum = false;
                IgmpOperationMode = IgmpMode.IgmpV12;
                MldOperationMode = MldMode.Disabled;
                IPv4SourceAddress = IpAddress.Default;
                IPv6SourceAddress = Ipv6Address.Default;
            }
            #endregion

            #region Conversions and helper stuff
            public SetOltIPMulticastDomainProxyProvisioningRequest ToSetRequest()
            {
                var config = new SetOltIPMulticastDomainProxyProvisioningRequest()
                {
                    NniPortBitmap = NniPortBitmap,
                    EponPortBitmap = EponPortBitmap,
                    MinBw = MinBW,
                    MaxBw = MaxBW,
                    DefaultBw = DefaultPerChannelBW,
                    MaxGroups = MaxGroups,
                    MinGroups = MinReservedGroups,
                    RobustnessCount = RobustnessCount,
                    GeneralQueryInterval = GeneralQueryInterval,
                    GeneralQueryResponseTimeout = GeneralQueryRespTimeout,
                    GeneralQueryResponseWindow = GeneralQueryRespWindow,
                    StartQueryCount = StartupQueryCount,
                    StartQueryInterval = StartupQueryInterval,
                    LastMemQueryCount = LastMemberQueryCount,
                    LastMemQueryInterval = LastMemberQueryInterval,
                    LastMemQueryResponseWindow = LastMemberQueryRespWindow,
                    RexmitCount = RetransmitCount,
                    RexmitInterval = RetransmitInterval,
                    ProxyIPv4Addr = IPv4SourceAddress,
                    ProxyIPv6Addr = IPv6SourceAddress,
                };

                // Each flag is OR-ed into OptionBits on top of whatever value the new request
                // starts with.
                if (ValidateFrameChecksum)
                    config.OptionBits |= OltIgmpOptions.CheckIgmpCheckSum;
                if (ValidateIPHdrChecksum)
                    config.OptionBits |= OltIgmpOptions.CheckIgmpIpCheckSum;

                // Each mode getter returns only its own bits, so OR-ing them in leaves the
                // checksum flags intact. Example: frame checksum on, IgmpV3 and MldV2 give
                // CheckIgmpCheckSum | IgmpModeBit0 | MldModeBit1.
                config.OptionBits |= MsgIgmpOperationBitmap;
                config.OptionBits |= MsgMldOperationBitmap;

                return config;
            }

            /// <summary>
            /// Inverse of ToSetRequest: the whole OptionBits value goes to both mode setters, and
            /// each masks out the bits it does not own.
            /// </summary>
            public static IgmpParams FromGetResponse(GetOltIPMulticastDomainProxyProvisioningResponse resp)
            {
                var config = new IgmpParams()
                {
                    NniPortBitmap = resp.NniPortBitmap,
                    EponPortBitmap = resp.EponPortBitmap,
                    MinBW = resp.MinBw,
                    MaxBW = resp.MaxBw,
                    DefaultPerChannelBW = resp.DefaultBw,
                    MaxGroups = resp.MaxGroups,
                    MinReservedGroups = resp.MinGroups,
                    RobustnessCount = resp.RobustnessCount,
                    GeneralQueryInterval = resp.GeneralQueryInterval,
                    GeneralQueryRespTimeout = resp.GeneralQueryResponseTimeout,
                    GeneralQueryRespWindow = resp.GeneralQueryResponseWindow,
                    StartupQueryCount = resp.StartQueryCount,
                    StartupQueryInterval = resp.StartQueryInterval,
                    LastMemberQueryCount = resp.LastMemQueryCount,
                    LastMemberQueryInterval = resp.LastMemQueryInterval,
                    LastMemberQueryRespWindow = resp.LastMemQueryResponseWindow,
                    RetransmitCount = resp.RexmitCount,
                    RetransmitInterval = resp.RexmitInterval,
                    IPv4SourceAddress = resp.ProxyIPv4Addr,
                    IPv6SourceAddress = resp.ProxyIPv6Addr,
                };

                // Each checksum flag is true when its bit is set in OptionBits, whatever the other
                // bits hold.
                config.ValidateFrameChecksum = (resp.OptionBits & OltIgmpOptions.CheckIgmpCheckSum) != 0;
                config.ValidateIPHdrChecksum = (resp.OptionBits & OltIgmpOptions.CheckIgmpIpCheckSum) != 0;
                config.MsgIgmpOperationBitmap = resp.OptionBits;
                config.MsgMldOperationBitmap = resp.OptionBits;

                return config;
            }

            public static IgmpParams GetDefaultOneSide()
            {
                return GetDefault(false);
            }

            public static IgmpParams GetDefaultMesh()
            {
                return GetDefault(true);
            }

            /// <summary>
            /// twoPorts picks port bitmap 0x03 for both NNI and EPON instead of 0x01; every other
            /// value is the same for the one-side and mesh defaults.
            /// </summary>
            private static IgmpParams GetDefault(bool twoPorts)
            {
                // Bandwidth values are written as products: MaxBW is 100*100*100 = 1,000,000 and
                // DefaultPerChannelBW is 100*100 = 10,000.
                var config = new IgmpParams()
                {
                    NniPortBitmap = (uint)((twoPorts)?0x03:0x01),
                    EponPortBitmap = (uint)((twoPorts) ? 0x03 : 0x01),
                    MinBW = 0,
                    MaxBW = 100 * 100 * 100,
                    DefaultPerChannelBW = 100 * 100,
                    MaxGroups = 100,
                    MinReservedGroups = 0,
                    RobustnessCount = 2,
                    GeneralQueryInterval = 12500,
                    GeneralQueryRespTimeout = 1001,
                    GeneralQueryRespWindow = 100,
                    StartupQueryCount = 2,
                    StartupQueryInterval = 3125,
                    LastMemberQueryCount = 2,
                    LastMemberQueryInterval = 110,
                    LastMemberQueryRespWindow = 10,
                    RetransmitCount = 0,
                    RetransmitInterval = 1000,
                    ValidateFrameChecksum = false,
                    ValidateIPHdrChecksum = false,
                    IgmpOperationMode = IgmpMode.IgmpV12,
                    MldOperationMode = MldMode.Disabled,
                    IPv4SourceAddress = IpAddress.DefaultSourceAddress,
                    IPv6SourceAddress = Ipv6Address.DefaultSourceAddress,
                };
                return config;
            }
            #endregion
        }
        #region Enums

        /// <summary>
        /// The bits sent to the device are not these enum values: IgmpV12 (value 1) maps to no bits
        /// and Disabled (value 0) maps to both bits, as set in MsgIgmpOperationBitmap.
        /// </summary>
        public enum IgmpMode
        {
            Disabled,
            IgmpV12,
            IgmpV3,
            IgmpV123
        }
        /// <summary>
        /// Each member maps to its MLD bit pattern only through MsgMldOperationBitmap, in both
        /// directions.
        /// </summary>
        public enum MldMode
        {
            Disabled,
            MldV1,
            MldV2,
            MldV12
        }
        #endregion
    }
}
