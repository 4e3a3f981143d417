/*
 * Defines message 204, which writes ingress policing settings to an ONU switch port: the request
 * carries the port, the rate units and a bounded list of rate levels, and the response echoes only
 * the port. Both classes serialize by writing fields in a fixed order with Pack and reading them
 * back in that order with Unpack, and GetByteLength sums the same fields. Send pairs the request
 * with a new response object and wraps the result in SendResult, which checks the echoed port.
 * ToGetResponse and ToGetRequest build the matching message-203 objects.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using PackableBase = Ixnedex.Host.MessageFramework.PackableBase;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage ONU (switch) port ingress policing
    /// </summary>
    public sealed class SetOnuPortIngressPolicingRequest : PackableBase, IMessageRequest, IEquatable<SetOnuPortIngressPolicingRequest>
    {
        private PortLabel onuPort;
        private OnuRateUnits rateUnits;
        /// <summary>
        /// Replaced only through the Rates setter, which keeps MinimumEntries and MaximumEntries
        /// equal to those of the list made in the constructor.
        /// </summary>
        private BoundedList<OnuIngressRateLevel> rates;

        /// <summary>
        /// Defaults keep every field non-null so that Pack, Unpack and Equals can dereference them
        /// without checks: an empty port label, Kbps and an empty list.
        /// </summary>
        public SetOnuPortIngressPolicingRequest()
        {
            this.onuPort = new PortLabel();
            this.rateUnits = OnuRateUnits.Kbps;
            this.rates = new BoundedList<OnuIngressRateLevel>();
        }

        /// <summary>
        /// Chains to the default constructor first so that Rates exists before AddRange copies the
        /// given entries into it.
        /// </summary>
        public SetOnuPortIngressPolicingRequest(
            PortLabel onuPort,
            OnuRateUnits rateUnits,
            IEnumerable<OnuIngressRateLevel> rates)
            : this()
        {
            this.OnuPort = onuPort;
            this.RateUnits = rateUnits;
            this.Rates.AddRange(rates);
        }

        public PortLabel OnuPort
        {
            get { return this.onuPort; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                this.onuPort = value;
            }
        }
        
        public OnuRateUnits RateUnits
        {
            get { return this.rateUnits; }
            set { this.rateUnits = value; }
        }
        
        /// <summary>
        /// Derived from Rates and narrowed to a byte because Pack writes it as a single byte ahead
        /// of the entries.
        /// </summary>
        public byte RatesCount
        {
            get
            {
                return (byte)this.Rates.Count;
            }
        }
        
        public BoundedList<OnuIngressRateLevel> Rates
        {
            get { return this.rates; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                // Bounds must match, so replacing the list cannot change the entry limits the
                // message started with.
                if (value.MinimumEntries != this.rates.MinimumEntries ||
                    value.MaximumEntries != this.rates.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.rates = value;
            }
        }


        UInt16 IMessagePart.MessageID { get { return 204; } }

        /// <summary>
        /// Each overload passes a new response object for the link to fill from the reply.
        /// </summary>
        public SendResult Send(OltCommunication olt) { return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse())); }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse(), timeout)); }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs) { return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse(), timeoutMs)); }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success the reply must carry the same OnuPort as the request, or the constructor
            /// throws IDFieldMismatchException; failed sends are not checked.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (this.IsSuccess &&
                    !this.Request.OnuPort.Equals(this.Response.OnuPort))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! {0} value was {1}, is now {2}", "OnuPort", this.Request.OnuPort, this.Response.OnuPort));
            }

            public new SetOnuPortIngressPolicingRequest Request { get { return (SetOnuPortIngressPolicingRequest)base.Request; } }
            public new SetOnuPortIngressPolicingResponse Response { get { return (SetOnuPortIngressPolicingResponse)base.Response; } }
        }

        /// <summary>
        /// Rates are compared with EntriesEqual, so two separate list objects holding equal entries
        /// count as equal.
        /// </summary>
        public bool Equals(SetOnuPortIngressPolicingRequest other)
        {
            if (other == null) return false;
            return
                this.OnuPort.Equals(other.OnuPort) &&
                this.RateUnits.Equals(other.RateUnits) &&
                this.Rates.EntriesEqual(other.Rates);
        }

        /// <summary>
        /// Wire layout: port label, rate units as one byte, entry count as one byte, then each rate
        /// level; Unpack must read in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            {
                this.OnuPort.Pack(writer);
            }
            {
                writer.Write((byte)this.RateUnits);
            }
            {
                writer.Write(this.RatesCount);
            }
            {
                for (int i = 0; i < this.Rates.Count; ++i)
                {
                    this.Rates[i].Pack(writer);
                }
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            {
                this.OnuPort.Unpack(reader);
            }
            {
                this.RateUnits = (OnuRateUnits)reader.ReadByte();
            }
            {
                // Clears first so a reused object does not append to its old entries; a count of 0
                // leaves Rates empty.
                byte count = reader.ReadByte();
                this.Rates.Clear();
                while (this.Rates.Count < count)
                {
                    OnuIngressRateLevel value = new OnuIngressRateLevel();
                    value.Unpack(reader);
                    this.Rates.Add(value);
                }
            }
        }

        /// <summary>
        /// Must match Pack: for example, two rate levels of n bytes each give the port length + 1 +
        /// 1 + 2n.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += this.OnuPort.GetByteLength();
            byteLength += 1;
            byteLength += 1;
            for (int i = 0; i < this.Rates.Count; ++i)
            {
                byteLength += this.Rates[i].GetByteLength();
            }
            return byteLength;
        }

        /// <summary>
        /// Builds a new message and fills it from Clone calls on the port and the list, with
        /// RateUnits copied as a value.
        /// </summary>
        public SetOnuPortIngressPolicingRequest Clone()
        {
            SetOnuPortIngressPolicingRequest newMessage = new SetOnuPortIngressPolicingRequest();
            newMessage.OnuPort = this.OnuPort.Clone();
            newMessage.RateUnits = this.RateUnits;
            newMessage.Rates = this.Rates.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Turns this write into the Get response shape, carrying the port, the units and the
        /// rates.
        /// </summary>
        public GetOnuPortIngressPolicingResponse ToGetResponse()
        {
            GetOnuPortIngressPolicingResponse newMessage = new GetOnuPortIngressPolicingResponse();
            newMessage.OnuPort = this.OnuPort.Clone();
            newMessage.RateUnits = this.RateUnits;
            newMessage.Rates = this.Rates.Clone();
            return newMessage;
        }
    }
    
    /// <summary>
    /// The reply to a Set echoes only the port, so it packs just the port label, and its byte
    /// length is that label's length.
    /// </summary>
    public sealed class SetOnuPortIngressPolicingResponse : PackableBase, IMessageResponse, IEquatable<SetOnuPortIngressPolicingResponse>
    {
        private PortLabel onuPort;

        public SetOnuPortIngressPolicingResponse()
        {
            this.onuPort = new PortLabel();
        }

        public PortLabel OnuPort
        {
            get { return this.onuPort; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                this.onuPort = value;
            }
        }


        UInt16 IMessagePart.MessageID { get { return 204; } }
        public bool Equals(SetOnuPortIngressPolicingResponse other)
        {
            if (other == null) return false;
            return
                this.OnuPort.Equals(other.OnuPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            {
                this.OnuPort.Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            {
                this.OnuPort.Unpack(reader);
            }
        }

        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += this.OnuPort.GetByteLength();
            return byteLength;
        }

        public SetOnuPortIngressPolicingResponse Clone()
        {
            SetOnuPortIngressPolicingResponse newMessage = new SetOnuPortIngressPolicingResponse();
            newMessage.OnuPort = this.OnuPort.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a Get request for the same port, so that port can be queried with message 203.
        /// </summary>
        public GetOnuPortIngressPolicingRequest ToGetRequest()
        {
            GetOnuPortIngressPolicingRequest newMessage = new GetOnuPortIngressPolicingRequest();
            newMessage.OnuPort = this.OnuPort.Clone();
            return newMessage;
        }
    }
}
