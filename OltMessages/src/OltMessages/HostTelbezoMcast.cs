/*
 * Defines the multicast group labels, one HostTelbezoMcastGroupBase subclass per
 * TelbezoMcastHostLabel value, each tagged with TelbezoHostGetGroupClassifier so the label type
 * can pick the class. Every parameterless constructor presets the inherited length and lblType.
 * The other constructors chain to it before storing addresses, VLAN tags and the inherited
 * userVlan. HostTelbezoMcastUnknownLabel has no constructor and keeps whatever the base sets.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    // HostTelbezoMcastIpVlanLabel
    [TelbezoHostGetGroupClassifier(TelbezoMcastHostLabel.McastIpVlan)]
    public class HostTelbezoMcastIpVlanLabel : HostTelbezoMcastGroupBase
    {
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public IpAddress ip = IpAddress.Default;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public VlanTag vlan = new VlanTag();
        /// <summary>
        /// Presets length 9 and the McastIpVlan label type; the overloads below all reach this
        /// constructor through the three-argument form.
        /// </summary>
        public HostTelbezoMcastIpVlanLabel()
        {
            length = 9;
            lblType = TelbezoMcastHostLabel.McastIpVlan;
        }
        /// <summary>
        /// Omitted tags become new VlanTag instances: one argument gives new tags for both userVlan
        /// and vlan, and two arguments give a new vlan only.
        /// </summary>
        public HostTelbezoMcastIpVlanLabel(IpAddress ip)
            : this(ip, new VlanTag(), new VlanTag()) { }
        public HostTelbezoMcastIpVlanLabel(IpAddress ip, VlanTag userVlan)
            : this(ip, userVlan, new VlanTag()) { }
        /// <summary>
        /// Because this() runs first, the values given here replace the field defaults, while
        /// length and lblType keep their preset values.
        /// </summary>
        public HostTelbezoMcastIpVlanLabel(IpAddress ip, VlanTag userVlan, VlanTag vlan)
            : this()
        {
            this.ip = ip;
            this.userVlan = userVlan;
            this.vlan = vlan;
        }
    }

    [TelbezoHostGetGroupClassifier(TelbezoMcastHostLabel.McastIpv6Vlan)]
    public class HostTelbezoMcastIpv6VlanLabel : HostTelbezoMcastGroupBase
    {
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public Ipv6Address ip = Ipv6Address.Default;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public VlanTag vlan = new VlanTag();
        /// <summary>
        /// Presets length 9 and McastIpv6Vlan; as in the IPv4 label, the shorter overloads fill
        /// missing tags with new VlanTag instances.
        /// </summary>
        public HostTelbezoMcastIpv6VlanLabel()
        {
            length = 9;
            lblType = TelbezoMcastHostLabel.McastIpv6Vlan;
        }
        public HostTelbezoMcastIpv6VlanLabel(Ipv6Address ip)
            : this(ip, new VlanTag(), new VlanTag()) { }
        public HostTelbezoMcastIpv6VlanLabel(Ipv6Address ip, VlanTag userVlan)
            : this(ip, userVlan, new VlanTag()) { }
        public HostTelbezoMcastIpv6VlanLabel(Ipv6Address ip, VlanTag userVlan, VlanTag vlan)
            : this()
        {
            this.ip = ip;
            this.userVlan = userVlan;
            this.vlan = vlan;
        }
    }

    [TelbezoHostGetGroupClassifier(TelbezoMcastHostLabel.McastDaMacIpv4v6)]
    public class HostTelbezoMcastMacIpv4v6Label : HostTelbezoMcastGroupBase
    {
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public MacAddress mac = new MacAddress();
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public Ipv6Address ip = Ipv6Address.Default;
        /// <summary>
        /// Presets length 9 and McastDaMacIpv4v6; the shorter overloads default userVlan to a new
        /// VlanTag and mac to a new MacAddress, matching the field initialiser.
        /// </summary>
        public HostTelbezoMcastMacIpv4v6Label()
        {
            length = 9;
            lblType = TelbezoMcastHostLabel.McastDaMacIpv4v6;
        }
        public HostTelbezoMcastMacIpv4v6Label(Ipv6Address ip)
            : this(ip, new VlanTag(), new MacAddress()) { }
        public HostTelbezoMcastMacIpv4v6Label(Ipv6Address ip, VlanTag userVlan)
            : this(ip, userVlan, new MacAddress()) { }
        public HostTelbezoMcastMacIpv4v6Label(Ipv6Address ip, VlanTag userVlan, MacAddress mac)
            : this()
        {
            this.ip = ip;
            this.userVlan = userVlan;
            this.mac = mac;
        }
    }

    // HostTelbezoMcastDaLabel
    [TelbezoHostGetGroupClassifier(TelbezoMcastHostLabel.McastDaMacOnly)]
    public class HostTelbezoMcastDaLabel : HostTelbezoMcastGroupBase
    {
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public MacAddress da = MacAddress.Default;
        /// <summary>
        /// Presets length 9 and McastDaMacOnly; there is no three-argument form, and the
        /// one-argument constructor leaves userVlan at the base default.
        /// </summary>
        public HostTelbezoMcastDaLabel()
        {
            length = 9;
            lblType = TelbezoMcastHostLabel.McastDaMacOnly;
        }
        public HostTelbezoMcastDaLabel(MacAddress da)
            : this() 
        {
            this.da = da;
        }
        public HostTelbezoMcastDaLabel(MacAddress da, VlanTag userVlan)
            : this() 
        {
            this.da = da;
            this.userVlan = userVlan;
        }
    }

    // HostTelbezoMcastDaSaLabel
    [TelbezoHostGetGroupClassifier(TelbezoMcastHostLabel.McastDaMacSaMac)]
    public class HostTelbezoMcastDaSaLabel : HostTelbezoMcastGroupBase
    {
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public MacAddress da = MacAddress.Default;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public MacAddress sa = MacAddress.Default;
        
        /// <summary>
        /// Presets length 15 and McastDaMacSaMac; both constructors require da and sa, and only the
        /// three-argument one sets userVlan.
        /// </summary>
        public HostTelbezoMcastDaSaLabel()
        {
            length = 15;
            lblType = TelbezoMcastHostLabel.McastDaMacSaMac;
        }
        public HostTelbezoMcastDaSaLabel(MacAddress da, MacAddress sa)
            : this()
        {
            this.da = da;
            this.sa = sa;
        }
        public HostTelbezoMcastDaSaLabel(MacAddress da, MacAddress sa, VlanTag userVlan)
            : this()
        {
            this.da = da;
            this.sa = sa;
            this.userVlan = userVlan;
        }
    }

    // HostTelbezoMcastDaVlanLabel
    [TelbezoHostGetGroupClassifier(TelbezoMcastHostLabel.McastDaMacVid)]
    public class HostTelbezoMcastDaVlanLabel : HostTelbezoMcastGroupBase
    {
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public MacAddress da = MacAddress.Default;

        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public VlanTag vlan = new VlanTag();

        /// <summary>
        /// Presets length 11 and McastDaMacVid; the three-argument form takes the label vlan before
        /// userVlan, so the order of arguments matters.
        /// </summary>
        public HostTelbezoMcastDaVlanLabel()
        {
            length = 11;
            lblType = TelbezoMcastHostLabel.McastDaMacVid;
        }
        public HostTelbezoMcastDaVlanLabel(MacAddress da, VlanTag vlan)
            : this()
        {
            this.da = da;
            this.vlan = vlan;
        }
        public HostTelbezoMcastDaVlanLabel(MacAddress da, VlanTag vlan, VlanTag userVlan)
            : this()
        {
            this.da = da;
            this.vlan = vlan;
            this.userVlan = userVlan;
        }
    }

    /// <summary>
    /// The classifier attribute has no label value, as on the other Unknown classes, so this class
    /// serves label types that no other class claims, with val keeping the raw bytes.
    /// </summary>
    [TelbezoHostGetGroupClassifier]
    public class HostTelbezoMcastUnknownLabel : HostTelbezoMcastGroupBase
    {
        [MessageField(PackAttributes.Pack_MultipleOf8 | PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public byte[] val = new byte[0];
    }
}
