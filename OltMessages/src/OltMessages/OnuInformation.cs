/*
 * Turns a decoded ONU information message, in either the current or the V0 wire format, into one
 * OnuInformation object made of plain header fields and a list of per-vendor holder objects, and
 * declares the packable wire types for those vendor entries. Each constructor copies the header
 * through SetVars, then walks the message's entries in order and turns each recognised one into a
 * holder through an Add method; an unrecognised entry throws and stops construction. The tlvs list
 * is the state every accessor reads: firmwareVersion and onuMac take the first Ixnedex or TELBEZO
 * holder, the Tek-only accessors go through getTek, and SupportsExtension and tekExt match by OUI.
 * Clone gives a shallow copy of the public fields.
 */
using System;
using System.Collections.Generic;
using OltMessages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using AutoPacker;
using System.Reflection;
using System.Linq;

namespace OltMessages
{
    /// <summary>
    /// Header values live in public fields and every vendor entry lives in tlvs as a TlvHolder
    /// subclass. List order is message order, with a V0 Ixnedex extension placed first, and the
    /// first-match accessors depend on that order.
    /// </summary>
    public class OnuInformation : ICloneable
    {
        public ushort length;
        public ushort productCode;
        public ushort productVersion;
        public ushort llidAssigned;
        public ushort rangeValue;

        /// <summary>
        /// Holds MacAddress.Default until a constructor or LinkLabel sets it.
        /// </summary>
        public MacAddress linkMac = MacAddress.Default;
        public byte eponPort;
        /// <summary>
        /// Three zero bytes by default. SetVars replaces the array with the message's own array
        /// rather than copying bytes into it.
        /// </summary>
        public byte[] IEEOui = new byte[3];
        public Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes vendorType;
        public Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats reportingFormats;

        public byte pendingGrantsLimit;
        public Ixnedex.Host.Messages.Tip.Structures.EponSpeeds upstreamSpeeds;
        public byte upstreamEponPort;

        /// <summary>
        /// Starts empty, so an instance from the parameterless constructor makes firmwareVersion
        /// and onuMac throw InvalidOperationException and the Tek accessors throw Exception.
        /// </summary>
        public List<TlvHolder> tlvs = new List<TlvHolder>();

        /// <summary>
        /// Header fields map one to one from the message. Entries are tested by runtime type in the
        /// order below and the first matching is-check wins, so a type derived from an
        /// earlier-tested one would take that earlier branch.
        /// </summary>
        public OnuInformation(GetOnuInformationMessage goim)
        {
            SetVars(goim.linkMac, goim.length, goim.IEEOui, goim.productCode, goim.productVersion, goim.llidAssigned, goim.rangeValue, goim.eponPort, goim.VendorType, goim.ReportingFormats,
                goim.PendingGrantsLimit, goim.UpstreamSpeeds, goim.UpstreamEponPort);
            foreach (InfoTlv tlv in goim.tlvs)
            {
                if (tlv is TekInfoTlv)
                {
                    TekInfoTlv t = (TekInfoTlv)tlv;
                    // Copied as received, including the entry's own vendorOui, so tekExt and
                    // SupportsExtension(Oui.Tek) see this holder only if that OUI is Tek.
                    AddTekTlv(t.vendorOui, t.length,t.extenionVer, t.firmwareVersion, t.vendorInfo, t.onuMac, t.maxLinks,
                        t.numPorts, t.numAssignableUpstreamQueues, t.maxQueuesPerLinkUpstream, t.queueIncrementUpstream, t.numAssignableDownstreamQueues,
                        t.maxQueuesPerLinkDownstream, t.queueIncrementDownstream, t.kbytesUpstreamBufferAvailable, t.kbytesDownstreamBufferAvailable,
                        t.jdecId, t.chipId, t.chipVer, t.laserInfo);
                }
                else if (tlv is InfoTlvTelbezo)
                {
                    InfoTlvTelbezo t = (InfoTlvTelbezo)tlv;
                    // TelbezoTlvData20 is the classifier's default, so every version value other than
                    // 2.1 lands here, not only 2.0.
                    if (t.data is TelbezoTlvData20)
                    {
                        TelbezoTlvData20 d = (TelbezoTlvData20)t.data;
                        // The version enum is stored as its raw value cast to byte. A 2.0 entry
                        // gives telbezoExtVer 0 and a 2.1 entry gives 1, and any other value
                        // reaching this branch keeps its own number.
                        AddTelbezoTlv(t.vendorOui, t.length,(byte)d.telbezoExtVer, d.infoLen, d.fwver, d.chipId.vendorId, d.chipId.chipModel, d.chipId.revision, d.chipId.designDate, d.sn.vendorId, d.sn.onuModel, d.sn.onuMac, d.sn.hwVer, d.sn.swVer,
                            d.caps.services, d.caps.numGePorts, d.caps.geBitmap, d.caps.numFePorts, d.caps.feBitmap, d.caps.numPotsPorts, d.caps.numE1Ports, d.caps.numUpstreamQueues,
                            d.caps.maxQueuesPerPortUp, d.caps.numDownstreamQueues, d.caps.maxQueuesPerPortDn, d.caps.batteryBackup);
                    }
                    else
                    {
                        // This is a direct cast with no type check. Any data object that is not
                        // TelbezoTlvData20 is taken to be 2.1, and any other subtype would raise
                        // InvalidCastException here.
                        TelbezoTlvData21 d = (TelbezoTlvData21)t.data;
                        // The 2.1 layout is mapped onto the 2.0 holder. infoLen is fixed at 33
                        // instead of d.infoLen, the GE and FE counts come from the interface list,
                        // and the bool batteryBackup becomes 0x01 or 0x00. Services, both bitmaps,
                        // POTS, E1 and all queue fields are stored as 0. Because the 2.1 fwver
                        // defaults to two bytes, firmwareVersion can read it.
                        AddTelbezoTlv(t.vendorOui, t.length, (byte)d.telbezoExtVer, 33, d.fwver, d.chipId.vendorId, d.chipId.chipModel, d.chipId.revision, d.chipId.designDate, d.sn.vendorId, d.sn.onuModel, d.sn.onuMac, d.sn.hwVer, d.sn.swVer,
                            0, GetGePortCount(d), 0, GetFePortCount(d), 0, 0, 0, 0,
                            0, 0, 0, d.caps.batteryBackup ? (byte)0x01 : (byte)0x00);
                    }
                }
                else if(tlv is InfoTlvKt)
                {
                    InfoTlvKt t = (InfoTlvKt)tlv;
                    // KT fields, infoLen included, pass through unchanged into a KtTlvHolder.
                    AddKtTlv(t.vendorOui, t.length, t.ktExtVer,  t.infoLen, t.fwver, t.chipId.vendorId, t.chipId.chipModel, t.chipId.revision, t.chipId.designDate, t.sn.vendorId, t.sn.onuModel, t.sn.onuMac, t.sn.hwVer, t.sn.swVer,
                        t.caps.services, t.caps.numGePorts, t.caps.geBitmap, t.caps.numFePorts, t.caps.feBitmap, t.caps.numPotsPorts, t.caps.numE1Ports, t.caps.numUpstreamQueues, t.caps.maxQueuesPerPortUp,
                        t.caps.numDownstreamQueues, t.caps.maxQueuesPerPortDn, t.caps.batteryBackup);
                }
                else if (tlv is InfoTlvLorretor)
                {
                    // LORRETOR and Velbenex entries keep only their OUI and length. Anything after the
                    // header is not kept.
                    AddLorretorTlv(tlv.vendorOui, tlv.length);
                }
                else if (tlv is InfoTlvVelbenex)
                {
                    AddVelbenexTlv(tlv.vendorOui, tlv.length);
                }
                else
                {
                    // An InfoTlvUnknown entry, or any type not tested above, lands here. Holders
                    // added before it are lost with the half-built object, since the caller
                    // receives no instance.
                    throw new ExceptionInfoCollector("Unknown TLV");
                }
            }
        }

