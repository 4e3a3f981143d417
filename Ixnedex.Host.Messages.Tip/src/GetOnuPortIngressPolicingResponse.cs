using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message class for Tip Get ONU port ingress policing response messages
    /// </summary>
    public sealed class GetOnuPortIngressPolicingResponse : PackableBase, IMessageResponse, IEquatable<GetOnuPortIngressPolicingResponse>
    {
        #region Fields
        private PortLabel onuPort;
        private OnuRateUnits rateUnits;
        private BoundedList<OnuIngressRateLevel> rates;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new instance of the GetOnuPortIngressPolicingResponse class
        /// </summary>
        public GetOnuPortIngressPolicingResponse()
        {
            // All reference fields start non-null so Pack and GetByteLength work on a freshly
            // built message.
            onuPort = new PortLabel();
            // Kbps is the default unit until Unpack or the setter replaces it.
            rateUnits = OnuRateUnits.Kbps;
            // The bounds this list is created with are the ones the Rates setter later demands
            // from any replacement list.
            rates = new BoundedList<OnuIngressRateLevel>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Accesses the underlying onuPort field
        /// </summary>
        /// <value>The value of the onuPort field</value>
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                onuPort = value;
            }
        }
        /// <summary>
        /// Accesses the underlying rateUnits field
        /// </summary>
        /// <value>The value of the rateUnits field</value>
        public OnuRateUnits RateUnits
        {
            get { return rateUnits; }
            set { rateUnits = value; }
        }
        /// <summary>
        /// Accesses the underlying ratesCount field
        /// </summary>
        /// <value>The value of the ratesCount field</value>
        public byte RatesCount
        {
            // Cast to byte because the count is packed as one byte; more than 255 entries would
            // wrap, e.g. 256 becomes 0.
            get { return (byte)Rates.Count; }
        }
        /// <summary>
        /// Accesses the underlying rates field
        /// </summary>
        /// <value>The value of the rates field</value>
        public BoundedList<OnuIngressRateLevel> Rates
        {
            get { return rates; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must keep the same entry bounds, so the limits set at
                // construction cannot be swapped out.
                if (value.MinimumEntries != this.rates.MinimumEntries || 
                    value.MaximumEntries != this.rates.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                rates = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the message ID of this message part
        /// </summary>
        ushort IMessagePart.MessageID
        { get { return 203; } }

        /// <summary>
        /// Determines if this message is identical to another message
        /// </summary>
        /// <param name="other">The message to compare to this instance</param>
        /// <returns>True if the value of the supplied message is equal to this message, otherwise false</returns>
        /// <remarks>A null reference is never equal to an instance</remarks>
        public bool Equals(GetOnuPortIngressPolicingResponse other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                // Rates are compared entry by entry with EntriesEqual instead of by list
                // reference.
                return
                    this.OnuPort.Equals(other.OnuPort) && 
                    this.RateUnits.Equals(other.RateUnits) && 
                    this.Rates.EntriesEqual(other.Rates);
            }
        }

        /// <summary>
        /// Packs this response into binary
        /// </summary>
        /// <param name="writer">The writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
            // The unit is packed as a single byte, so its enum values must fit in 0..255.
            writer.Write((byte)this.RateUnits);
            // The count goes before the entries so Unpack knows how many to read.
            writer.Write(this.RatesCount);
            for (int i = 0; i < this.Rates.Count; i++)
            {
                this.Rates[i].Pack(writer);
            }
        }

        /// <summary>
        /// Unpacks this response from binary
        /// </summary>
        /// <param name="reader">The reader to read the bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.OnuPort.Unpack(reader);
            // The byte is cast without validation, so an unknown unit code becomes an unnamed enum
            // value instead of throwing.
            this.RateUnits = (OnuRateUnits)reader.ReadByte();
            var ratesCount = reader.ReadByte();
            // Cleared first so a reused instance does not append to the entries of an earlier
            // unpack.
            this.Rates.Clear();
            // A count of 0 leaves the list empty; entries are added one by one, so the list's own
            // bounds apply to each Add.
            while (this.Rates.Count < ratesCount)
            {
                var dummy = new OnuIngressRateLevel();
                dummy.Unpack(reader);
                this.Rates.Add(dummy);
            }
        }

        /// <summary>
        /// Determines the byte length of an unpacked response
        /// </summary>
        /// <returns>The number of bytes in this response</returns>
        public int GetByteLength()
        {
            int length = 0;
            length += this.OnuPort.GetByteLength();
            // One byte for the rate unit and one for the entry count, matching Pack; e.g. a 4-byte
            // label with no entries gives 6.
            length += 1;
            length += 1;
            for (int i = 0; i < this.Rates.Count; i++)
            {
                length += this.Rates[i].GetByteLength();
            }
            return length;
        }

        /// <summary>
        /// Creates a deep copy of this response
        /// </summary>
        /// <returns>A new GetOnuPortIngressPolicingResponse instance that contains the same values as this instance</returns>
        public GetOnuPortIngressPolicingResponse Clone()
        {
            var copy = new GetOnuPortIngressPolicingResponse();
            
            copy.OnuPort = this.OnuPort.Clone();
            copy.RateUnits = this.RateUnits;
            // The cloned list keeps the same bounds, so the Rates setter accepts it.
            copy.Rates = this.Rates.Clone();
            
            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Constructs a request for the corresponding set message with the same top level fields
        /// </summary>
        /// <returns>SetOnuPortIngressPolicingRequest</returns>
        public SetOnuPortIngressPolicingRequest ToSetRequest()
        {
            var request = new SetOnuPortIngressPolicingRequest();

            // Every field is copied because the set request carries the same port, unit and rate
            // list as this get response.
            request.OnuPort = this.OnuPort.Clone();
            request.RateUnits = this.RateUnits;
            request.Rates = this.Rates.Clone();

            return request;
        }
    }
}
