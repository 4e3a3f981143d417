/*
 * Defines the reply to the low-resolution DBA polling-rate query, whose payload is a list of eight
 * unsigned 16-bit rates. The base class owns the list, guards its bounds through the Rates setter,
 * compares by entries, and reads or writes the values back to back. The derived class adds the
 * message ID, cloning and conversion into a Set request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetDbaPollingRatesLowResolutionResponseBase : PackableNotifyBase,
        IEquatable<GetDbaPollingRatesLowResolutionResponseBase>
    {
        #region Members
        private BoundedList<UInt16> rates;
        #endregion Members

        #region Constructors
        public GetDbaPollingRatesLowResolutionResponseBase()
        {
            // Both bounds are 8, matching the field descriptor's list info and the 16 bytes that
            // GetByteLength reports.
            this.rates = new BoundedList<UInt16>(8, 8);
        }

        public GetDbaPollingRatesLowResolutionResponseBase(IList<UInt16> rates)
            :this()
        {
            // Fills the list created by this() instead of replacing it, so the list keeps its 8/8
            // bounds.
            this.Rates.SetEntries(rates);
        }
        #endregion Constructors

        #region Properties
        public BoundedList<UInt16> Rates
        {
            get { return this.rates; }
            set
            {
                // Assigning the current list again returns early, so no change notification fires.
                // A replacement must be non-null and have the same MinimumEntries and
                // MaximumEntries (8 and 8); otherwise ArgumentNullException or ArgumentException
                // is thrown.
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

        #region Object Equality
        public bool Equals(GetDbaPollingRatesLowResolutionResponseBase other)
        {
            // If parameter is null, return false. 
            if (Object.ReferenceEquals(other, null))
                return false;

            // Compares list contents, not list identity.
            return
                this.Rates.EntriesEqual(other.Rates);
        }
        #endregion Object Equality

        #region IBinaryPackable Members

        public override void Pack(BinaryWriter writer)
        {
            // Values are written in list order with BinaryWriter, two little-endian bytes each, so
            // eight entries give 16 bytes.
            for (int i = 0; i < this.Rates.Count; ++i)
                writer.Write(this.Rates[i]);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads as many values as the list currently holds, so the list length, not the
                // stream length, decides how much is consumed. Any failure, such as running out of
                // data, is reported as a MessageUnpackException for the Rates field.
                for (int i = 0; i < this.Rates.Count; ++i)
                    this.Rates[i] = reader.ReadUInt16();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Rates");
            }
        }
        #endregion IBinaryPackable Members

        public virtual int GetByteLength()
        {
            int length = 0;
			// A fixed 16 bytes: 8 rates times 2 bytes per UInt16, regardless of the list's current
			// Count.
			length += 16;
            return length;
        }
    }

    public class GetDbaPollingRatesLowResolutionResponse : GetDbaPollingRatesLowResolutionResponseBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetDbaPollingRatesLowResolutionResponse>
    {
        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            get { return 0x006f; }
        }

        #endregion IMessagePart Members

        #region Object Equality
        public bool Equals(GetDbaPollingRatesLowResolutionResponse other)
        {
            // If parameter is null, return false. 
            if (Object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }
        #endregion Object Equality

        #region IBinaryPackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion IBinaryPackable Members

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #region ICloneable Members
        public GetDbaPollingRatesLowResolutionResponse Clone()
        {
            GetDbaPollingRatesLowResolutionResponse clone = new GetDbaPollingRatesLowResolutionResponse();
            // Goes through the Rates setter, so the cloned list must keep the 8/8 bounds.
            clone.Rates = this.Rates.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion ICloneable Members

        #region Message Conversion
        public SetDbaPollingRatesLowResolutionRequest ToSetRequest()
        {
            SetDbaPollingRatesLowResolutionRequest res = new SetDbaPollingRatesLowResolutionRequest();
            // Carries the rates into a new Set request; the descriptor's response converter relies
            // on this.
            res.Rates = this.Rates.Clone();
            return res;
        }
        #endregion Message Conversion
    }
}
