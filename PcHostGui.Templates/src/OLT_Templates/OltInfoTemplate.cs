/*
 * Reads the OLT's identity data: MAC, OUI, product, firmware and chip ids, vendor info and port
 * counts. Only the revert step is overridden, and it fills every property from one information
 * request. Two derived properties come from ProductCode: IsTwoGigPlus tests it against the
 * TwoGigPlus flag, and SupportsNvs is its negation. Before the first successful revert the values
 * are zero or zero-filled placeholders.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;

// This file is for defining the Olt info template.

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Information", 
        OltProductIDs.TwoGig |
        OltProductIDs.TwoGigPlus |
        OltProductIDs.OneGig)]
    public class OltInfoTemplate : OltSettingsTemplate
    {
        public MacAddress Mac { get; set; }

        public List<byte> Oui { get; set; }

        public UInt16 ProductCode { get; set; }

        public UInt16 ProductVersion { get; set; }

        public UInt16 FirmwareVersion { get; set; }

        public List<byte> VendorInfo { get; set; }

        public UInt16 JedecId { get; set; }

        public UInt16 ChipId { get; set; }

        public UInt32 ChipVersion { get; set; }

        public byte NumEponPorts { get; set; }

        public byte NumNniPorts { get; set; }

        /// <summary>
        /// The test uses ProductCode as last read, so it reflects the device only after a
        /// successful revert.
        /// </summary>
        public bool IsTwoGigPlus
        {
            get
            {
                return TemplateCommon.IsProductIdSupported(OltProductIDs.TwoGigPlus,
                    ProductCode);
            }
        }

        /// <summary>
        /// True for every product code that is not TwoGigPlus, including the initial code 0 unless
        /// TemplateCommon treats it as TwoGigPlus.
        /// </summary>
        public bool SupportsNvs
        {
            get
            {
                return !IsTwoGigPlus;
            }
        }

        public OltInfoTemplate()
        {
            Mac = MacAddress.Default;
            // Starts with three zero bytes, so the OUI has a fixed length before any read.
            Oui = new List<byte>(new byte[3]);
            ProductCode = 0;
            ProductVersion = 0;
            FirmwareVersion = 0;
            // Starts as 64 zero bytes for the same reason.
            VendorInfo = new List<byte>(new byte[64]);
            JedecId = 0;
            ChipId = 0;
            ChipVersion = 0;
            NumEponPorts = 0;
            NumNniPorts = 0;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetOltInformationRequest();
            // This call passes an extra argument of 2000 to TrySend, which the other templates
            // here do not.
            var result = request.TrySend(Comm.Comm, 2000);
            if (!result.IsSuccess)
            {
                // On failure the method returns early, so every property keeps its earlier value.
                return false;
            }

            Mac = result.Response.Info.OltEponMac;
            // new List<byte> copies the response bytes, so later changes to the list do not alter
            // the response object.
            Oui = new List<byte>(result.Response.Info.VendorOui.U8);
            ProductCode = result.Response.Info.ProductCode;
            ProductVersion = result.Response.Info.ProductVersion;
            FirmwareVersion = result.Response.Info.FirmwareVersion;
            VendorInfo = new List<byte>(result.Response.Info.VendorInfo);
            JedecId = result.Response.Info.JedecId;
            ChipId = result.Response.Info.ChipId;
            ChipVersion = result.Response.Info.ChipVersion;
            NumEponPorts = result.Response.Info.NumEponPorts;
            NumNniPorts = result.Response.Info.NumNniPorts;
            return true;
        }
    }
}
