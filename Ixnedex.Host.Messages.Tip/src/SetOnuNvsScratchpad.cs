/*
 * Defines message 304, which writes a block of bytes to an ONU's NVS scratchpad: the request
 * carries the ONU address and the bytes, and the response echoes only the address. Both types
 * serialize the address first. The request's bytes follow with no length prefix, so when reading
 * they run to the end of the stream. SendResult checks that a successful reply names the same ONU
 * as the request. The descriptor registers both types with the framework, and its converters to
 * message 303 let a write request be shown as a read response and a write response as a read
 * request.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The bounds of Data are set by the BoundedList that the parameterless constructor creates,
    /// because the Data setter accepts only lists with those same bounds.
    /// </summary>
    public sealed class SetOnuNvsScratchpadRequest : PackableBase, IMessageRequest, IEquatable<SetOnuNvsScratchpadRequest>
    {
        private MacAddress onu;
        private BoundedList<Byte> data;

        public SetOnuNvsScratchpadRequest()
        {
            this.onu = new MacAddress();
            this.data = new BoundedList<Byte>();
        }
        /// <summary>
        /// Stores onu as given, without copying, and appends data to the list created by the
        /// parameterless constructor rather than replacing that list.
        /// </summary>
        public SetOnuNvsScratchpadRequest(MacAddress onu, IEnumerable<Byte> data) : this()
        {
            this.Onu = onu;
            this.Data.AddRange(data);
        }

        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.onu = value;
            }
        }
        public BoundedList<Byte> Data
        {
            get { return this.data; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }

                // A replacement list must keep the entry limits the message already has. A list
                // with any other MinimumEntries or MaximumEntries throws ArgumentException, and
                // the old list stays in place.
                if ((value.MinimumEntries != this.data.MinimumEntries) ||
                    (value.MaximumEntries != this.data.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.data = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16) 304; }
        }

        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuNvsScratchpadResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuNvsScratchpadResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuNvsScratchpadResponse(), timeoutMs));
        }

        public bool Equals(SetOnuNvsScratchpadRequest other)
        {
            if (other == null) { return false; }

            // Onu and Data must both match; Data is compared entry by entry with EntriesEqual, and
            // a null other gives false.
            return this.Onu.Equals(other.Onu) &&
                this.Data.EntriesEqual(other.Data);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);

            // Bytes are written raw, one per entry, with no count before them; the reader finds
            // where they end from the stream length instead.
            for (int i = 0; i < this.Data.Count; ++i) { writer.Write(this.Data[i]); }
        }
        /// <summary>
        /// Fills the existing Onu and Data objects in place. Everything after the address up to the
        /// end of the stream becomes Data, so the stream must hold this message alone. If the
        /// address takes the 6 bytes that GetByteLength counts, a 10-byte stream yields 4 data
        /// bytes.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);

            // Clearing first drops entries left from construction or an earlier Unpack, so the
            // bytes read are not appended to them.
            this.Data.Clear();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                var item = reader.ReadByte();
                this.Data.Add(item);
            }
        }

        /// <summary>
        /// Counts 6 bytes for Onu plus one byte per data entry; for example, 4 data bytes give a
        /// length of 10.
        /// </summary>
        public int GetByteLength()
        {
            var length = 0;

            length += 6;
            length += this.Data.Count;

            return length;
        }

        public SetOnuNvsScratchpadRequest Clone()
        {
            var result = new SetOnuNvsScratchpadRequest();

            result.Onu = this.Onu.Clone();
            // Assigns through the Data setter, so the cloned list must report the same
            // MinimumEntries and MaximumEntries as the new object's default list, or the setter
            // throws ArgumentException.
            result.Data = this.Data.Clone();

            return result;
        }
        Object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// The request already holds both fields a read response carries, so this copies them into
        /// a 303 response. Onu and Data are cloned so the two messages share no objects.
        /// </summary>
        public GetOnuNvsScratchpadResponse ToGetResponse()
        {
            var result = new GetOnuNvsScratchpadResponse();

            result.Onu = this.Onu.Clone();
            result.Data = this.Data.Clone();

            return result;
        }

        /// <summary>
        /// Checks only Onu, the ID field; the response carries no Data, so the bytes cannot be
        /// compared.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (base.IsSuccess && (!this.Request.Onu.Equals(this.Response.Onu)))
                {
                    throw new IDFieldMismatchException(String.Format(
                      "ID field mismatch! Onu value was {0}, is now {1}",
                      this.Request.Onu, this.Response.Onu));
                }
            }

            public new SetOnuNvsScratchpadRequest Request
            {
                get { return (SetOnuNvsScratchpadRequest) base.Request; }
            }
            public new SetOnuNvsScratchpadResponse Response
            {
                get { return (SetOnuNvsScratchpadResponse) base.Response; }
            }
        }
    }
    /// <summary>
    /// Response to 304: it holds only the ONU address, with no data or status field.
    /// </summary>
    public sealed class SetOnuNvsScratchpadResponse : PackableBase, IMessageResponse, IEquatable<SetOnuNvsScratchpadResponse>
    {
        private MacAddress onu;

        public SetOnuNvsScratchpadResponse() { this.onu = new MacAddress(); }

        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                this.onu = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16) 304; }
        }

        public bool Equals(SetOnuNvsScratchpadResponse other)
        {
            if (other == null) { return false; }

            return this.Onu.Equals(other.Onu);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
        }

        /// <summary>
        /// Always 6, the byte count given for the address.
        /// </summary>
        public int GetByteLength()
        {
            var length = 0;

            length += 6;

            return length;
        }

        public SetOnuNvsScratchpadResponse Clone()
        {
            var result = new SetOnuNvsScratchpadResponse();

            result.Onu = this.Onu.Clone();

            return result;
        }
        Object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// The address is all a 303 request needs, so a write response converts directly into the
        /// matching read request.
        /// </summary>
        public GetOnuNvsScratchpadRequest ToGetRequest()
        {
            var result = new GetOnuNvsScratchpadRequest();

            result.Onu = this.Onu.Clone();

            return result;
        }
    }
    /// <summary>
    /// Registers message 304 and mirrors the 303 descriptor: Data is a request field here but a
    /// response field there.
    /// </summary>
    sealed class SetOnuNvsScratchpadDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof (SetOnuNvsScratchpadRequest); }
        }
        public override Type ResponseType
        {
            get { return typeof (SetOnuNvsScratchpadResponse); }
        }

        public override UInt16 MessageID
        {
            get { return (UInt16) 304; }
        }
        public override string ShortName
        {
            get { return "SetOnuNvsScratchpad"; }
        }
        public override string LongName
        {
            get { return "Set ONU NVS Scratchpad"; }
        }
        public override string Description
        {
            get { return "ONU NVS scratchpad"; }
        }
        public override ICategory Category
        {
            get { return Categories.OnuLowLevel; }
        }

        /// <summary>
        /// A write request holds the ONU and the bytes, which is what a read response reports, so
        /// it converts to a 303 response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetOnuNvsScratchpadRequest, GetOnuNvsScratchpadResponse>("To Get ONU NVS Scratchpad Response",
                            (UInt16) 303,
                            ToGetResponse)
                    };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetOnuNvsScratchpadResponse, GetOnuNvsScratchpadRequest>("To Get ONU NVS Scratchpad Request",
                            (UInt16) 303,
                            ToGetRequest)
                    };
            }
        }

        private static GetOnuNvsScratchpadResponse ToGetResponse(SetOnuNvsScratchpadRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetOnuNvsScratchpadRequest ToGetRequest(SetOnuNvsScratchpadResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor(),
                    new DataResponseFieldDescriptor()
                };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor()
                };
        }
        /// <summary>
        /// Unlike message 303, the request side here carries Data and the response side carries
        /// only Onu.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor(),
                    new DataResponseFieldDescriptor()
                };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor()
                };
        }

        /// <summary>
        /// Same type checks as the nested Onu descriptor in GetOnuNvsScratchpadDescriptor; both
        /// copies handle the same four scratchpad types.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "Onu"; }
            }
            public override string LongName
            {
                get { return "ONU"; }
            }
            public override string Description
            {
                get { return "ONU that has the I2c device"; }
            }

            /// <summary>
            /// Returns the message's own MacAddress object. A null parent throws
            /// ArgumentNullException, and any other type throws ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetOnuNvsScratchpadRequest) { return ((GetOnuNvsScratchpadRequest) parent).Onu; }
                if (parent is GetOnuNvsScratchpadResponse) { return ((GetOnuNvsScratchpadResponse) parent).Onu; }
                if (parent is SetOnuNvsScratchpadRequest) { return ((SetOnuNvsScratchpadRequest) parent).Onu; }
                if (parent is SetOnuNvsScratchpadResponse) { return ((SetOnuNvsScratchpadResponse) parent).Onu; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns through the Onu property, whose setter on the two set types rejects null.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetOnuNvsScratchpadRequest) { ((GetOnuNvsScratchpadRequest) parent).Onu = value; return; }
                if (parent is GetOnuNvsScratchpadResponse) { ((GetOnuNvsScratchpadResponse) parent).Onu = value; return; }
                if (parent is SetOnuNvsScratchpadRequest) { ((SetOnuNvsScratchpadRequest) parent).Onu = value; return; }
                if (parent is SetOnuNvsScratchpadResponse) { ((SetOnuNvsScratchpadResponse) parent).Onu = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Handles only the two types that hold Data, GetOnuNvsScratchpadResponse and
        /// SetOnuNvsScratchpadRequest; any other parent throws ArgumentException.
        /// </summary>
        private class DataResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            public override string ShortName
            {
                get { return "Data"; }
            }
            public override string LongName
            {
                get { return "Data"; }
            }
            public override string Description
            {
                get { return "Scratchpad data blob"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.List; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Byte>();
            }

            public override BoundedList<Byte> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetOnuNvsScratchpadResponse) { return ((GetOnuNvsScratchpadResponse) parent).Data; }
                if (parent is SetOnuNvsScratchpadRequest) { return ((SetOnuNvsScratchpadRequest) parent).Data; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// On a SetOnuNvsScratchpadRequest the new list must have the same entry bounds as the
            /// current one, or the Data setter throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Byte> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetOnuNvsScratchpadResponse) { ((GetOnuNvsScratchpadResponse) parent).Data = value; return; }
                if (parent is SetOnuNvsScratchpadRequest) { ((SetOnuNvsScratchpadRequest) parent).Data = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
