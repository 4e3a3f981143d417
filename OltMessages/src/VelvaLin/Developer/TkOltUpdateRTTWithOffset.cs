using System;
using AutoPacker;
using VelvaLin;
using Utilities;
using MeldeRo;

namespace VelvaLin.Developer
{
    /// <summary>
    /// Set-only message that applies one offset in Tq to the RTT of every link on the port. The
    /// offset is a signed int, so a negative value is allowed.
    /// </summary>
    [TkMessageClassifier(552, MessageTypes.Set)]
    [Comment("Update RTT for all links with Offset")]
    [MessageVisibility(MessageVisibility.Developer)]
    public class TkOltUpdateRTTWithOffset : TkMessage
    {
        /// <summary>
        /// The EPON port whose links get the offset
        /// </summary>
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        [Comment("OLT EPON port")]
        public TkPortLabel oltEponPort;
        /// <summary>
        /// The offset in Tq required to update the EPON port
        /// </summary>
        [MessageField(PackAttributes.Gettable | PackAttributes.Settable | PackAttributes.Required | PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [Comment("Signed Offset")]
        public int signedOffset;
    }

}
