namespace Ixnedex.Utils.Internal
{
    /// <summary>
    /// Numeric values are explicit so they stay stable when stored or exchanged.
    /// </summary>
    public enum PortType
    {
        Epon = 0,
        User = 1,
        Nni = User, // the port that is not the PON port: NNI on an OLT, UNI on an ONU

        // Names other parts write for the same port types.
        EPON = Epon, PortType_Epon = Epon, EponPort = Epon, EponPon = Epon, PON = Epon, Pon = Epon,
        EponPonPort = Epon, Eponlt = Epon,
        Uni = User, UserPort = User, UNI = User, UniUser = User, EthUni = User, UserEthernet = User,
        PortType_NNI = Nni, NniPort = Nni, NNI = Nni, NetworkNodeInterface = Nni, NetworkEthernet = Nni, WAN = Nni,

        // Further port kinds other parts select by name.
        Link = 3,
        LlidPort = 4,
        Lag = 5,
        Utopia = 6,
        OnuTrunkPort = 7,
        PhyOlt = 8,
        PhyOnu = 9,
        Access = 10,
        C_VLAN = 11,
        UnknownPort = 12
    }
}
