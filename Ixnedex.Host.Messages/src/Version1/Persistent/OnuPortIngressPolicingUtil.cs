/*
 * Holds the ingress policing settings of one ONU port and syncs them with an OLT. TryGet sends a
 * get request keyed by OnuPort and copies the returned units and rate list into the properties.
 * TrySet sends the current values as a set request. Pack and Unpack serialize the same three
 * fields in one fixed order, and property changes raise PropertyChanged.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class OnuPortIngressPolicingUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPortIngressPolicingUtil>
    {
        /// <summary>
        /// Connection used by every send. The parameterless constructor leaves it null until
        /// ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunication olt;

        private PortLabel onuPort;
        private OnuRateUnits rateUnits;
        private BoundedList<OnuIngressRateLevel> rates;

        public OnuPortIngressPolicingUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            onuPort = new PortLabel();
            // Defaults are Kbps units and an empty rate list, whose bounds later replacement lists
            // must match.
            rateUnits = OnuRateUnits.Kbps;
            rates = new BoundedList<OnuIngressRateLevel>();
        }

        public OnuPortIngressPolicingUtil()
            : this(null)
        {
        }

        #region Properties

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if(value == OnuPort) return;
                // The equality check returns early, before the null check, so assigning the
                // current value raises no event. Null is rejected, so Pack, Equals and Clone can
                // call OnuPort without a check.
                if(value == null) throw new ArgumentNullException();
                onuPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
            }
        }

        public OnuRateUnits RateUnits
        {
            get { return rateUnits; }
            set
            {
                if(value == RateUnits) return;
                rateUnits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RateUnits"));
            }
        }

        public byte RatesCount
        {
            // The count is written as one byte, and this cast keeps only the low eight bits, so 3
            // entries give 3.
            get { return (byte)Rates.Count; }
        }

        public BoundedList<OnuIngressRateLevel> Rates
        {
            get { return rates; }
            set
            {
                if(value == Rates) return;
                if(value == null) throw new ArgumentNullException();
                // Keeps the list bounds fixed. A replacement must carry the same MinimumEntries
                // and MaximumEntries as the list it replaces.
                if(value.MinimumEntries != rates.MinimumEntries
                    || value.MaximumEntries != rates.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                rates = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rates"));
            }
        }
        #endregion

        #region Member Methods

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Get raises the result's error exceptions. TryGet hands back the result for the
            // caller to inspect.
            TryGet().ThrowErrorExceptions();
        }

        public GetOnuPortIngressPolicingRequest.SendResult TryGet()
        {
            GetOnuPortIngressPolicingRequest req = new GetOnuPortIngressPolicingRequest();
            req.OnuPort = OnuPort;

            GetOnuPortIngressPolicingRequest.SendResult result = req.TrySend(olt);

            // Local values change only on success; on failure they are left as they were. Rates
            // then refers to the response's own list instance, not a copy.
            if(result.IsSuccess)
            {
                OnuPort = result.Response.OnuPort;
                RateUnits = result.Response.RateUnits;
                Rates = result.Response.Rates;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetOnuPortIngressPolicingRequest.SendResult TrySet()
        {
            SetOnuPortIngressPolicingRequest req = new SetOnuPortIngressPolicingRequest();
            req.OnuPort = OnuPort;

            req.RateUnits = RateUnits;
            req.Rates = Rates;

            SetOnuPortIngressPolicingRequest.SendResult result = req.TrySend(olt);

            if(result.IsSuccess)
            {
                // Only OnuPort is taken back from a set response. RateUnits and Rates keep the
                // values that were sent.
                OnuPort = result.Response.OnuPort;
            }

            return result;
        }


        public OnuPortIngressPolicingUtil Clone()
        {
            // The clone shares the same OLT connection but gets its own copies of the port and the
            // rate list.
            OnuPortIngressPolicingUtil clone = new OnuPortIngressPolicingUtil(olt);

            clone.OnuPort = OnuPort.Clone();

            clone.RateUnits = RateUnits;
            clone.Rates = Rates.Clone();


            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(OnuPortIngressPolicingUtil other)
        {
            if(other == null) return false;

            // Rates are compared entry by entry, and the connection plays no part in equality.
            return OnuPort.Equals(other.OnuPort)
            && RateUnits.Equals(other.RateUnits)
            && Rates.EntriesEqual(other.Rates);



        }

        /// <summary>
        /// Packs the object into a binary writer
        /// </summary>
        /// <param name="writer">The writer to pack this into</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is port, then one byte of units, one byte of count, then each rate.
            // Unpack reads the fields back in this order.
            OnuPort.Pack(writer);

            writer.Write((byte)RateUnits);
            writer.Write(RatesCount);
            for(int index = 0; index < Rates.Count; index++)
            {
                Rates[index].Pack(writer);
            }
        }


        /// <summary>
        /// Unpacks the object from a binary reader
        /// </summary>
        /// <param name="reader">The reader to unpack this from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Only MessageUnpackException is rewrapped here, with OnuPort prefixed to its failure
            // path. The single-byte reads below wrap any exception.
            try
            {
                OnuPort.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("OnuPort", e.FailurePath);
            }

            try
            {
                RateUnits = (OnuRateUnits)reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("RateUnits");
            }

            byte ratesCnt = 0;
            try
            {
                ratesCnt = reader.ReadByte();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("RatesCount");
            }
            try
            {
                // The list is cleared first so no old entries survive, then exactly ratesCnt
                // entries are read. A count of zero leaves it empty.
                Rates.Clear();
                while(Rates.Count < ratesCnt)
                {
                    OnuIngressRateLevel temp = new OnuIngressRateLevel();
                    temp.Unpack(reader);
                    Rates.Add(temp);
                }
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("Rates", e.FailurePath);
            }

        }
        #endregion

    }
}
