namespace Ixnedex.Host.Messages.Tip
{
    // Message-ID names that some message files use instead of the literal. Each value is the ID the
    // message of the same name carries in this tree (its IMessagePart.MessageID / descriptor).

    internal enum TipMessageIds : ushort
    {
        GetAllowedLinks = 0x0125,
        AddAllowedLink = 0x0127,
        DeleteAllowedLinks = 0x0128,
        DeleteDomains = 0x017E,
    }

    internal enum TipMessageType : ushort
    {
        GetOltAdditionalVlanEthertype = 130,
        SetOltAdditionalVlanEthertype = 131,
        SetOltEponProtectionSwitchParameters = 0x0228,
        GetOltEponProtectionSwitchParameters = 639,
    }

    internal enum MessageType : ushort
    {
        Message_DeleteDestinations = 0x0198,
        Message_DeleteDestinationLearningControl = 0x01ED,
        Message_DeleteOltEponProtectionSwitchParameters = 640,
    }

    internal enum OpCode : ushort
    {
        GetBindingByIpv6Address = 489,
    }

    internal static class MessageID
    {
        public const ushort SetLayer3DhcpParametersRequest = 0xA7;
        public const ushort SetLayer3DhcpParametersResponse = 0xA7;
        public const ushort GetOltEponStrobesParameters = 361;
        public const ushort SetOltEponStrobesParameters = 362;
    }

    internal static class SetIpv6DhcpNdpParameters
    {
        public const ushort MessageID = 479;
    }

    internal static class AutoPollMessages
    {
        public const ushort AutoSetOltIPMulticastDomainProxyProvisioningResponse = 0x0151;
    }
}

namespace OltCommunicationLib
{
    internal enum OpCodesTip : ushort
    {
        GetTelbezo21ActivePonInterfaceAdministrationRequest = 600,
        GetTelbezo21ActivePonInterfaceAdministrationResponse = 600,
        SetTelbezo21ActivePonInterfaceAdministrationRequest = 601,
        SetTelbezo21ActivePonInterfaceAdministrationResponse = 601,
        ForceLinkRediscoverySilentRequest = 694,
        ForceLinkRediscoverySilentResponse = 694,
    }
}
