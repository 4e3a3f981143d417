/*
 * Keeps a local copy of the eight low-resolution DBA polling rates and keeps it in step with an
 * OLT connection. TryGet fetches the rates with a Get request and stores them; TrySet sends the
 * held list back with a Set request. The connection is set at construction or later through
 * ReInitializeOltConnection. The parameterless constructor leaves it null, so it must be set
 * before Get or Set is called. The same list can also be packed or unpacked directly in the
 * response's wire layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class DbaPollingRatesLowResolutionUtil : PackableNotifyBase, ICloneable, IEquatable<DbaPollingRatesLowResolutionUtil>
    {
        #region Members
        private OltCommunicationLib.OltCommunication olt;
        private BoundedList<UInt16> rates;
        #endregion Members

        #region Constructors
        public DbaPollingRatesLowResolutionUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            // Uses the same 8/8 bounds as the response's list, which the Rates setter in TryGet
            // requires.
            this.rates = new BoundedList<UInt16>(8, 8);
        }

        public DbaPollingRatesLowResolutionUtil()
            : this(null)
        {
        }
        #endregion Constructors

        #region Properties
        public BoundedList<UInt16> Rates
        {
            get { return this.rates; }
            set
            {
                if (value == Rates)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.rates.MinimumEntries || value.MaximumEntries != this.rates.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.rates = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rates"));
            }
        }
        #endregion Properties

        #region Call OltCommunication Extensions
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Get and Set wrap TryGet and TrySet with ThrowErrorExceptions, so callers can choose
            // between inspecting the result and getting an exception.
            TryGet().ThrowErrorExceptions();
        }

        public GetDbaPollingRatesLowResolutionRequest.SendResult TryGet()
        {
            GetDbaPollingRatesLowResolutionRequest req = new GetDbaPollingRatesLowResolutionRequest();
            GetDbaPollingRatesLowResolutionRequest.SendResult res = req.TrySend(this.olt);
            // Rates change only on success; on failure the previous values stay. The response's
            // list object itself is stored, not a clone.
            if (res.IsSuccess)
            {
                this.Rates = res.Response.Rates;
            }
            return res;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetDbaPollingRatesLowResolutionRequest.SendResult TrySet()
        {
            SetDbaPollingRatesLowResolutionRequest req = new SetDbaPollingRatesLowResolutionRequest();
            // The held list is handed to the request as it is, and TrySet does not update Rates
            // from the reply.
            req.Rates = this.Rates;
            SetDbaPollingRatesLowResolutionRequest.SendResult res = req.TrySend(this.olt);
            return res;
        }
        #endregion Call OltCommunication Extensions

        #region Specific ICloneable Members
        public DbaPollingRatesLowResolutionUtil Clone()
        {
            // The clone shares the same connection but gets the Clone of the rates list.
            DbaPollingRatesLowResolutionUtil clone = new DbaPollingRatesLowResolutionUtil(this.olt);
            clone.Rates = this.Rates.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion Specific ICloneable Members

        #region Object Equality
        public bool Equals(DbaPollingRatesLowResolutionUtil other)
        {
            // If parameter is null, return false. 
            if (Object.ReferenceEquals(other, null))
                return false;

            // Only the rates take part in equality; the connection is ignored.
            return
                this.Rates.EntriesEqual(other.Rates);
        }
        #endregion Object Equality

        #region IBinaryPackable Members
        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < this.Rates.Count; ++i)
                writer.Write(this.Rates[i]);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Uses the same layout as the response: one UInt16 per current entry, with any
                // read error reported as a MessageUnpackException for Rates.
                for (int i = 0; i < this.Rates.Count; ++i)
                    this.Rates[i] = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Rates");
            }
        }
        #endregion IBinaryPackable Members
    }
}
