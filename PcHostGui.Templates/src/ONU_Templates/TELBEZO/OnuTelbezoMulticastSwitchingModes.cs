/*
 * Int-backed ONU multicast switching modes, with 0xFF reserved as an undefined marker.
 */
namespace PcHostGui.Templates.ONU_Templates.TELBEZO {
    public enum OnuTelbezoMulticastSwitchingModes : int{
        IgmpSnooping        =  0x00,
        TelbezoControllable     =  0x01,
        Undefined           =  0xFF

    }
}
