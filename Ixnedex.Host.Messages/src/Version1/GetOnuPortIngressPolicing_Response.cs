/*
 * Defines the response to message 203, which carries an ONU port's ingress policing settings: the
 * port, the unit of its rates, and a bounded list of rate levels. The base class keeps these
 * fields with change notification and value equality. Pack writes them in a fixed order: port, one
 * unit byte, one count byte, then each rate level. Unpack reads the same order and uses the count
 * byte to decide how many rate levels follow. The message class adds the 203 ID, typed cloning and
 * ToSetRequest, which copies all three fields into a Set request.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;

    public class GetOnuPortIngressPolicingResponseBase : PackableNotifyBase, IEquatable<GetOnuPortIngressPolicingResponseBase>
    {
        private PortLabel onuPort;
        private OnuRateUnits rateUnits;
        private BoundedList<OnuIngressRateLevel> rates;

        /// <summary>
        /// The defaults are a new PortLabel, Kbps units and an empty rate list, so no field is null
        /// after construction.
        /// </summary>
        public GetOnuPortIngressPolicingResponseBase()
        {
            onuPort = new PortLabel();
            rateUnits = OnuRateUnits.Kbps;
            rates = new BoundedList<OnuIngressRateLevel>();
        }

        public GetOnuPortIngressPolicingResponseBase(
            PortLabel onuPort, 
            OnuRateUnits rateUnits, 
            IEnumerable<OnuIngressRateLevel> rates)
            : this()
        {
            this.OnuPort = onuPort;
            this.RateUnits = rateUnits;
            // The rates are appended to the list created by this(), so that list keeps its entry
            // bounds.
            this.Rates.AddRange(rates);
        }

        public GetOnuPortIngressPolicingResponseBase(
            PortLabel onuPort, 
            OnuRateUnits rateUnits, 
            params OnuIngressRateLevel[] rates)
            : this()
        {
            this.OnuPort = onuPort;
            this.RateUnits = rateUnits;
            this.Rates.AddRange(rates);
        }

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (value == this.OnuPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuPort = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
            }
        }

        public OnuRateUnits RateUnits
        {
            get { return rateUnits; }
            set
            {
                // RateUnits has no null case; only an unchanged value is skipped, with no
                // notification.
                if (value == this.RateUnits)
                {
                    return;
                }

                this.rateUnits = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RateUnits"));
            }
        }

        public byte RatesCount
        {
            // Cast to byte: 3 entries give 3, while 256 would give 0. The count that Pack writes
            // therefore covers 0 to 255 entries.
            get { return (byte)Rates.Count; }
        }

        public BoundedList<OnuIngressRateLevel> Rates
        {
            get { return rates; }
            set
            {
                if (value == this.Rates)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != rates.MinimumEntries 
                    || value.MaximumEntries != rates.MaximumEntries)
                {
                    // A replacement list must have the same MinimumEntries and MaximumEntries as
                    // the current one, so the bounds set at construction stay fixed.
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                this.rates = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Rates"));
            }
        }
        
        public bool Equals(GetOnuPortIngressPolicingResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Rates are compared entry by entry with EntriesEqual rather than by list reference.
            return this.OnuPort.Equals(other.OnuPort) &&
                this.RateUnits.Equals(other.RateUnits) &&
                this.Rates.EntriesEqual(other.Rates);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
            // RateUnits and RatesCount each go out as one byte ahead of the rate entries, which is
            // the layout Unpack reads back.
            writer.Write((byte)this.RateUnits);
            writer.Write(this.RatesCount);
            
            for (int i = 0; i < this.Rates.Count; i++)
            {
                this.Rates[i].Pack(writer);
            }
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OnuPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("OnuPort", e.FailurePath);
            }
            
            try
            {
                // Any read failure here, such as reading past the end of the stream, becomes a
                // MessageUnpackException that names RateUnits. The byte is cast to the enum with
                // no range check.
                this.RateUnits = (OnuRateUnits)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("RateUnits");
            }
        
			byte count = 0;

            try
            {
                count = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("RatesCount");
            }

            try
            {
                // Clearing first keeps entries from earlier state out of the list. The loop then
                // adds items until the list holds the count read above, so a count of 0 leaves the
                // list empty. Only MessageUnpackException is wrapped with the Rates prefix.
                this.Rates.Clear();

                while (this.Rates.Count < count)
                {
                    OnuIngressRateLevel newUnpackItem = new OnuIngressRateLevel();
                    newUnpackItem.Unpack(reader);
                    this.Rates.Add(newUnpackItem);
                }
            }
            catch (MessageUnpackException e)
            {
                // The MessageUnpackException indicates the sub field that failed; prefix the failure path.
                throw new MessageUnpackException("Rates", e.FailurePath);
            }
        }
        
        /// <summary>
        /// For example, with 3 rate levels the length is 8 + 1 + 1 + 15 = 25 bytes, since each
        /// level counts as 5 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8; // OnuPort
            length += 1; // RateUnits
            length += 1; // RatesCount
            length += 5 * this.Rates.Count; // Rates
        
            return length;
        }
    }

    public class GetOnuPortIngressPolicingResponse : GetOnuPortIngressPolicingResponseBase, IMessageResponse, IEquatable<GetOnuPortIngressPolicingResponse>
    {
        public GetOnuPortIngressPolicingResponse()
            : base()
        {
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 203; }
        }

        #endregion

        public bool Equals(GetOnuPortIngressPolicingResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks a message assuming the message ID is already unpacked and 
        /// assigned to the MessageID property.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            
            return length;
        }
        
        /// <summary>
        /// Goes through the property setters, so Rates.Clone must keep the bounds of a new list or
        /// the Rates setter throws ArgumentException.
        /// </summary>
        public new GetOnuPortIngressPolicingResponse Clone()
        {
            GetOnuPortIngressPolicingResponse newMessage = new GetOnuPortIngressPolicingResponse();
            newMessage.OnuPort = this.OnuPort.Clone();
            newMessage.RateUnits = this.RateUnits;
            newMessage.Rates = this.Rates.Clone();
            
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// All three fields are copied, with OnuPort and Rates cloned, so the Set request can be
        /// edited without touching this response. The request's Rates setter may apply its own
        /// checks.
        /// </summary>
        public SetOnuPortIngressPolicingRequest ToSetRequest()
        {
            SetOnuPortIngressPolicingRequest inMessage = new SetOnuPortIngressPolicingRequest();
            inMessage.OnuPort = this.OnuPort.Clone();
            inMessage.RateUnits = this.RateUnits;
            inMessage.Rates = this.Rates.Clone();
            return inMessage;
        }
    }
}
