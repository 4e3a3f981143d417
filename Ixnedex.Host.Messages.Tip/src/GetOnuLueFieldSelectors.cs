using System;
using System.Linq;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get OLT's ONU LUE field selectors.
    /// </summary>
    public sealed class GetOnuLueFieldSelectorsRequest : PackableBase, IMessageRequest, IEquatable<GetOnuLueFieldSelectorsRequest>
    {
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;

        /// <summary>
        /// Instantiates a new GetOnuLueFieldSelectorsRequest
        /// </summary>
        public GetOnuLueFieldSelectorsRequest()
        { 
            port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
        }

        /// <summary>
        /// Constructor for GetOnuLueFieldSelectorsRequest
        /// </summary>
        public GetOnuLueFieldSelectorsRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port)
            : this()
        {
            Port = port;
        }

        /// <summary>
        /// OLT Port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
        { 
            get { return port; }
            set 
            {
                if (value == null) throw new ArgumentNullException();
                port = value; 
            }
        }

        
		/// <summary>
		/// Both classes in this file use ID 155, so the request and its response must keep the same
		/// number.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 155; } }

		/// <summary>
        /// Sends the message over the supplied OltCommunication object and
        /// blocks until a response is received or the communication timeout
        /// is reached.
        /// </summary>
        /// <param name="olt">The OLT to send the message over</param>
        /// <returns>The result of the send operation</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.GetOnuLueFieldSelectorsResponse()));
        }

        /// <summary>
        /// Sends the message over the supplied OltCommunication object and
        /// blocks until a response is received or the timeout is reached.
        /// </summary>
        /// <param name="olt">The OLT to send the message over</param>
        /// <param name="timeout">Time to wait for a response.</param>
        /// <returns>The result of the send operation</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.GetOnuLueFieldSelectorsResponse(), timeout));
        }

        /// <summary>
        /// Sends the message over the supplied OltCommunication object and
        /// blocks until a response is received or the timeout is reached.
        /// </summary>
        /// <param name="olt">The OLT to send the message over</param>
        /// <param name="timeoutMs">Time, in milliseconds, to wait for a response.</param>
        /// <returns>The result of the send operation</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Tip.GetOnuLueFieldSelectorsResponse(), timeoutMs));
        }

        /// <summary>
        /// See if the specified object is equal to this one.
        /// </summary>
        /// <param name="other">The object to check equality with.</param>
        /// <returns><value>true</value> if the objects are equal; <value>false</value> otherwise.</returns>
        public bool Equals(GetOnuLueFieldSelectorsRequest other)
        {
            if (other == null)
                return false;

            bool result = true;

         result &= this.Port.Equals(other.Port);

            return result;
        }

        /// <summary>
        /// Packs the data for this message into the given BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write data to the buffer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request body is only the port label. Its size comes from PortLabel itself rather
            // than from a fixed constant.
            this.Port.Pack(writer);
        }

        /// <summary>
        /// Unpacks the data from the given BinaryReader into this message.
        /// </summary>
        /// <param name="reader">The BinaryReader used to read data from the buffer.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Port.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of this message, in bytes.
        /// </summary>
        /// <returns>The length of this message, in bytes.</returns>
        public int GetByteLength()
        {
            int result = 0;

        result += this.Port.GetByteLength(); // Port

            return result;
        }

        /// <summary>
        /// Creates a deep copy of this message.
        /// </summary>
        /// <returns>A deep copy of this message.</returns>
        public GetOnuLueFieldSelectorsRequest Clone()
        {
            GetOnuLueFieldSelectorsRequest result = new GetOnuLueFieldSelectorsRequest();

            result.Port = this.Port.Clone();

            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }        

		/// <summary>
        /// Creates a <see cref="Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsResponse"/> from this GetOnuLueFieldSelectorsRequest.
        /// </summary>
        /// <returns><see cref="Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsResponse"/></returns>
        public Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsResponse ToSetResponse()
        {
            // Only the port is copied, because the Set response of the counterpart message echoes
            // just the ID.
            Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsResponse result = new Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsResponse();

            result.Port = this.Port.Clone();

            return result;
        }


        /// <summary>
        /// Attempting to send a GetOnuLueFieldSelectorsRequest leads to a
        /// GetOnuLueFieldSelectorsResponse being transmitted.  This is the
        /// result of that operation.
        /// </summary>
        public sealed class SendResult :
            SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                    // Port is the ID field. A successful reply for a different port is rejected
                    // with an exception instead of being handed back.
                    if (!this.Request.Port.Equals(Response.Port))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Port value was {0}, is now {1}"
                            , Request.Port, this.Response.Port));
                    }
                }
            }
            
            /// <summary>
            /// The GetOnuLueFieldSelectorsRequest that was sent.
            /// </summary>
            public new GetOnuLueFieldSelectorsRequest Request
            {
                get { return (GetOnuLueFieldSelectorsRequest)base.Request; }
            }

            /// <summary>
            /// The GetOnuLueFieldSelectorsResponse that was received in response to
            /// a GetOnuLueFieldSelectorsRequest being sent.
            /// </summary>
            public new GetOnuLueFieldSelectorsResponse Response
            {
                get { return (GetOnuLueFieldSelectorsResponse)base.Response; }
            }
        }
    }


    /// <summary>
    /// Get OLT's ONU LUE field selectors.
    /// </summary>
    public sealed class GetOnuLueFieldSelectorsResponse : PackableBase, IMessageResponse, IEquatable<GetOnuLueFieldSelectorsResponse>
    {
        private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
        private BoundedList<OnuFieldSelector> fields;
        /// <summary>
        /// Instantiates a new GetOnuLueFieldSelectorsResponse
        /// </summary>
        public GetOnuLueFieldSelectorsResponse()
        { 
            port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            fields = new BoundedList<OnuFieldSelector>();
        }

        /// <summary>
        /// OLT Port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
        { 
            get { return port; }
            set 
            {
                if (value == null) throw new ArgumentNullException();
                port = value; 
            }
        }

        /// <summary>
        /// Gets the number of items in this
        /// <see cref="Ixnedex.Host.MessageFramework.BoundedList`1"/>.
        /// </summary>
        public byte FieldsCount { get { return (byte)Fields.Count; } }

        /// <summary>
        /// Per-port mapping of the LUE fields to the configured ONU
        /// LUE fields. OLT uses these field selectors upon ONU
        /// attach to configure the ONU LUE table.
        /// </summary>
        public BoundedList<OnuFieldSelector> Fields
        { 
            get { return fields; }
            set 
            {
                if (value == null) throw new ArgumentNullException();
                // The replacement list must have the same minimum and maximum bounds as the
                // current one. This keeps the limits fixed by the constructor, even when a list is
                // assigned from outside.
                if (value.MinimumEntries != fields.MinimumEntries || value.MaximumEntries != fields.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                fields = value; 
            }
        }

        
		ushort IMessagePart.MessageID { get { return 155; } }



        /// <summary>
        /// See if the specified object is equal to this one.
        /// </summary>
        /// <param name="other">The object to check equality with.</param>
        /// <returns><value>true</value> if the objects are equal; <value>false</value> otherwise.</returns>
        public bool Equals(GetOnuLueFieldSelectorsResponse other)
        {
            if (other == null)
                return false;

            bool result = true;

         result &= this.Port.Equals(other.Port);
         // The selectors are compared entry by entry with EntriesEqual, so both the order and the
         // contents of the list matter.
         result &= this.Fields.EntriesEqual(other.Fields);

            return result;
        }

        /// <summary>
        /// Packs the data for this message into the given BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter used to write data to the buffer.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            // The wire layout is the port, then a one-byte count, then each selector in list
            // order. Unpack reads back the count first to know how many selectors follow.
            writer.Write(FieldsCount);
            for (int i = 0; i < Fields.Count; i++)
                Fields[i].Pack(writer);
        }

        /// <summary>
        /// Unpacks the data from the given BinaryReader into this message.
        /// </summary>
        /// <param name="reader">The BinaryReader used to read data from the buffer.</param>
        public override void Unpack(BinaryReader reader)
        {
            this.Port.Unpack(reader);
            // The local FieldsCount hides the property of the same name. The loop runs against the
            // count read from the wire, not the current list size.
            int FieldsCount = (int)reader.ReadByte();
            // The list is cleared first, so unpacking into a reused message replaces the old
            // selectors instead of adding to them. A count of zero leaves the list empty.
            this.Fields.Clear();
            while (Fields.Count < FieldsCount)
            {
                OnuFieldSelector item = new OnuFieldSelector();
                item.Unpack(reader);
                Fields.Add(item);
            }
        }

        /// <summary>
        /// Gets the length of this message, in bytes.
        /// </summary>
        /// <returns>The length of this message, in bytes.</returns>
        public int GetByteLength()
        {
            int result = 0;

        result += this.Port.GetByteLength(); // Port
        // Adds one byte for the count, then each selector's own length. For example, a port of P
        // bytes plus 3 selectors of 4 bytes each gives P + 1 + 12.
        result += 1; // FieldsCount
        for (int i = 0; i < Fields.Count; i++)
            result += Fields[i].GetByteLength();

            return result;
        }

        /// <summary>
        /// Creates a deep copy of this message.
        /// </summary>
        /// <returns>A deep copy of this message.</returns>
        public GetOnuLueFieldSelectorsResponse Clone()
        {
            GetOnuLueFieldSelectorsResponse result = new GetOnuLueFieldSelectorsResponse();

            result.Port = this.Port.Clone();
            // The list is cloned rather than shared. Because the clone keeps the same bounds, the
            // bounds check in the Fields setter passes.
            result.Fields = this.Fields.Clone();

            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }        

		/// <summary>
        /// Creates a <see cref="Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsRequest"/> from this GetOnuLueFieldSelectorsResponse.
        /// </summary>
        /// <returns><see cref="Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsRequest"/></returns>
        public Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsRequest ToSetRequest()
        {
            Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsRequest result = new Ixnedex.Host.Messages.Tip.SetOnuLueFieldSelectorsRequest();

            result.Port = this.Port.Clone();
        // The selectors just read are copied into a Set request, so a reading can be sent back
        // unchanged to the same port.
        result.Fields = this.Fields.Clone();

            return result;
        }
    }
}
