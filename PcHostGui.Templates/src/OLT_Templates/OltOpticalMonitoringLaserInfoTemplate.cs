/*
 * Reads laser transceiver information for an EPON port and turns it into a table of rows. Each row
 * holds a field name, a description, a byte offset and length, and a formatted value.
 * RevertSingleInner sends the request and, on success, clears TableEntries and appends one row per
 * field through AddEntry. AddEntry picks a text format from the value's runtime type. For enums it
 * defers to GetEnumValue, which takes member descriptions from the message management enum
 * descriptor through GetEnumFieldComment.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities.ExtensibleObject;
using Ixnedex.Host.MessageFramework;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("Optical Monitoring Laser Info", Ixnedex.Utils.Internal.OltProductIDs.All,
        DevicePortTypes.Epon)]
    public class OltOpticalMonitoringLaserInfoTemplate : Common_Templates.PortSettingsTemplate
    {
        public List<Entry> TableEntries { get; set; }

        public OltOpticalMonitoringLaserInfoTemplate()
        {
            TableEntries = new List<Entry>();
        }

        protected override bool RevertSingleInner()
        {
            GetLaserInformationRequest req = new GetLaserInformationRequest();
            // The port label is tagged with the OLT's context so the request addresses this port
            // on that device.
            req.Target = Port.Label.ToTaggedLabel(FirstClassDevice.Olt.Context);

            // Passes 10000 as the second TrySend argument. On failure the previous TableEntries
            // are left untouched.
            GetLaserInformationRequest.SendResult ret = req.TrySend(Comm.Comm, 10000);
            if (!ret.IsSuccess)
                return false;

            //Transceiver serial id values from the SFP Multi-Source Agreement
            //http://www.cisco.com/en/US/technologies/collateral/tk869/tk769/white_paper_c11-545114.html
            //http://oe4.fujitsu.com/products/support/manual/download/pdf/sfp_smf_9550_e.pdf

            TableEntries.Clear();
            // Rows are added in ascending byte offset. Offsets 36 and 62 have no row, because
            // 20+16 leads to 37 and 60+2 leads to 63.
            AddEntry("Identifier", 0, 1, ret.Response.TransceiverType, "Type of transceiver");
            AddEntry("Ext. Identifier", 1, 1, ret.Response.ExtTransceiverType, "Extended identifier of type of transceiver");
            AddEntry("Connector", 2, 1, ret.Response.ConnectorType, "Code for connector type");
            AddEntry("Transceiver", 3, 8, ret.Response.Compatibility, "Code for electronic compatibility or optical compatibility");
            AddEntry("Encoding", 11, 1, ret.Response.Encoding, "Code for high speed serial encoding algorithm");
            AddEntry("BR, Nominal", 12, 1, ret.Response.NominalSignallingRate, "Nominal signalling rate, units of 100MBd");
            AddEntry("Rate Identifier", 13, 1, ret.Response.RateIdentifier, "Type of rate select functionality");
            AddEntry("Length (SMF, km)", 14, 1, ret.Response.LinkLenSingleModeKM, "Link length supported for single mode fiber, units of km");
            AddEntry("Length (SMF)", 15, 1, ret.Response.LinkLenSingleMode100M, "Link length supported for single mode fiber, units of 100m");
            AddEntry("Length (50um)", 16, 1, ret.Response.LinkLenOM2, "Link length supported for 50um OM2 fiber, units of 10m");
            AddEntry("Length (62.5um)", 17, 1, ret.Response.LinkLenOM1, "Link length supported for 62.5um OM1 fiber, units of 10m");
            AddEntry("Length (Copper)", 18, 1, ret.Response.LinkLenCopper, "Link length supported for copper, units of meters");
            AddEntry("Length (OM3)", 19, 1, ret.Response.LinkLenOM3, "Link length supported for 50um OM3 fiber, units of 10m");
            AddEntry("Vendor Name", 20, 16, ret.Response.VendorName, "SFP vendor name (ASCII)");
            AddEntry("Vendor OUI", 37, 3, ret.Response.VendorOui, "SFP vendor IEEE company ID");
            AddEntry("Vendor PN", 40, 16, ret.Response.VendorPartNumber, "Part number provided by SFP vendor (ASCII)");
            AddEntry("Vendor Rev", 56, 4, ret.Response.VendorRevision, "Revision level for part number provided by vendor (ASCII)");
            AddEntry("Wavelength", 60, 2, ret.Response.Wavelength, "Laser wavelength");
            AddEntry("CC_BASE", 63, 1, ret.Response.CheckCodeBaseID, "Check code for base ID fields");
            AddEntry("Options", 64, 2, ret.Response.Options, "Indicates which optional transceiver signals are implemented");
            AddEntry("BR, Max", 66, 1, ret.Response.UpperBitRateMargin, "Upper bit rate margin, units of %");
            AddEntry("BR, Min", 67, 1, ret.Response.LowerBitRateMargin, "Lower bit rate margin, units of %");
            AddEntry("Vendor SN", 68, 16, ret.Response.VendorSerialNumber, "Serial number provided by vendor (ASCII)");
            AddEntry("Date Code", 84, 8, ret.Response.VendorDateCode, "Vendor's manufacturing date code");
            AddEntry("Diagnostic Monitoring Type", 92, 1, ret.Response.DiagMonitoringType, "Indicates which type of diagnostic monitoring is implemented (if any) in the transceiver");
            AddEntry("Enhanced Options", 93, 1, ret.Response.EnhancedOptions, "Indicates which optional enhanced features are implemented (if any) in the transceiver");
            AddEntry("SFF-8472 Compliance", 94, 1, ret.Response.Sff8472Compliance, "Indicates which revision of SFF-8472 the transceiver complies with");
            AddEntry("CC_EXT", 95, 1, ret.Response.CheckCodeExtID, "Check code for the extended ID fields");
            AddEntry("Vendor Specific", 96, 32, ret.Response.VendorSpecific, "Vendor specific EEPROM");

            return true;
        }

        /// <summary>
        /// val must be non-null because GetType is called on it. The checks run in a fixed order:
        /// enums first, then Oui via its ToString, then byte sequences as quoted ASCII text, then
        /// any other value as itself followed by its hex form; e.g. a byte 12 becomes "12 (0xC)".
        /// </summary>
        private void AddEntry(string name, int byteStart, int byteLen, object val, string desc)
        {
            Type valType = val.GetType();

            string value;
            if (valType.IsEnum)
                value = GetEnumValue(val);
            else if (val is Ixnedex.Host.Messages.Tip.Structures.Oui)
                value = val.ToString();
            else if (val is IEnumerable<byte>)
            {
                // Copies the sequence into an array because Encoding.ASCII.GetString needs a
                // byte[].
                byte[] raw = new List<byte>((IEnumerable<byte>)val).ToArray();
                value = string.Format("\"{0}\"", Encoding.ASCII.GetString(raw));
            }
            else
                value = string.Format("{0} (0x{1:X})", val, val);

            TableEntries.Add(new Entry
            {
                FieldName = name,
                FieldDescription = desc,
                ByteStart = byteStart,
                ByteLength = byteLen,
                Value = value
            });
        }

        /// <summary>
        /// Flags enums give a "[0xN]" header followed by one description line per defined member
        /// whose bits overlap the value. For example, 0x5 with members 1, 2 and 4 lists the
        /// descriptions for 1 and 4. Non-flags defined values give "description (number)", and
        /// undefined ones give "&lt;Unknown&gt; (value)".
        /// </summary>
        private static string GetEnumValue(object val)
        {
            Type enumType = val.GetType();
            // Widening to ulong lets one bitwise test work for any underlying enum type.
            ulong enumVal = Convert.ToUInt64(val);

            //Custom bitwise enums
            if (enumType.GetCustomAttributes(typeof(FlagsAttribute), false).Length > 0)
            {
                //Build a list of the masks that match what is in the value
                List<object> flags = new List<object>();
                foreach (object t in Enum.GetValues(enumType))
                {
                    ulong iT = Convert.ToUInt64(t);
                    // The overlap test counts a multi-bit member if it shares any bit with the
                    // value. A zero-valued member never matches because AND with 0 is 0.
                    if ((iT & enumVal) != 0)
                        flags.Add(t);
                }

                //No flags were set, return that
                if(flags.Count == 0)
                    return string.Format("[0x{0:X}] <None>", enumVal);

                //Combine the list of masks into a string
                string retVal = string.Format("[0x{0:X}]\r\n", enumVal);
                retVal += string.Join("\r\n", flags.ConvertAll(c => GetEnumFieldComment(enumType, c.ToString())).ToArray());
                return retVal;

            }
            //Normal enums
            else if (Enum.IsDefined(enumType, val))
                return string.Format("{0} ({1})", GetEnumFieldComment(enumType, val.ToString()), 
                    enumVal);

            return string.Format("<Unknown> ({0})", val);
        }

        /// <summary>
        /// Looks up the descriptor entry whose ShortName equals the enum member name. First throws
        /// InvalidOperationException if no entry matches.
        /// </summary>
        private static string GetEnumFieldComment(Type enumType, string fieldName)
        {
            var enumDesc = (IEnumDescriptor)OltConnection.MessageManagement.GetCustomTypeDescriptor(enumType);
            return enumDesc.GetEntries().First(e => e.ShortName == fieldName).Description;
        }

        //See pdf at http://www.cisco.com/en/US/technologies/collateral/tk869/tk769/white_paper_c11-545114.html
        //for offset definitions
        public class Entry : ExtensibleObject
        {
            public string FieldName { get; set; }
            public string FieldDescription { get; set; }
            public int ByteStart { get; set; }
            public int ByteLength { get; set; }

            /// <summary>
            /// Already formatted by AddEntry, so the table shows this text as it stands.
            /// </summary>
            public string Value { get; set; }
        }
    }
}
