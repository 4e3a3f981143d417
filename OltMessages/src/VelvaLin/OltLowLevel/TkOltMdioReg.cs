/*
 * Carries one 16-bit register access on an OLT port over MDIO. The required fields name the port
 * and the register number, and val holds the register value, shown in hex. One code tags requests
 * and unsolicited messages; another tags OLT responses.
 */
using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.OltLowLevel
{
    /// <summary>
    /// Message used for reading and writing individual OLT registers through MDIO.
    /// </summary>
    [Comment("OLT MDIO register read/write")]
    [TkMessageClassifier((ushort)0x004c, MessageTypes.OltResponse)]
    [TkMessageClassifier((ushort)0x004b, MessageTypes.HostAndOltRequest | MessageTypes.Unsolicited)]
    public class TkOltMdioReg : TkMessage
    {
        [MessageField(PackAttributes.Required | PackAttributes.PrintReadOnly), Comment("Target OLT port")]
        public TkPortLabel port;

        [MessageField(PackAttributes.Required | PackAttributes.PrintReadOnly), Comment("Register number")]
        public UInt16 reg;

        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), Comment("Register value")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public UInt16 val;
    }
}