        /// <summary>
        /// Returns the portNum of the first interface whose type is GE, cast to byte. Later GE
        /// entries are ignored, not summed, and with no GE entry the result is 0. Example:
        /// interfaces [FE 8, GE 4, GE 2] give 4.
        /// </summary>
        private byte GetGePortCount(TelbezoTlvData21 c)
        {
            var retval = c.caps.interfaces.Where((i) => { return i.interfaceType == TelbezoInterfaceType.GE;  }).FirstOrDefault();
            if (retval != null)
                return (byte)retval.portNum;
            return 0;
        }
        /// <summary>
        /// Mirrors GetGePortCount for FE. With the same list [FE 8, GE 4, GE 2] it returns 8, and
        /// an empty list gives 0.
        /// </summary>
        private byte GetFePortCount(TelbezoTlvData21 c)
        {
            var retval = c.caps.interfaces.Where((i) => { return i.interfaceType == TelbezoInterfaceType.FE; }).FirstOrDefault();
            if (retval != null)
                return (byte)retval.portNum;
            return 0;
        }

        /// <summary>
        /// These values are fixed here rather than read from the message: length 0, eponPort 0,
        /// vendor type Ixnedex, reporting format Ixnedex, pendingGrantsLimit 0, upstream speed OneG
        /// and upstreamEponPort 0. Only linkMac, IEEOui, productCode, productVersion, llidAssigned
        /// and rangeValue come from the message.
        /// </summary>
        public OnuInformation(GetOnuInformationMessageV0 goim)
        {
            SetVars(goim.linkMac, 0, goim.IEEOui, goim.productCode, goim.productVersion, goim.llidAssigned, goim.rangeValue, 0, Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes.Ixnedex, Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats.Ixnedex, 0,
                Ixnedex.Host.Messages.Tip.Structures.EponSpeeds.OneG, 0);
            // The Ixnedex extension is a separate field in this format, not part of the list. If
            // present it is added first, so it takes priority in the firmwareVersion and onuMac
            // lookups. Its OUI is forced to Tek, and its length, extension version and laser info
            // are 0.
            TekInfoTlvV0 teknExt = goim.tekExt as TekInfoTlvV0;
            // The as-cast yields null both when the extension is absent and when it is some other
            // type. In both cases no Ixnedex holder is added, and the Tek accessors will throw
            // unless tekExt is set later.
            if (teknExt != null)
            {
                AddTekTlv(Oui.Tek,0,0, teknExt.firmwareVersion, teknExt.vendorInfo, teknExt.onuMac, teknExt.maxLinks,
                        teknExt.numPorts, teknExt.numAssignableUpstreamQueues, teknExt.maxQueuesPerLinkUpstream, teknExt.queueIncrementUpstream, teknExt.numAssignableDownstreamQueues,
                        teknExt.maxQueuesPerLinkDownstream, teknExt.queueIncrementDownstream, teknExt.kbytesUpstreamBufferAvailable, teknExt.kbytesDownstreamBufferAvailable,
                        teknExt.jdecId, teknExt.chipId, teknExt.chipVer,0);
            }
            // Unlike the newer format, there is no Ixnedex or 2.1 branch here. Any other entry
            // type throws.
            foreach (InfoTlvV0 tlv in goim.tlvs)
            {
                // V0 TELBEZO entries already carry telbezoExtVer as a byte and the 2.0-style
                // fields directly on the entry, so no version split or field mapping is done.
                if (tlv is InfoTlvTelbezoV0)
                {
                    InfoTlvTelbezoV0 t = (InfoTlvTelbezoV0)tlv;
                    AddTelbezoTlv(t.vendorOui, t.length,t.telbezoExtVer, t.infoLen, t.fwver, t.chipId.vendorId, t.chipId.chipModel, t.chipId.revision, t.chipId.designDate, t.sn.vendorId, t.sn.onuModel, t.sn.onuMac, t.sn.hwVer, t.sn.swVer,
                        t.caps.services, t.caps.numGePorts, t.caps.geBitmap, t.caps.numFePorts, t.caps.feBitmap, t.caps.numPotsPorts, t.caps.numE1Ports, t.caps.numUpstreamQueues, t.caps.maxQueuesPerPortUp,
                        t.caps.numDownstreamQueues, t.caps.maxQueuesPerPortDn, t.caps.batteryBackup);
                }
                else if (tlv is InfoTlvKtV0)
                {
                    InfoTlvKtV0 t = (InfoTlvKtV0)tlv;
                    AddKtTlv(t.vendorOui, t.length, t.ktExtVer, t.infoLen, t.fwver, t.chipId.vendorId, t.chipId.chipModel, t.chipId.revision, t.chipId.designDate, t.sn.vendorId, t.sn.onuModel, t.sn.onuMac, t.sn.hwVer, t.sn.swVer,
                        t.caps.services, t.caps.numGePorts, t.caps.geBitmap, t.caps.numFePorts, t.caps.feBitmap, t.caps.numPotsPorts, t.caps.numE1Ports, t.caps.numUpstreamQueues, t.caps.maxQueuesPerPortUp,
                        t.caps.numDownstreamQueues, t.caps.maxQueuesPerPortDn, t.caps.batteryBackup);
                }
                else if (tlv is InfoTlvLorretorV0)
                {
                    AddLorretorTlv(tlv.vendorOui, tlv.length);
                }
                else if (tlv is InfoTlvVelbenexV0)
                {
                    AddVelbenexTlv(tlv.vendorOui, tlv.length);
                }
                else
                {
                    throw new ExceptionInfoCollector("Unknown TLV");
                }
            }
        }

