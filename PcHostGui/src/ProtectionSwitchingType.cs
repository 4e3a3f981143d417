/*
 * Enumerates the three protection switching types a value can take.
 */
namespace PcHostGui

{
    public enum ProtectionSwitchingType
    {

        TypeA,
        TypeB,
        TypeC,

    };

}
