/*
 * Defines hand-packed and attribute-packed messages for per-queue statistics, IGMP channel
 * bandwidth provisioning and sending a frame on an OLT port. QueueStatistics and ChannelProv
 * delegate both directions to SendingUtil over their public fields, and the owning messages read
 * them one record at a time from the reply stream. GetQueueStatisticsMessage writes a label and a
 * direction byte, then checks that the reply echoes both before it reads the queue records.
 * ManageIgmpChannelProv keeps a private flag that picks the packed and unpacked layout, and it can
 * append further replies to channels it has already read.
 */
using System;
using Utilities;
using System.IO;
using AutoPacker;

using OltCommunicationLib;

namespace OltMessages
{
    /// <summary>
    /// Pack and Unpack both hand the same object to SendingUtil, so what is written and what is
    /// read come from the same public field list.
    /// </summary>
    public class QueueStatistics : IPackable
    {
        public ulong OctetsTransferred=0;
        public ulong FramesTransferred=0;
        public ulong FramesDropped=0;
        public ulong OctetsDropped=0;
        public ulong OctetsDelayed=0;
        public ulong MaximumDelay=0;

        public void Pack(BinaryWriter b)
        {
            SendingUtil sc = new SendingUtil();
            sc.WritePublicFields(this, b);
        }

        public void Unpack(BinaryReader b)
        {
            SendingUtil sc = new SendingUtil();
            sc.ReadPublicFields(this, b);
        }
    }

    public class GetQueueStatisticsMessage : Message, IGetMessage, INoAutoTest
    {
        public TaggedLabel target;
        public Directions dir;
        public byte numQs;
        public QueueStatistics[] qStats = new QueueStatistics[0];

        public GetQueueStatisticsMessage(TaggedLabel target, Directions dir)
        {
            this.target = target;
            this.dir = dir;
            this.SetToGetMessage();
        }

        public GetQueueStatisticsMessage() { SetToGetMessage(); }

        /// <summary>
        /// Needs target to be set first, because the parameterless constructor leaves it null and
        /// target.Pack is called unconditionally.
        /// </summary>
        public override byte[] Pack(ushort corrTag)
        {
            MemoryStream m = new MemoryStream();
            BigEndianBinaryWriter b = new BigEndianBinaryWriter(m);
            this.target.Pack(b);
            b.Write((byte)this.dir);

            return base.Pack(corrTag, m.ToArray());
        }

        /// <summary>
        /// Compares the echoed label by ToString and the direction byte with this request, and
        /// throws on a mismatch. It then reads a count byte and that many records, so a count of 3
        /// gives three QueueStatistics and 0 gives an empty array.
        /// </summary>
        public override void Unpack(byte[] data)
        {
            BinaryReader b;
            base.Unpack(data, out b);

            TaggedLabel recievedLabel = TaggedLabel.GetTaggedLabel(b);
            if (recievedLabel.ToString() != target.ToString()) throw new Exception("Wrong label returned in get queue statistics");
            if ((byte)this.dir != b.ReadByte()) throw new Exception("Wrong direction returned in get queue statistics");

            numQs = b.ReadByte();
            qStats = new QueueStatistics[numQs];

            for (int i = 0; i < qStats.Length; i++)
            {
                qStats[i] = new QueueStatistics();
                qStats[i].Unpack(b);
            }
        }

        /// <summary>
        /// Only msgId is assigned, because this class derives from Message directly and packs by
        /// hand.
        /// </summary>
        public void SetToGetMessage()
        {
            msgId = MessageIds.GetQueueStatistics;
        }
    }


    public class ChannelProv : IPackable
    {
        public uint bandwidth;
        public IpAddress group = new IpAddress(0);

        public ChannelProv() { }
        /// <summary>
        /// Unpacks at once, so ManageIgmpChannelProv can build each entry straight from the shared
        /// reader.
        /// </summary>
        public ChannelProv(BinaryReader b)
        { Unpack(b); }

        public override string ToString()
        {
            return "GRP: " + this.group + " bandwidth " + this.bandwidth;
        }

        public void Pack(BinaryWriter b)
        {
            SendingUtil sc = new SendingUtil();
            sc.WritePublicFields(this, b);
        }

        public void Unpack(BinaryReader b)
        {
            SendingUtil sc = new SendingUtil();
            sc.ReadPublicFields(this, b);
        }
    }