        /// <summary>
        /// Leaves every field at its initializer: empty tlvs, MacAddress.Default and a three-byte
        /// zero IEEOui. Clone uses it before overwriting the public fields.
        /// </summary>
        public OnuInformation()
        {
        }
        /// <summary>
        /// Plain assignments only. Reference arguments such as IEEOui are stored as given, so this
        /// object and the message share that array.
        /// </summary>
        private void SetVars(MacAddress linkMac, ushort length, byte[] IEEOui, ushort productCode, ushort productVersion, ushort llidAssigned, ushort rangeValue, byte eponPort,
            Ixnedex.Host.Messages.Tip.Structures.OnuVendorTypes vendorType, Ixnedex.Host.Messages.Tip.Structures.OnuReportingFormats reportingFormats, byte pendingGrantsLimit,
            Ixnedex.Host.Messages.Tip.Structures.EponSpeeds upstreamSpeeds, byte upstreamEponPort)
        {
            this.linkMac = linkMac;
            this.length = length;
            this.IEEOui = IEEOui;
            this.productCode = productCode;
            this.productVersion = productVersion;
            this.llidAssigned = llidAssigned;
            this.rangeValue = rangeValue;
            this.eponPort = eponPort;
            this.vendorType = vendorType;
            this.reportingFormats = reportingFormats;
            this.pendingGrantsLimit = pendingGrantsLimit;
            this.upstreamSpeeds = upstreamSpeeds;
            this.upstreamEponPort = upstreamEponPort;
        }

        /// <summary>
        /// Adds a header-only holder. Apart from SupportsExtension matching its OUI, no member here
        /// reads anything from it.
        /// </summary>
        private void AddVelbenexTlv(Oui vendorOui, ushort length)
        {
            VelbenexTlvHolder d = new VelbenexTlvHolder();
            d.vendorOui = vendorOui;
            d.length = length;
            this.tlvs.Add(d);
        }

