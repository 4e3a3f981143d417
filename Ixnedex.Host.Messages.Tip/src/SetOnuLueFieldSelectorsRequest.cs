/*
 * Holds the set-field-selectors request: a target port plus a bounded list of selectors, sent
 * under message ID 0x9c. Pack, Unpack and GetByteLength all follow one layout: the port, a single
 * count byte, then each selector. Send hands the request and a fresh empty response to
 * OltCommunication and wraps the outcome in SendResult, which checks that the reply names the same
 * port. Clone and ToGetResponse build new messages from clones of Port and Fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOnuLueFieldSelectorsRequest : PackableBase, IMessageRequest, IEquatable<SetOnuLueFieldSelectorsRequest>
    {
        PortLabel port;
        BoundedList<OnuFieldSelector> fields;

        public SetOnuLueFieldSelectorsRequest()
        {
            port = new PortLabel();
            fields = new BoundedList<OnuFieldSelector>();
        }

        /// <summary>
        /// Calling this() first creates the default port and list, so AddRange fills a list with
        /// default bounds, and the Port setter still rejects a null port.
        /// </summary>
        public SetOnuLueFieldSelectorsRequest(
            PortLabel port,
            IEnumerable<OnuFieldSelector> fields) :this()
        {
            Port = port;
            
Fields.AddRange(fields);
        }

        public PortLabel Port
        {
            get {return port;}
            set
            {
                if(value == null) throw new ArgumentNullException();
                port = value;
            }
        }
        public byte FieldsCount { get {return (byte)Fields.Count;}}
        public BoundedList<OnuFieldSelector> Fields
        {
            get {return fields;}
            set
            {
                if(value == null) throw new ArgumentNullException();
                // A replacement list must match the current list's MinimumEntries and
                // MaximumEntries, starting from the bounds of the list the default constructor
                // made.
                if(value.MinimumEntries != fields.MinimumEntries || value.MaximumEntries != fields.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                fields = value;
            }
        }
        /// <summary>
        /// The literal 0x9c must stay equal to Ids.SetOnuLueFieldSelectors, which the get
        /// descriptor's converters use.
        /// </summary>
        ushort IMessagePart.MessageID {get{return 0x9c;}}

        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(
                olt.Send(this, new SetOnuLueFieldSelectorsResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new SetOnuLueFieldSelectorsResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new SetOnuLueFieldSelectorsResponse(), timeoutMs));
        }
        
        public bool Equals(SetOnuLueFieldSelectorsRequest other)
        {
            if((object)other == null) return false;
            return this.Port.Equals(other.Port) && Fields.EntriesEqual(other.Fields);
        }

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // A successful reply whose port differs from the request's raises
                // IDFieldMismatchException; a failed send skips the check.
                if(IsSuccess && !Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
            }
            public new SetOnuLueFieldSelectorsRequest Request {get { return (SetOnuLueFieldSelectorsRequest)base.Request; }}
            public new SetOnuLueFieldSelectorsResponse Response {get { return (SetOnuLueFieldSelectorsResponse)base.Response;} }
        }

    public override void Pack(System.IO.BinaryWriter writer)
    {
            Port.Pack(writer);
            writer.Write(FieldsCount);
            // FieldsCount is Fields.Count cast to byte, and it is written before the selectors so
            // Unpack knows how many to read.
            for(int i = 0; i < Fields.Count; i++) Fields[i].Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
            Port.Unpack(reader);
            byte fieldsCount = reader.ReadByte();
            // Clearing first makes a reused instance end with exactly fieldsCount entries; a count
            // byte of 0 leaves the list empty.
            Fields.Clear();
            while(Fields.Count < fieldsCount)
            {
                OnuFieldSelector element = new OnuFieldSelector();
                element.Unpack(reader);
                Fields.Add(element);
            }
    }
    public int GetByteLength()
    {
            int result = 0;
            result += Port.GetByteLength();
            // This adds one byte for the count; with two selectors of n bytes each, the total is
            // the port's length plus 1 plus 2n.
            result += 1;
            for(int i = 0; i < Fields.Count; i++) result += Fields[i].GetByteLength();
            return result;
    }
    public new SetOnuLueFieldSelectorsRequest Clone()
    {
            var result = new SetOnuLueFieldSelectorsRequest();
            result.Port = Port.Clone();
            // Assigning through the Fields setter runs its bound check against the new instance's
            // default list.
            result.Fields = Fields.Clone();
            return result;
    }
    object ICloneable.Clone() { return Clone(); }
        public GetOnuLueFieldSelectorsResponse ToGetResponse()
        {
            GetOnuLueFieldSelectorsResponse response = new GetOnuLueFieldSelectorsResponse();
            response.Port = Port.Clone();
            response.Fields = Fields.Clone();
            return response;
        }
    }
}
