/*
 * Describes the editable fields of a static link registration set request to the message
 * framework, with one descriptor class per field. Each descriptor passes three strings to its
 * FieldDescriptor base: the property name, a display label and a description. It pairs them with a
 * getter and a setter that read and write the matching property of a
 * SetStaticLinkRegistrationRequestBase. Code holding only a descriptor can therefore read or
 * change a field without naming the property, and any validation or change notification lives in
 * the request's property, not here.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using OltCommunicationLib;
    using Oui = Ixnedex.Host.Messages.Tip.Structures.Oui;

    /// <summary>
    /// Oui is a reference type, so GetValue returns whatever object the request's property returns,
    /// and SetValue passes the given object to that property's setter.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_OuiFieldDescriptor : FieldDescriptor<Oui, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_OuiFieldDescriptor() : base("Oui", "OUI", "IEEE OUI reported during discovery by ONU")
        {
        }

        /// <summary>
        /// The getters and setters only forward to the request property; the descriptor itself does
        /// no conversion or copying.
        /// </summary>
        public override Oui GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.Oui;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, Oui value)
        {
            parent.Oui = value;
        }
    }
    /// <summary>
    /// Typed as ushort, so the framework handles product codes from 0 to 65535.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_ProductCodeFieldDescriptor : FieldDescriptor<ushort, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_ProductCodeFieldDescriptor() : base("ProductCode", "Product Code", "Product code")
        {
        }

        public override ushort GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.ProductCode;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, ushort value)
        {
            parent.ProductCode = value;
        }
    }
    /// <summary>
    /// Has the same ushort range as the product code; the descriptor adds no version format of its
    /// own.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_ProductVersionFieldDescriptor : FieldDescriptor<ushort, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_ProductVersionFieldDescriptor() : base("ProductVersion", "Product Version", "Product version")
        {
        }

        public override ushort GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.ProductVersion;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, ushort value)
        {
            parent.ProductVersion = value;
        }
    }
    /// <summary>
    /// Reads and writes LlidAssigned as a plain ushort, with no check in the descriptor on which
    /// values are accepted.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_LlidAssignedFieldDescriptor : FieldDescriptor<ushort, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_LlidAssignedFieldDescriptor() : base("LlidAssigned", "LLID Assigned", "Currently assigned LLID")
        {
        }

        public override ushort GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.LlidAssigned;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, ushort value)
        {
            parent.LlidAssigned = value;
        }
    }
    /// <summary>
    /// The display label and the property name are both "Rtt"; the value passes through as an
    /// unscaled ushort.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_RttFieldDescriptor : FieldDescriptor<ushort, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_RttFieldDescriptor() : base("Rtt", "Rtt", "Currently assigned RTT (range value)")
        {
        }

        public override ushort GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.Rtt;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, ushort value)
        {
            parent.Rtt = value;
        }
    }
    /// <summary>
    /// Byte is System.Byte, the same type as byte in the overrides, so port numbers range from 0 to
    /// 255.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_DownstreamOltEponPortFieldDescriptor : FieldDescriptor<Byte, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_DownstreamOltEponPortFieldDescriptor() : base("DownstreamOltEponPort", "Downstream OLT EPON Port", "OLT EPON port the link is registered on")
        {
        }

        public override byte GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.DownstreamOltEponPort;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, byte value)
        {
            parent.DownstreamOltEponPort = value;
        }
    }
    /// <summary>
    /// Mirrors the downstream descriptor for the upstream port, with the same 0 to 255 range.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_UpstreamOltEponPortFieldDescriptor : FieldDescriptor<Byte, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_UpstreamOltEponPortFieldDescriptor() : base("UpstreamOltEponPort", "Upstream OLT EPON Port", "OLT EPON port the link is registered on")
        {
        }

        public override byte GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.UpstreamOltEponPort;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, byte value)
        {
            parent.UpstreamOltEponPort = value;
        }
    }
    /// <summary>
    /// Typed on the enum itself, so values pass through as StaticRegistrationProtectionOptions,
    /// with no conversion to a number here.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_ProtectionOptsFieldDescriptor : FieldDescriptor<StaticRegistrationProtectionOptions, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_ProtectionOptsFieldDescriptor() : base("ProtectionOpts", "Protection Opts", "Protection options")
        {
        }

        public override StaticRegistrationProtectionOptions GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.ProtectionOpts;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, StaticRegistrationProtectionOptions value)
        {
            parent.ProtectionOpts = value;
        }
    }
    /// <summary>
    /// Likewise passes OnuVendorTypes values through unchanged.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_VendorTypeFieldDescriptor : FieldDescriptor<OnuVendorTypes, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_VendorTypeFieldDescriptor() : base("VendorType", "Vendor Type", "Vendor type")
        {
        }

        public override OnuVendorTypes GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.VendorType;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, OnuVendorTypes value)
        {
            parent.VendorType = value;
        }
    }
    /// <summary>
    /// Passes OnuReportingFormats values through unchanged, with no check that they are defined.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_ReportingFormatsFieldDescriptor : FieldDescriptor<OnuReportingFormats, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_ReportingFormatsFieldDescriptor() : base("ReportingFormats", "Reporting Formats", "Reporting formats")
        {
        }

        public override OnuReportingFormats GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.ReportingFormats;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, OnuReportingFormats value)
        {
            parent.ReportingFormats = value;
        }
    }
    /// <summary>
    /// A byte, so the limit ranges from 0 to 255.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_PendingGrantsLimitFieldDescriptor : FieldDescriptor<Byte, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_PendingGrantsLimitFieldDescriptor() : base("PendingGrantsLimit", "Pending Grants Limit", "Pending grants limit")
        {
        }

        public override byte GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.PendingGrantsLimit;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, byte value)
        {
            parent.PendingGrantsLimit = value;
        }
    }
    /// <summary>
    /// Typed on TelbezoVersion, so the value is read and written as the enum, with no conversion.
    /// </summary>
    internal class SetStaticLinkRegistration_Request_MiroRaVersionFieldDescriptor : FieldDescriptor<TelbezoVersion, SetStaticLinkRegistrationRequestBase>
    {
        public SetStaticLinkRegistration_Request_MiroRaVersionFieldDescriptor() : base("MiroRaVersion", "MIRORA Version", "Pending grants limit")
        {
        }

        public override TelbezoVersion GetValue(SetStaticLinkRegistrationRequestBase parent)
        {
            return parent.MiroRaVersion;
        }
        public override void SetValue(SetStaticLinkRegistrationRequestBase parent, TelbezoVersion value)
        {
            parent.MiroRaVersion = value;
        }
    }
}
