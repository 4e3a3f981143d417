/*
 * Holds the nine Layer 3 DHCP values of message 167, sends them, and moves them between memory and
 * a 22-byte binary form. Pack, Unpack and GetByteLength all walk the same fields in the same
 * order, so any change to the layout has to be made in all three. Send builds an empty
 * SetLayer3DhcpParametersResponse to receive the reply and wraps the result in a typed SendResult.
 * Clone and ToGetResponse copy every value and give the copy its own IpAddress through
 * RelayAgentSa.Clone.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetLayer3DhcpParametersRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetLayer3DhcpParametersRequest>
    {
        private OltL3Mode mode;
        private ushort maxLearnedIps;
        private ushort timerInterval;
        private ushort respTimerTicks;
        private ushort arpRetryTicks;
        private IpAddress relayAgentSa;
        private uint maxLeaseTime;
        private OltL3ExtendedOptions extOptions;
        private ushort reserved;
        /// <summary>
        /// Every field gets a defined value, and relayAgentSa a fresh IpAddress, so Pack, Equals
        /// and Clone can use RelayAgentSa without a null check.
        /// </summary>
        public SetLayer3DhcpParametersRequest()
        {
            mode = OltL3Mode.None;
            maxLearnedIps = 0;
            timerInterval = 0;
            respTimerTicks = 0;
            arpRetryTicks = 0;
            relayAgentSa = new IpAddress();
            maxLeaseTime = 0;
            extOptions = OltL3ExtendedOptions.None;
            reserved = 0;
        }
        public OltL3Mode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }
        public ushort MaxLearnedIps
        {
            get
            {
                return maxLearnedIps;
            }
            set
            {
                maxLearnedIps = value;
            }
        }
        public ushort TimerInterval
        {
            get
            {
                return timerInterval;
            }
            set
            {
                timerInterval = value;
            }
        }
        public ushort RespTimerTicks
        {
            get
            {
                return respTimerTicks;
            }
            set
            {
                respTimerTicks = value;
            }
        }
        public ushort ArpRetryTicks
        {
            get
            {
                return arpRetryTicks;
            }
            set
            {
                arpRetryTicks = value;
            }
        }
        public IpAddress RelayAgentSa
        {
            get
            {
                return relayAgentSa;
            }
            set
            {
                // Refusing null keeps the constructor's invariant. The given object is stored, not
                // copied, so the caller and this message share it.
                if(value == null)
                    throw new ArgumentNullException();
                relayAgentSa = value;
            }
        }
        public uint MaxLeaseTime
        {
            get
            {
                return maxLeaseTime;
            }
            set
            {
                maxLeaseTime = value;
            }
        }
        public OltL3ExtendedOptions ExtOptions
        {
            get
            {
                return extOptions;
            }
            set
            {
                extOptions = value;
            }
        }
        public ushort Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                reserved = value;
            }
        }
        /// <summary>
        /// The same ID that the Get descriptor's converters give the Set pair.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 167;
            }
        }
        /// <summary>
        /// A new empty response object is created for each call to receive the reply. The three
        /// overloads differ only in the timeout they forward.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this as IMessageRequest, new SetLayer3DhcpParametersResponse() as IMessageResponse));
        }
        public SendResult Send( OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this as IMessageRequest, new SetLayer3DhcpParametersResponse() as IMessageResponse, timeout));
        }
        public SendResult Send( OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this as IMessageRequest, new SetLayer3DhcpParametersResponse() as IMessageResponse, timeoutMs));
        }

        /// <summary>
        /// Compares all nine values in packing order and stops at the first difference; a null
        /// argument gives false.
        /// </summary>
        public bool Equals(SetLayer3DhcpParametersRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return Mode.Equals(other.Mode)
                && MaxLearnedIps.Equals(other.MaxLearnedIps)
                && TimerInterval.Equals(other.TimerInterval)
                && RespTimerTicks.Equals(other.RespTimerTicks)
                && ArpRetryTicks.Equals(other.ArpRetryTicks)
                && RelayAgentSa.Equals(other.RelayAgentSa)
                && MaxLeaseTime.Equals(other.MaxLeaseTime)
                && ExtOptions.Equals(other.ExtOptions)
                && Reserved.Equals(other.Reserved);
        }
        /// <summary>
        /// Uses BinaryWriter's little-endian layout: five ushorts (10 bytes), the address, a uint,
        /// then two ushorts. Both enums are written as 16-bit values.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((ushort)Mode);
            writer.Write(MaxLearnedIps);
            writer.Write(TimerInterval);
            writer.Write(RespTimerTicks);
            writer.Write(ArpRetryTicks);
            RelayAgentSa.Pack(writer);
            writer.Write(MaxLeaseTime);
            writer.Write((ushort)ExtOptions);
            writer.Write(Reserved);
        }
        /// <summary>
        /// Reads in exactly Pack's order. RelayAgentSa is filled in place, so an IpAddress shared
        /// through the setter changes as well.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Mode = (OltL3Mode)reader.ReadUInt16();
            MaxLearnedIps = reader.ReadUInt16();
            TimerInterval = reader.ReadUInt16();
            RespTimerTicks = reader.ReadUInt16();
            ArpRetryTicks = reader.ReadUInt16();
            RelayAgentSa.Unpack(reader);
            MaxLeaseTime = reader.ReadUInt32();
            ExtOptions = (OltL3ExtendedOptions)reader.ReadUInt16();
            Reserved = reader.ReadUInt16();
        }
        /// <summary>
        /// Worked sum: 5 × 2 + 4 + 4 + 2 + 2 = 22 bytes. The 4 bytes for the address are fixed
        /// here, so they must equal what RelayAgentSa.Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int currSize = 0;
            currSize += sizeof(ushort);
            currSize += sizeof(ushort);
            currSize += sizeof(ushort);
            currSize += sizeof(ushort);
            currSize += sizeof(ushort);
            currSize += 4;
            currSize += sizeof(uint);
            currSize += sizeof(ushort);
            currSize += sizeof(ushort);
            return currSize;
        }
        /// <summary>
        /// The copy's address is independent; every other field is a value type and is copied
        /// directly.
        /// </summary>
        public SetLayer3DhcpParametersRequest Clone()
        {
            SetLayer3DhcpParametersRequest rtnValue = new SetLayer3DhcpParametersRequest();
            rtnValue.Mode = Mode;
            rtnValue.MaxLearnedIps = MaxLearnedIps;
            rtnValue.TimerInterval = TimerInterval;
            rtnValue.RespTimerTicks = RespTimerTicks;
            rtnValue.ArpRetryTicks = ArpRetryTicks;
            rtnValue.RelayAgentSa = RelayAgentSa.Clone();
            rtnValue.MaxLeaseTime = MaxLeaseTime;
            rtnValue.ExtOptions = ExtOptions;
            rtnValue.Reserved = Reserved;
            return rtnValue;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// The same copy as Clone, but into the Get reply type, which gives the opposite direction
        /// to the descriptor's ToSetRequest conversion.
        /// </summary>
        public GetLayer3DhcpParametersResponse ToGetResponse()
        {
            GetLayer3DhcpParametersResponse rtnValue = new GetLayer3DhcpParametersResponse();
            rtnValue.Mode = Mode;
            rtnValue.MaxLearnedIps = MaxLearnedIps;
            rtnValue.TimerInterval = TimerInterval;
            rtnValue.RespTimerTicks = RespTimerTicks;
            rtnValue.ArpRetryTicks = ArpRetryTicks;
            rtnValue.RelayAgentSa = RelayAgentSa.Clone();
            rtnValue.MaxLeaseTime = MaxLeaseTime;
            rtnValue.ExtOptions = ExtOptions;
            rtnValue.Reserved = Reserved;
            return rtnValue;
        }
        /// <summary>
        /// Narrows the base Request and Response to this message's types. The casts throw
        /// InvalidCastException if the base holds objects of other types.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result): base(result)
            {
                bool isSuccess = this.IsSuccess;
            }
            new public SetLayer3DhcpParametersRequest Request
            {
                get { return (SetLayer3DhcpParametersRequest)base.Request; }
            }
            new public SetLayer3DhcpParametersResponse Response
            {
                get { return (SetLayer3DhcpParametersResponse)base.Response; }
            }
        }
    }
}