        /// <summary>
        /// Same as AddVelbenexTlv but with a LorretorTlvHolder, so both can be told apart by type
        /// later.
        /// </summary>
        private void AddLorretorTlv(Oui vendorOui, ushort length)
        {
            LorretorTlvHolder p = new LorretorTlvHolder();
            p.vendorOui = vendorOui;
            p.length = length;
            this.tlvs.Add(p);
        }

        /// <summary>
        /// Copies every argument one to one into a new TekTlvHolder appended at the end of tlvs.
        /// vendorInfo is the caller's array and replaces the 64-byte default, so its length follows
        /// the source.
        /// </summary>
        private void AddTekTlv(Oui vendorOui, ushort length, ushort extenionVer, ushort firmwareVersion, byte[] vendorInfo, MacAddress onuMac, byte maxLinks,
                        byte numPorts, byte numAssignableUpstreamQueues, byte maxQueuesPerLinkUpstream, byte queueIncrementUpstream, byte numAssignableDownstreamQueues,
                        byte maxQueuesPerLinkDownstream, byte queueIncrementDownstream, ushort kbytesUpstreamBufferAvailable, ushort kbytesDownstreamBufferAvailable,
                            ushort jdecId, ushort chipId, uint chipVer, byte laserInfo)
        {
            TekTlvHolder t = new TekTlvHolder();
            t.vendorOui = vendorOui;
            t.length = length;
            t.extenionVer = extenionVer;
            t.firmwareVersion = firmwareVersion;
            t.vendorInfo = vendorInfo;
            t.onuMac = onuMac;
            t.maxLinks = maxLinks;
            t.numPorts = numPorts;
            t.numAssignableUpstreamQueues = numAssignableUpstreamQueues;
            t.maxQueuesPerLinkUpstream = maxQueuesPerLinkUpstream;
            t.queueIncrementUpstream = queueIncrementUpstream;
            t.numAssignableDownstreamQueues = numAssignableDownstreamQueues;
            t.maxQueuesPerLinkDownstream = maxQueuesPerLinkDownstream;
            t.queueIncrementDownstream = queueIncrementDownstream;
            t.kbytesUpstreamBufferAvailable = kbytesUpstreamBufferAvailable;
            t.kbytesDownstreamBufferAvailable = kbytesDownstreamBufferAvailable;
            t.jdecId = jdecId;
            t.chipId = chipId;
            t.chipVer = chipVer;
            t.laserInfo = laserInfo;
            this.tlvs.Add(t);
        }



        /// <summary>
        /// Builds a TelbezoTlvHolder with fresh chipId, sn and caps sub-holders, so no two entries
        /// share them. vendorIdJ is the ushort that goes to chipId.vendorId, while vendorId is the
        /// byte array that goes to sn.vendorId. Array arguments are stored as given, not copied.
        /// </summary>
        private void AddTelbezoTlv(Oui vendorOui, UInt16 length, byte telbezoExtVer, byte infoLen, byte[] fwVer, UInt16 vendorIdJ, UInt16 chipModel, byte revision, byte[] designDate, byte[] vendorId, uint onuModel, MacAddress onuMac, byte[] hwVer, byte[] swVer,
            MiroRa.TelbezoServicesSupported services, byte numGePorts, UInt64 geBitmap, byte numFePorts, UInt64 feBitmap, byte numPotsPorts, byte numE1Ports, byte numUpstreamQueues,
            byte maxQueuesPerPortUp, byte numDownstreamQueues, byte maxQueuesPerPortDn, byte batteryBackup)
        {
            TelbezoTlvHolder t = new TelbezoTlvHolder();
            t.vendorOui = vendorOui;
            t.length = length;
            t.telbezoExtVer = telbezoExtVer;
            t.infoLen = infoLen;
            t.fwver = fwVer;

            t.chipId = new TelbezoChipsetIdTlvHolder();
            t.chipId.vendorId = vendorIdJ;
            t.chipId.chipModel = chipModel;
            t.chipId.revision = revision;
            t.chipId.designDate = designDate;

            t.sn = new TelbezoSerialNumberTlvHolder();
            t.sn.vendorId = vendorId;
            t.sn.onuModel = onuModel;
            t.sn.onuMac = onuMac;
            t.sn.hwVer = hwVer;
            t.sn.swVer = swVer;

            t.caps = new TelbezoOnuCapsTlvHolder();
            t.caps.services = services;
            t.caps.numGePorts = numGePorts;
            t.caps.geBitmap = geBitmap;
            t.caps.numFePorts = numFePorts;
            t.caps.feBitmap = feBitmap;
            t.caps.numPotsPorts = numPotsPorts;
            t.caps.numE1Ports = numE1Ports;
            t.caps.numUpstreamQueues = numUpstreamQueues;
            t.caps.maxQueuesPerPortUp = maxQueuesPerPortUp;
            t.caps.numDownstreamQueues = numDownstreamQueues;
            t.caps.maxQueuesPerPortDn = maxQueuesPerPortDn;
            t.caps.batteryBackup = batteryBackup;
            this.tlvs.Add(t);
        }

