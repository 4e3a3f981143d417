/*
 * Gets or sets policing for one ONU port: a mode value plus three rate and bucket values. Each
 * value is held as a preset three-byte array rather than as an integer type.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class ManageTelbezoPolicing : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.TelbezoGetPolicing);
        }

        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.TelbezoSetPolicing);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public PortLabel onuPort = PortLabel.Default;

        [MessageField(PackAttributes.Data)]
        public TelbezoPolicingModes flowState;

        /// <summary>
        /// No count field goes with these arrays; their width comes from the preset length.
        /// </summary>
        [MessageField(PackAttributes.Data)]
        public Byte[] cir = new Byte[3];

        [MessageField(PackAttributes.Data)]
        public Byte[] policeBucket = new Byte[3];

        [MessageField(PackAttributes.Data)]
        public Byte[] extraBucket = new Byte[3];
    }
}