    public class ManageIgmpChannelProv : Message, IGetMessage, ISetMessage, INoLabel, ICanUnpackMoreThanOnce
    {
        public ushort NetVid;
        public ushort SeqNumber;

        /// <summary>
        /// Chooses the layout for both Pack and Unpack, and only SetToGetMessage and
        /// SetToSetMessage change it.
        /// </summary>
        private bool isSetMsg = false;

        /// <summary>
        /// For a set, this many channels are packed; for a get, the reply overwrites it with the
        /// number of channels returned.
        /// </summary>
        public ushort Count = 5;

        public ChannelProv[] Channels = new ChannelProv[0];

        public ManageIgmpChannelProv()
        {
            SetChanCount(5);
            SetToGetMessage();
        }

        /// <summary>
        /// Replaces Channels with num new entries but leaves Count alone. A set Pack loops to
        /// Count, so SetChanCount(10) with Count still 5 sends only five, and a Count above
        /// Channels.Length fails on indexing.
        /// </summary>
        public void SetChanCount(int num)
        {
            if (num > 180) throw new Exception("Can't set GT 180");

            this.Channels = new ChannelProv[num];

            for (int i = 0; i < Channels.Length; i++)
            {
                Channels[i] = new ChannelProv();
            }
        }

        public override byte[] Pack(ushort corrTag)
        {
            MemoryStream m = new MemoryStream();
            BigEndianBinaryWriter b = new BigEndianBinaryWriter(m);

            SendingUtil sc = new SendingUtil();
            // A set writes the leading public fields with a limit of 3 followed by the channels,
            // while a get writes them with a limit of 1.
            if (isSetMsg)
            {
                sc.WritePublicFields(this, b, 3);
                for (int i = 0; i < Count; i++)
                {
                    Channels[i].Pack(b);
                }
            }
            else
            {
                sc.WritePublicFields(this, b, 1);
            }
            return base.Pack(corrTag, m.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader b;
            base.Unpack(data, out b);
            SendingUtil sc = new SendingUtil();

            // The reply layouts mirror the request: a set reply reads with a limit of 1, and a get
            // reply reads with a limit of 3 and then Count channels, which replace Channels.
            if (isSetMsg)
            {
                sc.ReadPublicFields(this, b, 1);
            }
            else
            {
                sc.ReadPublicFields(this, b, 3);
                this.Channels = new ChannelProv[Count];

                for (int i = 0; i < Count; i++)
                {
                    Channels[i] = new ChannelProv(b);
                }
            }
        }

        public void SetToGetMessage()
        {
            this.msgId = MessageIds.GetIgmpVlanChannelBandwidthV0;
            this.isSetMsg = false;
        }

        public void SetToSetMessage()
        {
            this.msgId = MessageIds.SetIgmpVlanChannelBandwidthV0;
            this.isSetMsg = true;
        }


        /// <summary>
        /// Appends rather than replaces. With 5 channels held and a reply Count of 4, a 9-entry
        /// array is built, the old 5 are copied first and the new 4 land at indices 5 to 8. Count
        /// afterwards holds the last batch size, not the total.
        /// </summary>
        public void UnpackMore(byte[] data)
        {
            BinaryReader b;
            base.Unpack(data, out b);
            SendingUtil sc = new SendingUtil();
            sc.ReadPublicFields(this, b, 3);

            ChannelProv[] newInfo = new ChannelProv[Count + Channels.Length];
            Array.Copy(Channels, 0, newInfo, 0, Channels.Length);
            for (int i = 0; i < Count; i++)
            {
                newInfo[Channels.Length + i] = new ChannelProv(b);
            }
            this.Channels = newInfo;
        }
    }

    public class TransmitEthernetFrameOnOltPort :
        AutoPackMessage, IGetMessage, IPortLabel
    {
        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE)]
        public PortLabel oltPort;

        /// <summary>
        /// Defaults to 64 zero bytes, and the packing comes from the MessageField attributes in
        /// AutoPackMessage.
        /// </summary>
        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE)]
        public byte[] frameBytes = new byte[64];

        public TransmitEthernetFrameOnOltPort(PortLabel toSendOn)
        {
            this.oltPort = toSendOn;
        }
        public TransmitEthernetFrameOnOltPort()
            : base()
        { }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.TxFrameToNni);
        }

        #region IPortLabel Members

        public PortLabel MyPortLabel
        {
            get
            {
                return oltPort;
            }
            set
            {
                oltPort = value;
            }
        }

        #endregion
    }
}
