using System;
using System.ComponentModel;
using System.Linq;

using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class for manipulating ONU port ingress policing.
    /// </summary>
    /// <remarks>This utility class was auto-generated and should not be modified directly.</remarks>
    public class OnuPortIngressPolicingUtil : PackableNotifyBase, ICloneable, IEquatable<OnuPortIngressPolicingUtil>
    {
        /// <summary>
        /// May be null when the object is used only as a data container; Get and Set then fail when
        /// sending.
        /// </summary>
        OltCommunication olt;
        PortLabel onuPort;
        OnuRateUnits rateUnits;
        BoundedList<OnuIngressRateLevel> rates;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="olt">The connection to the message host.</param>
        /// <remarks>The Get() and Set() functions will throw an exception if olt is null.</remarks>
        public OnuPortIngressPolicingUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            onuPort = new PortLabel();
            rateUnits = OnuRateUnits.Kbps;
            rates = new BoundedList<OnuIngressRateLevel>();
        }
        /// <summary>
        /// Default constructor with the Olt connection set to null.
        /// </summary>
        /// <remarks>The class may be used as a data storage container without setting a valid connection.</remarks>
        public OnuPortIngressPolicingUtil()
            : this(null) { }

        /// <summary>
        /// ONU port to configure.
        /// </summary>
        /// <remarks>
        ///
        /// ONU port to configure.
        /// </remarks>
        public PortLabel OnuPort
        {
            get { return onuPort; }
            // Null is rejected so Pack, Clone and Equals can call members of OnuPort without
            // checks; equal values return early without raising a change event.
            set { if (value == OnuPort) return; if (value == null) throw new ArgumentNullException(); onuPort = value; OnPropertyChanged(new PropertyChangedEventArgs("OnuPort")); }
        }
        
        /// <summary>
        /// Rate unit to configure.
        /// </summary>
        /// <remarks>
        /// 
        /// Rate unit to configure.
        /// </remarks>
        public OnuRateUnits RateUnits
        {
            get { return rateUnits; }
            set { if (value == RateUnits) return; rateUnits = value; OnPropertyChanged(new PropertyChangedEventArgs("RateUnits")); }
        }

        /// <summary>
        /// Number of elements in Rates
        /// </summary>
        /// <remarks>
        ///
        /// Number of elements in Rates
        /// </remarks>
        public byte RatesCount
        {	get { return (byte)Rates.Count; }}


        /// <summary>
        /// Rate levels
        /// </summary>
        /// <remarks>
        ///
        /// Rate levels
        /// </remarks>
        public BoundedList<OnuIngressRateLevel> Rates
        {
            get { return rates; }
            // The replacement list must keep the same bounds as the current one, so the bounds set
            // at construction hold for the life of the object.
            set { if (value == Rates) return; if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != rates.MinimumEntries || value.MaximumEntries != rates.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); rates = value; OnPropertyChanged(new PropertyChangedEventArgs("Rates")); }
        }

        /// <summary>
        /// Sets the OltCommunication object to use for commands.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use.</param>
        /// <remarks>This could be called after construction of this object if the OLT connection could not be determined in construction.</remarks>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Loads in the data from the device, overwriting current data in this object.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to load in the data from the device, overwriting current data on success.
        /// </summary>
        /// <returns>Whether the device call succeeded.</returns>
        public GetOnuPortIngressPolicingRequest.SendResult TryGet()
        {
            GetOnuPortIngressPolicingRequest req = new GetOnuPortIngressPolicingRequest();
            // OnuPort identifies which port to read and is the only field sent in the request.
            req.OnuPort = this.OnuPort;
            var ret = req.TrySend(olt);
            if (ret.IsSuccess)
            {
                // Fields are overwritten only on success, so a failed call leaves the current
                // values untouched.
                this.OnuPort = ret.Response.OnuPort;
                this.RateUnits = ret.Response.RateUnits;
                // Goes through the Rates setter, so a response list with different bounds throws
                // here after OnuPort and RateUnits have already been replaced.
                this.Rates = ret.Response.Rates;
            }

            return ret;
        }

        /// <summary>
        /// Saves the current object data to the device.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to save the current object values to the device
        /// </summary>
        /// <returns>Whether the device call succeeded.</returns>
        public SetOnuPortIngressPolicingRequest.SendResult TrySet()
        {
            SetOnuPortIngressPolicingRequest req = new SetOnuPortIngressPolicingRequest();
            req.OnuPort = this.OnuPort;
            req.RateUnits = this.RateUnits;
            req.Rates = this.Rates;
            var ret = req.TrySend(olt);
            if (ret.IsSuccess)
            {
                // Only the port identifier is copied back; the rate values sent are kept as they
                // are.
                this.OnuPort = ret.Response.OnuPort;
            }

            return ret;
        }

        /// <summary>
        /// Returns a duplicate instance of this object.
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public OnuPortIngressPolicingUtil Clone()
        {
            // The connection is shared rather than copied, so the clone sends to the same host.
            OnuPortIngressPolicingUtil result = new OnuPortIngressPolicingUtil(olt);
            result.OnuPort = this.OnuPort.Clone();
            result.RateUnits = this.RateUnits;
            result.Rates = this.Rates.Clone();

            return result;
        }

        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Performs a field-by-field comparison using the equality comparer for each field.
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>Whether the two objects have equivelant values and the same type.</returns>
        public bool Equals(OnuPortIngressPolicingUtil other)
        {
            if (other == null) return false;
            // Rates are compared entry by entry, not by reference.
            return OnuPort.Equals(other.OnuPort)
              && RateUnits.Equals(other.RateUnits)
              && Rates.EntriesEqual(other.Rates);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            writer.Write((byte)RateUnits);
            // Wire order is port, one unit byte, one count byte, then each rate level; Unpack must
            // read in exactly this order.
            writer.Write((byte)RatesCount);
            for(int i = 0; i < Rates.Count;i++)
                Rates[i].Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is wrapped so a failure reports which field could not be read.
            try { OnuPort.Unpack(reader); }
            catch (Exception ex) { throw new MessageUnpackException("OnuPort"); }
            try { RateUnits = (OnuRateUnits)reader.ReadByte(); }
            catch (Exception ex) { throw new MessageUnpackException("RateUnits"); }
            byte ratesCount = 0;
            try { ratesCount = reader.ReadByte(); }
            catch (Exception ex) { throw new MessageUnpackException("RatesCount"); }
            try
            {
                // The list is cleared first so unpacking replaces the contents; entries are read
                // until the count byte is reached, so a count of zero leaves Rates empty.
                Rates.Clear(); while (Rates.Count < ratesCount) { var o = new OnuIngressRateLevel(); o.Unpack(reader); Rates.Add(o); }
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Rates", ex.FailurePath); }
        }
    }
}
