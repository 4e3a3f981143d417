/*
 * Declares the get (0x0ec) and set (0x0ed) message for OLT TELBEZO interop mode. It has no
 * location label field, unlike the per-link and per-port messages beside it.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Get/Set CTCOLT interop mode
    /// </summary>
    [TkMessageClassifier(0x0ec, MessageTypes.GetMessageBits)]
    [TkMessageClassifier(0x0ed, MessageTypes.SetMessageBits)]
    [Comment("Manage OLT TELBEZO interop mode")]
    public class TkTelbezoOltInteropMode : TkMessage
    {
        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("TELBEZO interop mode enabled on this OLT")]
        public bool enabled;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("TELBEZO OUI to use when negotiating")]
        public TkOui telbezoOui;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Reserved -- set to 0")]
        public byte reserved;
    }
}
