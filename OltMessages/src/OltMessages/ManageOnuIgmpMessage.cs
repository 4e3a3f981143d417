using System;
using System.IO;
using Utilities;
using DateTime = System.DateTime;

namespace OltMessages
{
    /// <summary>
    /// This message is used to control the ONU's IGMP snooping feature.
    /// </summary>
    public class ManageOnuIgmpMessage : Message, ILinkLabel, ISetMessage, IGetMessage
    {
        /// <summary>
        /// Label of the ONU.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.PackAttributes.LinkLabel)]
        public MacAddress OnuLabel = MacAddress.Default;

        /// <summary>
        /// Sets the Robustness Value of the querier. This value is used to calculate untagged membership interval when tagged membership interval is not set.
        /// The default Robustness value for IGMP Snooping is 2
        /// </summary>
        public byte RobustnessCount = 2;

        /// <summary>
        /// Sets the last member query count. Last member query count is the number of group specific queries sent as a result of a leave message.
        /// The default last member query count is 1
        /// </summary>
        public byte LastMemberQueryCount = 1;

        /// <summary>
        /// Specifies the number of ports to setup (always 2).
        /// </summary>
        public byte portCount = 2;

        /// <summary>
        /// Specifies the settings for each port (always 2).
        /// </summary>
        public OnuIgmpPort[] portSetup = {new OnuIgmpPort(), new OnuIgmpPort()};

        /// <summary>
        /// When this bit is set the group forwarding is qualified with VLAN.
        /// </summary>
        /// <remarks>
        /// Does not matter if you're using igmp or not!
        /// </remarks>
        public ushort GroupForwardingQualifierBitmap = 1;

        /// <summary>
        /// This is packed last, after the forwarding bitmap.
        /// </summary>
        public byte SnoopingOptionsBitmap;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ManageOnuIgmpMessage()
        {
        }

        /// <summary>
        /// Constructor setting the ONU.
        /// </summary>
        /// <param name="OnuMac"></param>
        public ManageOnuIgmpMessage(MacAddress OnuMac)
        {
            OnuLabel = OnuMac;
        }

        #region Message Overrides

        /// <summary>
        /// Set the Message ID to TAG_GET
        /// </summary>
        public void SetToGetMessage()
        {
            msgId = (ushort) MessageIds.GetONUIGMPSetup;
        }

        /// <summary>
        /// Set the Message ID to TAG_SET
        /// </summary>
        public void SetToSetMessage()
        {
            msgId = (ushort) MessageIds.SetONUIGMPSetup;
        }



        public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        /// <summary>
        /// Pack this message to send to the OLT.
        /// </summary>
        /// <param name="corrTag">Correlation Tag</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);

            OnuLabel.Pack(stream);
            // A get request sends only the ONU label. The set body is robustness, last-member
            // count, port count, each port's setup, the 2-byte forwarding bitmap, then the
            // snooping bitmap.
            if (msgId == (ushort) MessageIds.SetONUIGMPSetup)
            {
                stream.Write(RobustnessCount);
                stream.Write(LastMemberQueryCount);
                stream.Write(portCount);
                // portSetup must hold at least portCount entries. The default is two.
                for (int i = 0; i < portCount; i++)
                    portSetup[i].Pack(stream);
                stream.Write(GroupForwardingQualifierBitmap);
                stream.Write(SnoopingOptionsBitmap);
            }
            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Unpack a message that has been sent back from the OLT.
        /// </summary>
        /// <param name="data">A byte array of the packed data.</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader br;
            base.Unpack(data, out br);
            // The returned label is read to move past it but is not compared with OnuLabel.
            MacAddress onulabel = new MacAddress(br);
            if (msgId == (ushort) MessageIds.GetONUIGMPSetup)
            {
                RobustnessCount = br.ReadByte();
                LastMemberQueryCount = br.ReadByte();
                portCount = br.ReadByte();
                // portSetup is resized to the count the device reports, replacing the two default
                // entries.
                portSetup = new OnuIgmpPort[portCount];
                for (int i = 0; i < portCount; i++)
                {
                    portSetup[i] = new OnuIgmpPort();
                    portSetup[i].Unpack(br);
                }
                // A reply that ends before the two bitmaps still unpacks. Any exception there is
                // swallowed and the earlier values remain.
                try
                {
                    GroupForwardingQualifierBitmap = br.ReadUInt16();
                    SnoopingOptionsBitmap = br.ReadByte();
                }
                catch (Exception)
                {
                }
            }
        } 

        #endregion

        /******   ILinkLabel   ******/
        public MacAddress LinkLabel
        {
            get
            {
                return OnuLabel;
            }
            set
            {
                OnuLabel = value;
            }
        }
    }
}
