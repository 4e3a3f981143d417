/*
 * Declares one message that configures bridging for an ONU identified by its MAC address,
 * registered under a send ID and a set-or-response ID. The MAC is the key, and the learn limit and
 * three on/off switches are the values sent with a set and read back from a reply.
 */
using System;
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Classification
{
    [TkMessageClassifier(0x0139, MessageTypes.SendMessage)]
    [TkMessageClassifier(0x013A, MessageTypes.SetMessage | MessageTypes.Response)]
    [Comment("ONU bridging configuration")]
    public class TkOnuBridgingConfig : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey)]
        [Comment("ONU to manage")]
        public TkMacAddr onu;
        /// <summary>
        /// Stored as a 16-bit count, so the limit can be at most 65535.
        /// </summary>
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Aggregate ONU learn limit")]
        public UInt16 aggLearnLim;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Flood unknown DA")]
        public Boolean floodUnknownDa;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Allow local switching")]
        public Boolean allowLocalSwitching;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Enable downstream burst tolerance")]
        public Boolean downstreamBurstTolerance;
    }
}
