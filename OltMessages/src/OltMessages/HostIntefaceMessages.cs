using AutoPacker;
using System.Linq;
using VelvaLin;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// Statically register a link or ONU address
    /// </summary>
    public class HostIfStaticLinkRegistration : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// Field order fixes the wire layout; these two are filled in by the terminal on a get and
        /// carry no meaning on a set.
        /// </summary>
        [MessageField(Order = 1)]
        public ushort llidAssigned;    //response from the OLT

        [MessageField(Order = 2)]
        public ushort rtt;             //response from OLT, ONU RTT in Tq

        /// <summary>
        /// Which EPON port to use for registration. This list of statically registered ONUs is port specific so
        /// the EPON port selection is necessary. When reading statically registered ONUs back, the provisioning messaging
        /// has to specify the OLT port so that what Host Interface thinks is port zero is different to what provisioning
        /// thinks. For this reason, a configuration message with the port index 0..3 was created. The host interface message 
        /// must be in the same range. When configuring ONU utilities might specify a direct port index (0..3), or non-direct 
        /// (500, 1500, 2500, 3500).
        /// </summary>
        [MessageField(Order = 3)]
        public byte oltEponPortNumber;
        
        /// <summary>
        /// The three flag fields sit between the port number and the addresses in the packed
        /// layout, so reordering the Order values changes the message bytes.
        /// </summary>
        [MessageField(Order = 4)]
        public StaticRegistrationOnuTypes onuTypeFlags;

        [MessageField(Order = 5)]
        public StaticRegistrationReportFormat reportingFormat;

        [MessageField(Order = 6)]
        public StaticRegistrationProtectionState protectionState;

        /// <summary>
        /// The link address being registered. This will also be the link address at the subscriber end that is
        /// forwarded upstream. In most cases this will be used as port ID confirmation (onu field is ignored).
        /// </summary>        
        [MessageField(Length = 6, MessageConverterName = "MacAddress", Order = (int)EponMessageField.LinkMacAddress)]
        public MacAddress link = new MacAddress();

        /// <summary>
        /// The address that is used to confirm the upstream traffic (unless a port ID is to be configured). This can be significantly different 
        /// than the link address is MAC translation is turned on. 
        /// </summary>        
        [MessageField(Length = 6, MessageConverterName = "MacAddress", Order = (int)EponMessageField.OnuMacAddress)]
        public MacAddress onu = new MacAddress();

        public void SetToGetMessage()
        {
            // Get and set use different first arguments to SetType, so one instance can be reused
            // for either direction by calling the matching method before sending.
            SetType(0x82, MessageIds.GetStaticLinkRegistration);
        }

        public void SetToSetMessage()
        {
            SetType(0x104, MessageIds.SetStaticLinkRegistration);
        }
    }

    /// <summary>
    /// Clears a link or ONU address from the OLTs static registration table. Note that this only works
    /// if the ONU type is set to STAT_REG_ONLY
    /// </summary>
    public class HostIfClearStaticLinkRegistration : AutoPackMessage
    {
        /// <summary>
        /// The link address that is to be deleted.
        /// </summary>        
        [MessageField(Length = 6, MessageConverterName = "MacAddress", Order = (int)EponMessageField.LinkMacAddress)]
        public MacAddress link = new MacAddress();

        public HostIfClearStaticLinkRegistration()
        {
            // The delete carries only the link address; per the summary it succeeds only for
            // entries registered with the static-only ONU type.
            this.SetType(0x7FFE, MessageIds.DeleteStaticLinkRegistration);
        }
    }
}
