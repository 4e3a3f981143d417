/*
 * Models message 0x0162, which reads the per-level UInt16 rate values for one port, and the
 * descriptor that exposes it to the message framework. The request carries only a PortLabel. Send
 * creates an empty response, hands both to the OltCommunication object, and wraps what comes back
 * in SendResult, which checks that the reply names the same port. The response holds that port
 * plus a BoundedList of UInt16 fixed at 8 entries, and it serializes as the port's bytes followed
 * by each rate in index order. Converters map the request to a Set response and the response to a
 * Set request (ID 0x0163), so a value that was read can be sent back as a write.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDbaPollingIntervalHighResolutionRequest : PackableBase, IMessageRequest, IEquatable<GetDbaPollingIntervalHighResolutionRequest>
    {
        #region Member Variables/Public Properties
        /// <summary>
        /// Holds a PortLabel from construction onward; the property setter refuses null, so Pack,
        /// Equals, Clone and SendResult can dereference it without checks.
        /// </summary>
        PortLabel port;

        public PortLabel Port
        {
            get { return port; }
            set { if (value == null) throw new ArgumentNullException(); port = value; }
        }
        #endregion

        /// <summary>
        /// Starts with a fresh PortLabel so that Unpack has an object to fill in place.
        /// </summary>
        public GetDbaPollingIntervalHighResolutionRequest()
        {
            port = new PortLabel();
        }

        public GetDbaPollingIntervalHighResolutionRequest(PortLabel port)
            : this()
        {
            // Assigns through the property rather than the field, so a null argument throws
            // ArgumentNullException after this() has set the default.
            Port = port;
        }

        // MessagePart
        UInt16 IMessagePart.MessageID { get { return 0x0162; } }

        #region ISendable Members
        /// <summary>
        /// Each overload builds a new, empty response for the communication layer to fill. The
        /// overloads differ only in the timeout they pass: none, a TimeSpan, or milliseconds.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            GetDbaPollingIntervalHighResolutionResponse response = new GetDbaPollingIntervalHighResolutionResponse();
            return new SendResult(olt.Send(this, response));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            GetDbaPollingIntervalHighResolutionResponse response = new GetDbaPollingIntervalHighResolutionResponse();
            return new SendResult(olt.Send(this, response, timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            GetDbaPollingIntervalHighResolutionResponse response = new GetDbaPollingIntervalHighResolutionResponse();
            return new SendResult(olt.Send(this, response, timeoutMs));
        }

        #region Nested type: SendResult
        /// <summary>
        /// Narrows the generic send result to this message pair and validates the reply's ID field
        /// as it is constructed.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // When the exchange failed, the response may not be filled, so the port check is
                // skipped and the caller must test IsSuccess.
                if (!IsSuccess)
                    return;

                // Port is this message's only ID field. A reply for a different port makes the
                // constructor throw IDFieldMismatchException, so Send throws instead of returning
                // a result.
                if (!Request.Port.Equals(Response.Port))
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
            }

            /// <summary>
            /// These casts hold because every Send overload passes this request and a response of
            /// the matching type.
            /// </summary>
            public new GetDbaPollingIntervalHighResolutionRequest Request { get { return (GetDbaPollingIntervalHighResolutionRequest)base.Request; } }
            public new GetDbaPollingIntervalHighResolutionResponse Response { get { return (GetDbaPollingIntervalHighResolutionResponse)base.Response; } }
        }
        #endregion
        #endregion

        #region IEquatable Members
        public bool Equals(GetDbaPollingIntervalHighResolutionRequest other)
        {
            if (other == null)
                return false;

            // Port is the only field, so equality rests on PortLabel.Equals alone.
            return Port.Equals(other.Port);
        }
        #endregion

        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is just the port's own bytes, and GetByteLength must agree with it.
            Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
        }

        public int GetByteLength()
        {
            int length = 0;

            length += Port.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Members
        public GetDbaPollingIntervalHighResolutionRequest Clone()
        {
            // Copies the port instead of sharing it, so a later change to the clone's port leaves
            // this request untouched.
            var clone = new GetDbaPollingIntervalHighResolutionRequest();

            clone.Port = Port.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Builds the Set response that names the same port. The converter registered in the
        /// descriptor calls this method.
        /// </summary>
        public SetDbaPollingIntervalHighResolutionResponse ToSetResponse()
        {
            var converted = new SetDbaPollingIntervalHighResolutionResponse();

            converted.Port = Port.Clone();

            return converted;
        }
    }

    public sealed class GetDbaPollingIntervalHighResolutionResponse : PackableBase, IMessageResponse, IEquatable<GetDbaPollingIntervalHighResolutionResponse>
    {
        #region Member Variables/Public Properties
        PortLabel port;
        /// <summary>
        /// Created with bounds 8..8 in the constructor. The Rates setter keeps those bounds fixed
        /// for the lifetime of the object.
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
                // This reads the current list, so rates must already exist, which the constructor
                // ensures. Any replacement must have the same minimum and maximum; for example, a
                // BoundedList<UInt16>(1, 8) is rejected with ArgumentException.
                if (value.MinimumEntries != rates.MinimumEntries || value.MaximumEntries != rates.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                rates = value;
            }
        }
        #endregion

        public GetDbaPollingIntervalHighResolutionResponse()
        {
            port = new PortLabel();
            // These are the same 8..8 bounds that the descriptor's GetListInfo reports and that
            // the Set request uses, so cloned lists can move between the two through their Rates
            // setters.
            rates = new BoundedList<UInt16>(8, 8);
        }

        // MessagePart
        UInt16 IMessagePart.MessageID { get { return 0x0162; } }

        #region IEquatable Members
        public bool Equals(GetDbaPollingIntervalHighResolutionResponse other)
        {
            if (other == null)
                return false;

            // EntriesEqual compares the rate values; the two lists are separate objects, so
            // reference equality would not work here.
            return Port.Equals(other.Port) &&
                   Rates.EntriesEqual(other.Rates);
        }
        #endregion

        #region IPackable Members
        /// <summary>
        /// Layout: port bytes, then each rate as two little-endian bytes (BinaryWriter's order).
        /// With 8 entries, the rate section is 16 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);

            for (var i = 0; i < Rates.Count; i++)
                writer.Write(Rates[i]);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);

            // The number of values read comes from the list's current Count, not from the stream,
            // and each entry is overwritten in place.
            for (var i = 0; i < Rates.Count; i++)
                Rates[i] = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int length = 0;

            length += Port.GetByteLength();
            // Two bytes per UInt16. For example, 8 entries add 16 bytes to the port's length.
            length += 2 * Rates.Count;

            return length;
        }
        #endregion

        #region ICloneable Members
        public GetDbaPollingIntervalHighResolutionResponse Clone()
        {
            var clone = new GetDbaPollingIntervalHighResolutionResponse();

            clone.Port = Port.Clone();
            // The clone is assigned through the setter, which accepts it only if it has the same
            // 8..8 bounds.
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
        /// Carries the read port and rates into a Set request, so the same values can be written
        /// with message 0x0163.
        /// </summary>
        public SetDbaPollingIntervalHighResolutionRequest ToSetRequest()
        {
            var converted = new SetDbaPollingIntervalHighResolutionRequest();

            converted.Port = Port.Clone();
            converted.Rates = Rates.Clone();

            return converted;
        }
        #endregion
    }

    #region Message Descriptor
    /// <summary>
    /// Supplies the framework with the types, names and category for message 0x0162, plus field
    /// accessors that work on any of the four related message classes.
    /// </summary>
    sealed class GetDbaPollingIntervalHighResolutionDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetDbaPollingIntervalHighResolutionRequest); } }
        public override Type ResponseType { get { return typeof(GetDbaPollingIntervalHighResolutionResponse); } }
        public override UInt16 MessageID { get { return 0x0162; } }

        public override String ShortName { get { return "GetDbaPollingIntervalHighResolution"; } }
        public override String LongName { get { return "Get DBA Polling Interval, High Resolution"; } }
        public override String Description { get { return "Manage DBA polling rate (high-resolution us)"; } }

        public override ICategory Category { get { return Categories.SlaControl; } }

        #region Fields
        /// <summary>
        /// Gets or sets Port on whichever of the four Get/Set request/response classes it is given,
        /// since each of them has a Port.
        /// </summary>
        class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override String ShortName { get { return "Port"; } }
            public override String LongName { get { return "Port"; } }
            public override String Description { get { return "OLT EPON port to control"; } }

            public override PortLabel GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetDbaPollingIntervalHighResolutionRequest) return ((GetDbaPollingIntervalHighResolutionRequest)parent).Port;
                if (parent is GetDbaPollingIntervalHighResolutionResponse) return ((GetDbaPollingIntervalHighResolutionResponse)parent).Port;
                if (parent is SetDbaPollingIntervalHighResolutionRequest) return ((SetDbaPollingIntervalHighResolutionRequest)parent).Port;
                if (parent is SetDbaPollingIntervalHighResolutionResponse) return ((SetDbaPollingIntervalHighResolutionResponse)parent).Port;
                
                // Reached for any object that is not one of the four classes above.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, PortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Assigns through each class's Port setter, so a null value throws
                // ArgumentNullException there.
                if (parent is GetDbaPollingIntervalHighResolutionRequest) ((GetDbaPollingIntervalHighResolutionRequest)parent).Port = value;
                else if (parent is GetDbaPollingIntervalHighResolutionResponse) ((GetDbaPollingIntervalHighResolutionResponse)parent).Port = value;
                else if (parent is SetDbaPollingIntervalHighResolutionRequest) ((SetDbaPollingIntervalHighResolutionRequest)parent).Port = value;
                else if (parent is SetDbaPollingIntervalHighResolutionResponse) ((SetDbaPollingIntervalHighResolutionResponse)parent).Port = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Rates exists only on the Get response and the Set request, so only those two classes are
        /// accepted.
        /// </summary>
        class RatesResponseFieldDescriptor : FieldDescriptor<BoundedList<UInt16>>
        {
            public override String ShortName { get { return "Rates"; } }
            public override String LongName { get { return "Rates"; } }
            public override String Description { get { return "Polling rate for level [N] (one per level, x65.5us)"; } }

            public override IListFieldInfo GetListInfo()
            {
                // Reports the same 8..8 bounds as the lists, matching what the Rates setters
                // require.
                return new ListFieldInfo<UInt16>(8, 8);
            }

            public override BoundedList<UInt16> GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetDbaPollingIntervalHighResolutionResponse) return ((GetDbaPollingIntervalHighResolutionResponse)parent).Rates;
                if (parent is SetDbaPollingIntervalHighResolutionRequest) return ((SetDbaPollingIntervalHighResolutionRequest)parent).Rates;
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, BoundedList<UInt16> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // The Rates setter throws ArgumentException if the value's bounds differ from
                // 8..8.
                if (parent is GetDbaPollingIntervalHighResolutionResponse) ((GetDbaPollingIntervalHighResolutionResponse)parent).Rates = value;
                else if (parent is SetDbaPollingIntervalHighResolutionRequest) ((SetDbaPollingIntervalHighResolutionRequest)parent).Rates = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion

        #region Converters
        /// <summary>
        /// Static adapters in the delegate shape MessageConverter expects; they forward to the
        /// instance conversion methods.
        /// </summary>
        static SetDbaPollingIntervalHighResolutionResponse ToSetResponse(GetDbaPollingIntervalHighResolutionRequest source)
        {
            return source.ToSetResponse();
        }

        static SetDbaPollingIntervalHighResolutionRequest ToSetRequest(GetDbaPollingIntervalHighResolutionResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] {
            new PortIDFieldDescriptor(),
            new RatesResponseFieldDescriptor(),
        }; }

        /// <summary>
        /// Port is the only ID field, and it is the same field that SendResult compares between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] {
            new PortIDFieldDescriptor(),
        }; }

        /// <summary>
        /// The request sends only Port, while the response adds Rates; GetAllFields is the union of
        /// the two.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] {
            new PortIDFieldDescriptor(),
        }; }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] {
            new PortIDFieldDescriptor(),
            new RatesResponseFieldDescriptor(),
        }; }

        /// <summary>
        /// Tagged with 0x0163, the message ID of the Set response this converter produces.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {
            new MessageConverter<GetDbaPollingIntervalHighResolutionRequest, SetDbaPollingIntervalHighResolutionResponse>("To Set DBA Polling Interval, High Resolution Response", 0x0163, ToSetResponse),
        }; } }

        /// <summary>
        /// Tagged with 0x0163, the message ID of the Set request this converter produces.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {
            new MessageConverter<GetDbaPollingIntervalHighResolutionResponse, SetDbaPollingIntervalHighResolutionRequest>("To Set DBA Polling Interval, High Resolution Request", 0x0163, ToSetRequest),
        }; } }
    }
    #endregion
}