        /// <summary>
        /// Same layout as the TELBEZO holder but produces a KtTlvHolder. The firmwareVersion and onuMac
        /// lookups check only Ixnedex and TELBEZO holders, so a KT-only ONU makes them throw.
        /// </summary>
        private void AddKtTlv(Oui vendorOui, UInt16 length, byte ktExtVer, byte infoLen, byte[] fwVer, UInt16 vendorIdJ, UInt16 chipModel, byte revision, byte[] designDate, byte[] vendorId, uint onuModel, MacAddress onuMac, byte[] hwVer, byte[] swVer,
            MiroRa.TelbezoServicesSupported services, byte numGePorts, UInt64 geBitmap, byte numFePorts, UInt64 feBitmap, byte numPotsPorts, byte numE1Ports, byte numUpstreamQueues,
            byte maxQueuesPerPortUp, byte numDownstreamQueues, byte maxQueuesPerPortDn, byte batteryBackup)
        {
            // vendorIdJ and vendorId split between chipId and sn exactly as in AddTelbezoTlv.
            KtTlvHolder t = new KtTlvHolder();
            t.vendorOui = vendorOui;
            t.length = length;
            t.ktExtVer = ktExtVer;
            t.infoLen = infoLen;
            t.fwver = fwVer;

            t.chipId = new TelbezoChipsetIdTlvHolder();
            t.chipId.vendorId = vendorIdJ;
            t.chipId.chipModel = chipModel;
            t.chipId.revision = revision;
            t.chipId.designDate = designDate;

            t.sn = new TelbezoSerialNumberTlvHolder();
            t.sn.vendorId = vendorId;
            t.sn.onuModel = onuModel;
            t.sn.onuMac = onuMac;
            t.sn.hwVer = hwVer;
            t.sn.swVer = swVer;

            t.caps = new TelbezoOnuCapsTlvHolder();
            t.caps.services = services;
            t.caps.numGePorts = numGePorts;
            t.caps.geBitmap = geBitmap;
            t.caps.numFePorts = numFePorts;
            t.caps.feBitmap = feBitmap;
            t.caps.numPotsPorts = numPotsPorts;
            t.caps.numE1Ports = numE1Ports;
            t.caps.numUpstreamQueues = numUpstreamQueues;
            t.caps.maxQueuesPerPortUp = maxQueuesPerPortUp;
            t.caps.numDownstreamQueues = numDownstreamQueues;
            t.caps.maxQueuesPerPortDn = maxQueuesPerPortDn;
            t.caps.batteryBackup = batteryBackup;
            this.tlvs.Add(t);
        }

        /// <summary>
        /// Another name for linkMac: both read and write the same field.
        /// </summary>
        public MacAddress LinkLabel { get { return linkMac; } set { linkMac = value; } }

        /// <summary>
        /// Matches by runtime type, whereas SupportsExtension and tekExt match by vendorOui. The
        /// two agree only while every TekTlvHolder carries Oui.Tek, which the V0 path forces and
        /// the current path copies from the message.
        /// </summary>
        public bool HasTekTlv()
        {
            foreach (TlvHolder tlv in tlvs)
                if (tlv is TekTlvHolder)
                    return true;
            return false;
        }

        /// <summary>
        /// Every Tek-only accessor below goes through here. With no Ixnedex entry they throw a
        /// plain Exception rather than returning defaults.
        /// </summary>
        private TekTlvHolder getTek
        {
            // Scans tlvs twice: once in HasTekTlv and again here for the first TekTlvHolder. Since
            // HasTekTlv has just found one, the final throw runs only if the list changes between
            // the two scans.
            get
            {
                if (!HasTekTlv()) { throw new Exception("ONU doesn't support ixnedex mode! -- Tek attributes not available"); }
                foreach (TlvHolder tlv in tlvs)
                    if (tlv is TekTlvHolder)
                        return (TekTlvHolder)tlv;
                throw new Exception("Impossible");
            }
        }

        /// <summary>
        /// Returns the first Ixnedex or TELBEZO entry in list order. For TELBEZO, fwver is read as
        /// little-endian from its first two bytes: {0x34, 0x12} gives 0x1234. A TELBEZO fwver shorter
        /// than two bytes throws IndexOutOfRangeException; the holder default is empty. Throws
        /// InvalidOperationException when neither kind is present.
        /// </summary>
        public ushort firmwareVersion
        {
            get
            {
                foreach (TlvHolder tlv in tlvs)
                {
                    if (tlv is TekTlvHolder)
                        return ((TekTlvHolder)tlv).firmwareVersion;
                    else if (tlv is TelbezoTlvHolder)
                        return (ushort)((ushort)((TelbezoTlvHolder)tlv).fwver[1] << 8 | (ushort)((TelbezoTlvHolder)tlv).fwver[0]);
                }
                throw new InvalidOperationException("Could not find a TLV with the ONU firmware version");
            }
        }

