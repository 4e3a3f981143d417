using System;
using System.IO;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// This message will manage the maximum transmit rate on a per OAM link basis.
    /// <para>This message is generally used to clear clear performance alarms by setting the emissionMax to 0xFF and MinRate to 0x00.</para>
    /// </summary>
    public class ManageOamRatePerLinkMessage : Message, ISetMessage, IGetMessage
    {
        /// <summary>
        /// All EPON operations are performed a per-link basis.
        /// </summary>
        [MessageField(PackAttributes.LinkLabel)]
        public MacAddress Link = MacAddress.Default;

        /// <summary>
        /// Rate fields travel only in a set request; a get response fills them in Unpack.
        /// </summary>
        public byte MaxRate;
        public byte MinRate;

        /// <summary>
        /// True only after SetToSetMessage. It decides whether Pack appends the two rate bytes and
        /// whether Unpack reads anything past the header.
        /// </summary>
        private bool setMsg; //!< Used to prevent packing of max and min rates.

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ManageOamRatePerLinkMessage()
        {
            // A new instance starts as a get, so the rate fields stay out of the packed body until
            // SetToSetMessage is called.
            SetToGetMessage();
        }

        /// <summary>
        /// Sets the tagId for this message to TAG_GET.
        /// </summary>
        public void SetToGetMessage()
        {
            setMsg = false;
            msgId = (ushort) MessageIds.GetOamRateMaximum;
        }

        /// <summary>
        /// Sets the tagId for this message to TAG_SET.
        /// </summary>
        public void SetToSetMessage()
        {
            setMsg = true;
            msgId = (ushort) MessageIds.SetOamRateMaximum;            
        }

        /// <summary>
        /// Packs this message into a byte array to send over sockets.
        /// </summary>
        /// <param name="corrTag">Correlation tag to attach to this message.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);

            //Pack attributes
            Link.Pack((stream));
            // The body order is the link label, then MaxRate, then MinRate, one byte each. A get
            // request carries only the label.
            if (setMsg)
            {
                stream.Write(MaxRate);
                stream.Write(MinRate);
            }
            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Unpacks a device response to this message.
        /// </summary>
        /// <param name="data">Raw byte array returned from the device</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader stream;
            base.Unpack(data, out stream);

            //Nothing to do for a set message
            if (setMsg == true) return;

            // The reply must echo the label we sent. If it names a different link, Unpack throws
            // before any rate field is overwritten.
            MacAddress returnedMac = new MacAddress(stream);
            if (returnedMac != Link) throw new Exception("incorrect link label returned");
            Link = returnedMac;
            //Unpack attributes
            MaxRate = stream.ReadByte();
            MinRate = stream.ReadByte();
        }
    }
}
