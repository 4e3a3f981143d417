/*
 * Models message 0x0163, which writes eight UInt16 rate values for one port. Send pairs the
 * request with an empty SetDbaPollingIntervalHighResolutionResponse, and SendResult checks that
 * the reply names the same port. The fields and wire layout match the Get response of 0x0162, so
 * ToGetResponse and that class's ToSetRequest convert between the two.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetDbaPollingIntervalHighResolutionRequest : PackableBase, IMessageRequest, IEquatable<SetDbaPollingIntervalHighResolutionRequest>
    {
        #region Member Variables/Public Properties
        PortLabel port;
        /// <summary>
        /// Bounded to 8..8 by the constructor. The Rates setter rejects any list with other bounds,
        /// so the size limits cannot change.
        /// </summary>
        BoundedList<UInt16> rates;

        public PortLabel Port
        {
            get { return port; }
            set { if (value == null) throw new ArgumentNullException(); port = value; }
        }

        public BoundedList<UInt16> Rates
        {
            get { return rates; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != rates.MinimumEntries || value.MaximumEntries != rates.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                rates = value;
            }
        }
        #endregion

        public SetDbaPollingIntervalHighResolutionRequest()
        {
            port = new PortLabel();
            // These bounds match GetDbaPollingIntervalHighResolutionResponse, which lets
            // ToGetResponse and the Get response's ToSetRequest assign cloned lists through each
            // other's setters.
            rates = new BoundedList<UInt16>(8, 8);
        }

        public SetDbaPollingIntervalHighResolutionRequest(PortLabel port, IEnumerable<UInt16> rates)
            : this()
        {
            Port = port;
            // Values go into the list created by this() through AddRange, not through the setter.
            // The 8..8 bounds therefore stay as the constructor set them, and BoundedList decides
            // what happens when the input has a different count.
            Rates.AddRange(rates);
        }

        // MessagePart
        UInt16 IMessagePart.MessageID { get { return 0x0163; } }

        #region ISendable Members
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SetDbaPollingIntervalHighResolutionResponse response = new SetDbaPollingIntervalHighResolutionResponse();
            return new SendResult(olt.Send(this, response));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SetDbaPollingIntervalHighResolutionResponse response = new SetDbaPollingIntervalHighResolutionResponse();
            return new SendResult(olt.Send(this, response, timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SetDbaPollingIntervalHighResolutionResponse response = new SetDbaPollingIntervalHighResolutionResponse();
            return new SendResult(olt.Send(this, response, timeoutMs));
        }

        #region Nested type: SendResult
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (!IsSuccess)
                    return;

                // A reply naming another port throws IDFieldMismatchException here, so Send throws
                // rather than returning a result.
                if (!Request.Port.Equals(Response.Port))
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
            }

            public new SetDbaPollingIntervalHighResolutionRequest Request { get { return (SetDbaPollingIntervalHighResolutionRequest)base.Request; } }
            public new SetDbaPollingIntervalHighResolutionResponse Response { get { return (SetDbaPollingIntervalHighResolutionResponse)base.Response; } }
        }
        #endregion
        #endregion

        #region IEquatable Members
        public bool Equals(SetDbaPollingIntervalHighResolutionRequest other)
        {
            if (other == null)
                return false;

            // Equal only when the ports match and the rate lists hold equal entries.
            return Port.Equals(other.Port) &&
                   Rates.EntriesEqual(other.Rates);
        }
        #endregion

        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // Layout: port bytes, then each rate as two bytes in index order, the same as the Get
            // response.
            Port.Pack(writer);

            for (var i = 0; i < Rates.Count; i++)
                writer.Write(Rates[i]);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);

            // Reads as many UInt16 values as the list currently holds, overwriting each entry in
            // place.
            for (var i = 0; i < Rates.Count; i++)
                Rates[i] = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int length = 0;

            length += Port.GetByteLength();
            // With 8 entries, this adds 16 bytes to the port's length.
            length += 2 * Rates.Count;

            return length;
        }
        #endregion

        #region ICloneable Members
        public SetDbaPollingIntervalHighResolutionRequest Clone()
        {
            var clone = new SetDbaPollingIntervalHighResolutionRequest();

            clone.Port = Port.Clone();
            clone.Rates = Rates.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Message Converter
        /// <summary>
        /// Builds the Get response that holds these values. Its Rates setter accepts the clone
        /// because both classes use 8..8 bounds.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionResponse ToGetResponse()
        {
            var converted = new GetDbaPollingIntervalHighResolutionResponse();

            converted.Port = Port.Clone();
            converted.Rates = Rates.Clone();

            return converted;
        }
        #endregion
    }
}