        /// <summary>
        /// Returns the holder's own array, so writing into it changes this object and any clone
        /// that shares the holder.
        /// </summary>
        public byte[] vendorInfo { get { return getTek.vendorInfo; } }
        /// <summary>
        /// The getter accepts a Ixnedex or TELBEZO entry, whichever comes first, but the setter writes
        /// only the Ixnedex entry. With no Ixnedex entry the setter throws, and when a TELBEZO entry
        /// comes first a set value is not what the getter returns.
        /// </summary>
        public MacAddress onuMac
        {
            get
            {
                foreach (TlvHolder tlv in tlvs)
                {
                    if (tlv is TekTlvHolder)
                        return ((TekTlvHolder)tlv).onuMac;
                    else if (tlv is TelbezoTlvHolder)
                        return ((TelbezoTlvHolder)tlv).sn.onuMac;
                }
                throw new InvalidOperationException("Could not find a TLV with the ONU MAC address");
            }
            set { getTek.onuMac = value; }
        }
        /// <summary>
        /// Each of these goes through getTek, so each read scans tlvs twice. They throw for an ONU
        /// with only TELBEZO, KT, Lorretor or Velbenex entries, even when firmwareVersion and
        /// onuMac can still answer from a TELBEZO entry.
        /// </summary>
        public byte maxLinks { get { return getTek.maxLinks; } }
        public byte numPorts { get { return getTek.numPorts; } }
        public byte numAssignableUpstreamQueues { get { return getTek.numAssignableUpstreamQueues; } }
        public byte maxQueuesPerLinkUpstream { get { return getTek.maxQueuesPerLinkUpstream; } }
        public byte queueIncrementUpstream { get { return getTek.queueIncrementUpstream; } }
        public byte numAssignableDownstreamQueues { get { return getTek.numAssignableDownstreamQueues; } }
        public byte maxQueuesPerLinkDownstream { get { return getTek.maxQueuesPerLinkDownstream; } }
        public byte queueIncrementDownstream { get { return getTek.queueIncrementDownstream; } }
        public ushort kbytesUpstreamBufferAvailable { get { return getTek.kbytesUpstreamBufferAvailable; } }
        public ushort kbytesDownstreamBufferAvailable { get { return getTek.kbytesDownstreamBufferAvailable; } }
        public ushort jdecId { get { return getTek.jdecId; } }
        public ushort chipId { get { return getTek.chipId; } }
        public uint chipVer { get { return getTek.chipVer; } }

        /// <summary>
        /// Any holder type counts, including the header-only Lorretor and Velbenex holders. The
        /// scan stops at the first match, and an empty list gives false.
        /// </summary>
        public bool SupportsExtension(Oui extOui)
        {
            foreach (TlvHolder t in tlvs)
                if (t.vendorOui == extOui)
                    return true;
            return false;
        }

        /// <summary>
        /// Looks up by OUI and casts, so a non-Ixnedex holder carrying the Tek OUI would throw
        /// InvalidCastException. Returns null when absent, unlike the accessors that go through
        /// getTek.
        /// </summary>
        public TekTlvHolder tekExt
        {
            get
            {
                foreach (TlvHolder tlv in tlvs)
                    if (tlv.vendorOui == Oui.Tek)
                    {
                        return (TekTlvHolder)tlv;
                    }
                return null;
            }
            // Overwrites value.vendorOui with Tek, so the caller's object is changed. A null value
            // throws. The first entry with the Tek OUI is replaced in place, keeping its position;
            // otherwise the value is appended at the end, behind any TELBEZO entry for the first-match
            // lookups.
            set
            {
                value.vendorOui = Oui.Tek;
                for (int i = 0; i < tlvs.Count; ++i)
                    if (tlvs[i].vendorOui == Oui.Tek)
                    {
                        tlvs[i] = value;
                        return;
                    }
                tlvs.Add(value);
            }
        }

        /// <summary>
        /// Shallow copy: each public instance field that FieldGetter returns is copied by
        /// reflection. Reference fields such as tlvs are copied as references, so the clone and the
        /// original share the list and its holders, and adding an entry or setting onuMac through
        /// either one shows in both. Properties need no copying because they all read fields.
        /// </summary>
        public object Clone()
        {
            OnuInformation retval = new OnuInformation();
            foreach (FieldInfo field in Utilities.FieldGetter.GetFieldsInDeclareOrder(GetType(), BindingFlags.Instance|BindingFlags.Public))
            {
                field.SetValue(retval, field.GetValue(this));
            }
            return retval;
        }
    }

    /// <summary>
    /// Storage for the chipset part of TELBEZO and KT entries. designDate starts as three zero
    /// bytes, but the Add methods replace it with the message's array.
    /// </summary>
    public class TelbezoChipsetIdTlvHolder
    {
        public ushort vendorId;
        public ushort chipModel;
        public byte revision;
        public byte[] designDate = new byte[3];
    }

    /// <summary>
    /// Default array sizes are 4, 8 and 16 bytes. The Add methods assign the message's arrays, so
    /// the stored lengths follow the message, not these defaults.
    /// </summary>
    public class TelbezoSerialNumberTlvHolder
    {
        public byte[] vendorId = new byte[4];
        public uint onuModel;
        public MacAddress onuMac = MacAddress.Default;
        public byte[] hwVer = new byte[8];
        public byte[] swVer = new byte[16];
    }

    /// <summary>
    /// Common header for stored entries. Depending on the member, accessors pick entries either by
    /// this subclass type or by vendorOui.
    /// </summary>
    public class TlvHolder
    {
        public Oui vendorOui;
        public ushort length;
    }

