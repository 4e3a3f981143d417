namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Each code picks one RAM. Codes 0xb to 0xf address both the main and the shadow copy
    /// together.
    /// </summary>
    public enum LueRamNum : byte
    {
        ThirdStageCommonLinearTable             =   0x0,    // the third stage common linear table
        BinaryMainRAM1                          =   0x1,    // Main binary RAM 1
        SixthStageCommonLinearTable             =   0x2,    // sixth stage common linear table.
        BinaryMainRAM3                          =   0x3,    // Main binary RAM 3
        BinaryMainRAM4                          =   0x4,    // Main binary RAM 4
        BinaryMainStandbyRAM5                   =   0x5,    // Main standby binary RAM 5
        BinaryShadowRAM1                        =   0x6,    // Shadow binary RAM 1
        BinaryShadowRAM2                        =   0x7,    // Shadow binary RAM 2
        BinaryShadowRAM3                        =   0x8,    // Shadow binary RAM 3
        BinaryShadowRAM4                        =   0x9,    // Shadow binary RAM 4
        BinaryShadowStandbyRAM5                 =   0xa,    // Shadow standby binary RAM 5
        BinaryMainAndShadowRAM1                 =   0xb,    // Main and shadow binary RAM 1
        BinaryMainAndShadowRAM2                 =   0xc,    // Main and shadow binary RAM 2
        BinaryMainAndShadowRAM3                 =   0xd,    // Main and shadow binary RAM 3
        BinaryMainAndShadowRAM4                 =   0xe,    // Main and shadow binary RAM 4
        BinaryMainAndShadowRAM5                 =   0xf,    // Main and shadow binary RAM 5
    }
}