    /// <summary>
    /// For a 2.1 TELBEZO entry only numGePorts, numFePorts and batteryBackup come from the message;
    /// every other field stays 0.
    /// </summary>
    public class TelbezoOnuCapsTlvHolder
    {
        public MiroRa.TelbezoServicesSupported services;
        public byte numGePorts;
        public UInt64 geBitmap;
        public byte numFePorts;
        public UInt64 feBitmap;
        public byte numPotsPorts;
        public byte numE1Ports;
        public byte numUpstreamQueues;
        public byte maxQueuesPerPortUp;
        public byte numDownstreamQueues;
        public byte maxQueuesPerPortDn;
        public byte batteryBackup;
    }

    /// <summary>
    /// Stored form of the Ixnedex extension and the only holder type that getTek and the Tek-only
    /// accessors read.
    /// </summary>
    public class TekTlvHolder : TlvHolder
    {
        public ushort extenionVer;
        public ushort firmwareVersion;
        public byte[] vendorInfo = new byte[64];
        public MacAddress onuMac = MacAddress.Default;
        public byte maxLinks;
        public byte numPorts;
        public byte numAssignableUpstreamQueues;
        public byte maxQueuesPerLinkUpstream;
        public byte queueIncrementUpstream;
        public byte numAssignableDownstreamQueues;
        public byte maxQueuesPerLinkDownstream;
        public byte queueIncrementDownstream;
        public ushort kbytesUpstreamBufferAvailable;
        public ushort kbytesDownstreamBufferAvailable;
        public ushort jdecId;
        public ushort chipId;
        public uint chipVer;
        public byte laserInfo;
    }

    /// <summary>
    /// Stored form of both TELBEZO 2.0 and 2.1 entries. telbezoExtVer keeps the raw version byte,
    /// so the two can still be told apart after the 2.1 fields have been mapped.
    /// </summary>
    public class TelbezoTlvHolder : TlvHolder
    {
        public byte telbezoExtVer;
        public byte infoLen;
        /// <summary>
        /// Empty by default, so reading firmwareVersion from a TELBEZO holder that was never filled
        /// throws.
        /// </summary>
        public byte[] fwver = new byte[0];
        public TelbezoChipsetIdTlvHolder chipId = new TelbezoChipsetIdTlvHolder();
        public TelbezoSerialNumberTlvHolder sn = new TelbezoSerialNumberTlvHolder();
        public TelbezoOnuCapsTlvHolder caps = new TelbezoOnuCapsTlvHolder();
    }
    /// <summary>
    /// Header-only holder: it has just the vendorOui and length inherited from TlvHolder.
    /// </summary>
    public class VelbenexTlvHolder : TlvHolder
    {
    }
    public class LorretorTlvHolder : TlvHolder
    {
    }


    /// <summary>
    /// Wire form of an entry in the current format. vendorOui is the classified field and length
    /// carries FieldIsTlvLength(0); subclasses add their payload fields.
    /// </summary>
    public class InfoTlv : AutoPackable, IUsesClassifier
    {
        [ClassifiedBy(typeof(InfoTlvClassifierAttribute))]
        [MessageField((AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote4To3))]
        public Oui vendorOui;

        [MessageField((AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote4To3))]
        [FieldIsTlvLength(0)]
        public UInt16 length;
    }

    /// <summary>
    /// Tied to the TELBEZO OUI through the pattern the other InfoTlv subclasses use: a null
    /// attribute argument plus a static GetClassifier that returns the OUI. The payload is one data
    /// field whose concrete type is chosen by telbezoExtVer.
    /// </summary>
    [InfoTlvClassifier((object)null)]
    public class InfoTlvTelbezo : InfoTlv
    {
        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public TelbezoTlvDataBase data;

        public static object GetClassifier()
        {
            return Oui.Telbezo;
        }
    }

    /// <summary>
    /// The constructor that takes a value marks the layout for that version. The parameterless one
    /// marks the default layout used for every other value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TelbezoTlvDataClassifierAttribute : ObjectClassifierAttribute
    {
        public TelbezoTlvDataClassifierAttribute(object classifier) : base(classifier) { }
        public TelbezoTlvDataClassifierAttribute() : base() { }
    }

    /// <summary>
    /// telbezoExtVer is read first and chooses between the 2.0 and 2.1 layouts, so it must stay the
    /// first packed field.
    /// </summary>
    public class TelbezoTlvDataBase : AutoPackable, IUsesClassifier
    {

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        [ClassifiedBy(typeof(TelbezoTlvDataClassifierAttribute))]
        public TelbezoInfoVersion telbezoExtVer;
    }


    /// <summary>
    /// Default layout, also taken for version values other than 2.1. Its fields follow the same
    /// order and types as InfoTlvKt's fields after that entry's version byte.
    /// </summary>
    [TelbezoTlvDataClassifier()]
    public class TelbezoTlvData20 : TelbezoTlvDataBase
    {
        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public byte infoLen;

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public byte[] fwver = new byte[0];

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public MiroRa.TelbezoChipsetIdTlv chipId = new MiroRa.TelbezoChipsetIdTlv();

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public MiroRa.TelbezoSerialNumberTlv sn = new MiroRa.TelbezoSerialNumberTlv();

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public MiroRa.TelbezoOnuCapsTlv caps = new MiroRa.TelbezoOnuCapsTlv(); 
    }

    /// <summary>
    /// Differs from 2.0 in the two-byte fwver default and in caps. Here caps is
    /// TelbezoOnuCapabilities21 with an interface list, which the OnuInformation constructor
    /// reduces to GE and FE counts.
    /// </summary>
    [TelbezoTlvDataClassifier(TelbezoInfoVersion.Version21)]
    public class TelbezoTlvData21 : TelbezoTlvDataBase
    {
        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public byte infoLen;

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public byte[] fwver = new byte[2];

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public MiroRa.TelbezoChipsetIdTlv chipId = new MiroRa.TelbezoChipsetIdTlv();

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public MiroRa.TelbezoSerialNumberTlv sn = new MiroRa.TelbezoSerialNumberTlv();

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public TelbezoOnuCapabilities21 caps = new TelbezoOnuCapabilities21(); 
    }

    /// <summary>
    /// Has the same fields as TelbezoTlvHolder but does not derive from it, so the TelbezoTlvHolder
    /// type checks in firmwareVersion and onuMac skip KT entries.
    /// </summary>
    public class KtTlvHolder : TlvHolder
    {
        public byte ktExtVer;
        public byte infoLen;
        public byte[] fwver = new byte[0];
        public TelbezoChipsetIdTlvHolder chipId = new TelbezoChipsetIdTlvHolder();
        public TelbezoSerialNumberTlvHolder sn = new TelbezoSerialNumberTlvHolder();
        public TelbezoOnuCapsTlvHolder caps = new TelbezoOnuCapsTlvHolder();
    }

    // V0


    public class InfoTlvV0 : AutoPackable, IUsesClassifier
    {
        /// <summary>
        /// V0 header fields carry only ConvertToBigEndian, without the Promote flags of InfoTlv,
        /// and they classify through InfoTlvClassifierV0Attribute instead.
        /// </summary>
        [ClassifiedBy(typeof(InfoTlvClassifierV0Attribute))]
        [MessageField((AutoPacker.PackAttributes.ConvertToBigEndian))]
        public Oui vendorOui;

        [MessageField((AutoPacker.PackAttributes.ConvertToBigEndian))]
        [FieldIsTlvLength(0)]
        public UInt16 length;
    }

    /// <summary>
    /// Paired with Oui.Velbenex through GetClassifier, in the same way as the current-format
    /// classes.
    /// </summary>
    [InfoTlvClassifierV0((object)null)]
    public class InfoTlvVelbenexV0 : InfoTlvV0
    {
        public static object GetClassifier()
        {
            return Oui.Velbenex;
        }
    }

    [InfoTlvClassifier((object)null)]
    public class InfoTlvLorretor : InfoTlv
    {
        public static object GetClassifier()
        {
            return Oui.Lorretor;
        }
    }

    /// <summary>
    /// KT entry: the version byte and the 2.0-style payload sit directly on the entry, not inside a
    /// separate data object as in InfoTlvTelbezo.
    /// </summary>
    [InfoTlvClassifier((object)null)]
    public class InfoTlvKt : InfoTlv
    {
        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote4To3)]
        public byte ktExtVer;

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public byte infoLen;

        /// <summary>
        /// Being a method, GetClassifier does not change the order of the packed fields declared
        /// around it.
        /// </summary>
        public static object GetClassifier()
        {
            return Oui.Kt;
        }
        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public byte[] fwver = new byte[0];

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public MiroRa.TelbezoChipsetIdTlv chipId = new MiroRa.TelbezoChipsetIdTlv();

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public MiroRa.TelbezoSerialNumberTlv sn = new MiroRa.TelbezoSerialNumberTlv();

        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2 | AutoPacker.PackAttributes.Promote2To1)]
        public MiroRa.TelbezoOnuCapsTlv caps = new MiroRa.TelbezoOnuCapsTlv();
    }

    /// <summary>
    /// Uses the parameterless classifier attribute, the form TelbezoTlvData20 uses for its default
    /// case. val carries ClassificationWildcard and OmitTrailing. OnuInformation's constructor has
    /// no branch for this type, so an entry that unpacks as InfoTlvUnknown makes it throw
    /// ExceptionInfoCollector.
    /// </summary>
    [InfoTlvClassifier()]
    public class InfoTlvUnknown : InfoTlv
    {
        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.ClassificationWildcard | AutoPacker.PackAttributes.OmitTrailing)]
        public byte[] val;
    }

    /// <summary>
    /// extentionsSupported is the classifier that picks the Ixnedex subtype. The wildcard
    /// attribute lets values with no registered subtype still unpack.
    /// </summary>
    public class TekInfoTlvBase : AutoPackable, IUsesClassifier
    {
        [ClassifiedBy(typeof(TekInfoClassifierAttribute))]
        [MessageField(AutoPacker.PackAttributes.ConvertToBigEndian | AutoPacker.PackAttributes.ClassificationWildcard | AutoPacker.PackAttributes.Promote1To0 | AutoPacker.PackAttributes.Promote1To2)]
        public UInt16 extentionsSupported;
    }
}
