/*
 * Defines a pair of OLT messages about one ONU port's replication destination. In message 238 the
 * request names only the port, and the response adds a 16-bit destination bitmap. In message 239
 * the request carries both port and bitmap, and the response echoes only the port. Each descriptor
 * tells the framework which fields belong to the request, to the response and to the identifying
 * key. Its converters turn one message of the pair into the other by copying the port and the
 * bitmap. The Set request and response classes serialize themselves with BinaryWriter/BinaryReader
 * in a fixed field order. The request's Send overloads wrap the OLT reply in a SendResult that
 * rejects a reply naming a different port.
 */
using System;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    // Descriptors

    internal sealed class GetOnuArpReplicationPathDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOnuArpReplicationPathRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOnuArpReplicationPathResponse); }
        }

        /// <summary>
        /// The converters in this descriptor point at 239, the ID that the Set descriptor and both
        /// Set classes in this document report.
        /// </summary>
        public override ushort MessageID { get { return 238; } }

        public override string ShortName { get { return "GetOnuArpReplicationPath"; } }

        public override string LongName { get { return "Get ONU ARP Replication Path"; } }

        public override string Description { get { return "ONU port ARP replication destination"; } }

        public override ICategory Category { get { return Categories.Orphan; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts a 238 request into a 239 response through ToSetResponse. The 239 passed
                // here is the target message's ID and must agree with
                // SetOnuArpReplicationPathResponse's MessageID.
                yield return new MessageConverter<GetOnuArpReplicationPathRequest, SetOnuArpReplicationPathResponse>(
                "To Set ONU ARP Replication Path Response", 239,
                delegate(GetOnuArpReplicationPathRequest source) { return source.ToSetResponse(); });
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Converts a 238 response, which already holds both port and bitmap, into a 239
                // request carrying the same values, so a value that was read can be sent back
                // unchanged.
                yield return new MessageConverter<GetOnuArpReplicationPathResponse, SetOnuArpReplicationPathRequest>(
                "To Set ONU ARP Replication Path Request", 239,
                delegate(GetOnuArpReplicationPathResponse source) { return source.ToSetRequest(); });
            }
        }

        //--------------------------------------------------------------------

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new OnuPortIDFieldDescriptor();
            yield return new DestBmpResponseFieldDescriptor();
        }

        /// <summary>
        /// OnuPort is the only key field, and the SendResult classes in this document compare
        /// exactly this field between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new OnuPortIDFieldDescriptor();
        }

        /// <summary>
        /// The 238 request carries only the port; the bitmap appears solely in the response fields
        /// below.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new OnuPortIDFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new OnuPortIDFieldDescriptor();
            yield return new DestBmpResponseFieldDescriptor();
        }


        /// <summary>
        /// One accessor object serves all four message classes, so a field editor can read or write
        /// the port without knowing which request or response it holds. An identical nested class
        /// exists in SetOnuArpReplicationPathDescriptor, so a change here must be made there as
        /// well.
        /// </summary>
        private class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "OnuPort"; }
            }

            public override string LongName
            {
                get { return "ONU Port"; }
            }

            public override string Description
            {
                get { return "Target ONU port"; }
            }

            public override PortLabel GetValue(object parent)
            {
                // Null is rejected before the type tests, so callers get ArgumentNullException
                // rather than the generic ArgumentException at the end.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuArpReplicationPathRequest)
                    return ((GetOnuArpReplicationPathRequest)parent).OnuPort;
                else if (parent is GetOnuArpReplicationPathResponse)
                    return ((GetOnuArpReplicationPathResponse)parent).OnuPort;
                else if (parent is SetOnuArpReplicationPathRequest)
                    return ((SetOnuArpReplicationPathRequest)parent).OnuPort;
                else if (parent is SetOnuArpReplicationPathResponse)
                    return ((SetOnuArpReplicationPathResponse)parent).OnuPort;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For the two Set classes in this document, a null value reaches setters that throw
            /// ArgumentNullException, so the port cannot be cleared through this descriptor.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuArpReplicationPathRequest)
                    ((GetOnuArpReplicationPathRequest)parent).OnuPort = value;
                else if (parent is GetOnuArpReplicationPathResponse)
                    ((GetOnuArpReplicationPathResponse)parent).OnuPort = value;
                else if (parent is SetOnuArpReplicationPathRequest)
                    ((SetOnuArpReplicationPathRequest)parent).OnuPort = value;
                else if (parent is SetOnuArpReplicationPathResponse)
                    ((SetOnuArpReplicationPathResponse)parent).OnuPort = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only the 238 response and the 239 request hold the bitmap, so only those two types are
        /// accepted. A 238 request or a 239 response throws ArgumentException.
        /// </summary>
        private class DestBmpResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DestBmp"; }
            }

            public override string LongName
            {
                get { return "Dest Bmp"; }
            }

            public override string Description
            {
                get
                {
                    return "Destination bitmap (user ports on port 0, links on port 1-N";
                }
            }

            /// <summary>
            /// Returns the raw 16-bit value; no bit is interpreted here.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuArpReplicationPathResponse)
                    return ((GetOnuArpReplicationPathResponse)parent).DestBmp;
                else if (parent is SetOnuArpReplicationPathRequest)
                    return ((SetOnuArpReplicationPathRequest)parent).DestBmp;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Any UInt16 is stored as given, including 0, which is also the value a new
                // SetOnuArpReplicationPathRequest starts with.
                if (parent is GetOnuArpReplicationPathResponse)
                    ((GetOnuArpReplicationPathResponse)parent).DestBmp = value;
                else if (parent is SetOnuArpReplicationPathRequest)
                    ((SetOnuArpReplicationPathRequest)parent).DestBmp = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }


    // Sets and Gets
    public sealed class SetOnuArpReplicationPathRequest : PackableBase, IMessageRequest, IEquatable<SetOnuArpReplicationPathRequest>
    {
        #region Construction and field setup

        /// <summary>
        /// Never null once constructed, because the constructor allocates a default label and the
        /// setter refuses null. Equals, Pack, GetByteLength and Clone call into it without
        /// checking.
        /// </summary>
        PortLabel onuPort;
        UInt16 destBmp;

        public SetOnuArpReplicationPathRequest()
        {
            onuPort = new PortLabel();
            destBmp = 0;
        }

        /// <summary>
        /// Chains to the default constructor first, then assigns through the properties, so a null
        /// port throws instead of being stored.
        /// </summary>
        public SetOnuArpReplicationPathRequest(PortLabel onuPort, UInt16 destBmp) : this()
        {
            this.OnuPort = onuPort;
            this.DestBmp = destBmp;
        }

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set 
            { 
                if (value == null) { throw new  System.ArgumentNullException(); }
                onuPort = value; 
            }
        }

        public UInt16 DestBmp
        {
            get { return destBmp; }
            set { destBmp = value; }
        }

        UInt16 IMessagePart.MessageID { get { return 239; } }


        #endregion

        /// <summary>
        /// Passes a fresh SetOnuArpReplicationPathResponse along with this request. Wrapping the
        /// outcome in SendResult means a successful reply whose port differs from OnuPort raises
        /// IDFieldMismatchException here rather than being returned.
        /// </summary>
        public SetOnuArpReplicationPathRequest.SendResult Send(OltCommunication olt)
        {
            return new SetOnuArpReplicationPathRequest.SendResult(olt.Send(this, new SetOnuArpReplicationPathResponse()));
        }

        /// <summary>
        /// Same as the overload above but with a TimeSpan limit; the next overload takes the limit
        /// in milliseconds.
        /// </summary>
        public SetOnuArpReplicationPathRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SetOnuArpReplicationPathRequest.SendResult(olt.Send(this, new SetOnuArpReplicationPathResponse(), timeout));
        }

        public SetOnuArpReplicationPathRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SetOnuArpReplicationPathRequest.SendResult(olt.Send(this, new SetOnuArpReplicationPathResponse(), timeoutMs));
        }



        #region IEquatable implementation

        /// <summary>
        /// Compares both port and bitmap. OnuPort cannot be null on either side because the
        /// constructor and setter forbid it.
        /// </summary>
        public bool Equals(SetOnuArpReplicationPathRequest other)
        {
            if ((object)other == null) { return false; }
            return (this.OnuPort.Equals(other.OnuPort) && this.DestBmp.Equals(other.DestBmp));
        }

        #endregion

        #region IPackable Overrides

        /// <summary>
        /// The wire layout is the port's own encoding followed by DestBmp as two little-endian
        /// bytes, which is BinaryWriter's UInt16 format. Unpack must read in this same order or
        /// every later byte is misread.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            writer.Write(DestBmp);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Decodes into the existing OnuPort object rather than assigning a new one, then reads
            // exactly two bytes for the bitmap.
            OnuPort.Unpack(reader);
            DestBmp = reader.ReadUInt16();
        }

        #endregion

        #region IHasByteLength Implementation

        /// <summary>
        /// Must agree with Pack: the port's length plus 2 for DestBmp. For example, a port label
        /// that packs to 4 bytes gives 6.
        /// </summary>
        public int GetByteLength()
        {
            int sum = 0;
            sum += OnuPort.GetByteLength();
            sum += 2;
            return sum;
        }

        #endregion

        /// <summary>
        /// Clones the port so the copy and the original do not share one PortLabel. DestBmp is a
        /// value type and copies directly.
        /// </summary>
        public SetOnuArpReplicationPathRequest Clone()
        {
            SetOnuArpReplicationPathRequest clone = new SetOnuArpReplicationPathRequest();
            clone.OnuPort = this.OnuPort.Clone(); 
            clone.DestBmp = this.DestBmp;
            return clone;
        }

        #region ICloneable Implementation

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Builds the 238 reply shape from this request by copying the port (cloned) and the
        /// bitmap. The Set descriptor's request converter calls this.
        /// </summary>
        public GetOnuArpReplicationPathResponse ToGetResponse()
        {
            GetOnuArpReplicationPathResponse response = new GetOnuArpReplicationPathResponse();
            response.OnuPort = this.OnuPort.Clone();
            response.DestBmp = this.DestBmp;
            return response;
        }


        /// <summary>
        /// Wraps the raw send outcome and, because OnuPort is the ID field, checks on success that
        /// the reply's OnuPort matches the request's.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A failed send skips the check, so on failure no exception comes from this
                // constructor.
                if (this.IsSuccess)
                {
                    if (!Request.OnuPort.Equals(this.Response.OnuPort))
                    {
                        // Thrown from the constructor, so the Send overloads throw instead of
                        // returning a result for a reply that names another port.
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}",Request.OnuPort, this.Response.OnuPort));
                    }
                }
            }

            /// <summary>
            /// Hides the base property with a typed view. The cast succeeds for results built by
            /// the Send overloads above, because they pass this request type.
            /// </summary>
            public new SetOnuArpReplicationPathRequest Request
            {
                get { return (SetOnuArpReplicationPathRequest)base.Request; }
            }

            public new SetOnuArpReplicationPathResponse Response
            {
                get { return (SetOnuArpReplicationPathResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// The reply to 239 carries only the port, which SendResult compares against the request's.
    /// </summary>
    public sealed class SetOnuArpReplicationPathResponse : PackableBase, IMessageResponse, IEquatable<SetOnuArpReplicationPathResponse>
    {
        #region Construction and field setup
        PortLabel onuPort;

        public SetOnuArpReplicationPathResponse()
        {
            onuPort = new PortLabel();
        }

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set 
            { 
                if (value == null) { throw new System.ArgumentNullException(); }
                onuPort = value;
            }
        }


        /// <summary>
        /// Shares 239 with SetOnuArpReplicationPathRequest; the descriptor's RequestType and
        /// ResponseType say which class is which.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 239; } }

        #endregion

        #region IEquatable implementation

        public bool Equals(SetOnuArpReplicationPathResponse other)
        {
            if ((object)other == null) { return false; }

            return (this.OnuPort.Equals(other.OnuPort));
        }

        #endregion

        #region IPackable Overrides

        /// <summary>
        /// Serializes only the port, so GetByteLength equals the port's own length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            OnuPort.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Implementation

        public int GetByteLength()
        {
            int sum = 0;       
            sum += OnuPort.GetByteLength();
            return sum;
        }

        #endregion

        public SetOnuArpReplicationPathResponse Clone()
        {
            SetOnuArpReplicationPathResponse clone = new SetOnuArpReplicationPathResponse();
            clone.OnuPort = this.OnuPort.Clone();
            return clone;
        }

        #region ICloneable Implementation

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Produces a 238 request for the same port, using a cloned label so the two messages stay
        /// independent. The Set descriptor's response converter calls this.
        /// </summary>
        public GetOnuArpReplicationPathRequest ToGetRequest()
        {
            GetOnuArpReplicationPathRequest request = new GetOnuArpReplicationPathRequest();
            request.OnuPort = this.OnuPort.Clone();
            return request;
        }

    }


    /// <summary>
    /// Mirrors the 238 descriptor with the same two fields. Here the bitmap belongs to the request,
    /// and the response carries only the port.
    /// </summary>
    internal sealed class SetOnuArpReplicationPathDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetOnuArpReplicationPathRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetOnuArpReplicationPathResponse); }
        }

        public override ushort MessageID { get { return 239; } }

        public override string ShortName { get { return "SetOnuArpReplicationPath"; } }

        public override string LongName { get { return "Set ONU ARP Replication Path"; } }

        public override string Description { get { return "ONU port ARP replication destination"; } }

        public override ICategory Category { get { return Categories.Orphan; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Turns a 239 request into the 238 response holding the same port and bitmap, via
                // ToGetResponse.
                yield return new MessageConverter<SetOnuArpReplicationPathRequest, GetOnuArpReplicationPathResponse>(
                "To Get ONU ARP Replication Path Response", 238,
                delegate(SetOnuArpReplicationPathRequest source) { return source.ToGetResponse(); });
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns a 239 reply into a 238 request that queries the same port, via
                // ToGetRequest.
                yield return new MessageConverter<SetOnuArpReplicationPathResponse, GetOnuArpReplicationPathRequest>(
                "To Get ONU ARP Replication Path Request", 238,
                delegate(SetOnuArpReplicationPathResponse source) { return source.ToGetRequest(); });
            }
        }

        //--------------------------------------------------------------------

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new OnuPortIDFieldDescriptor();
            yield return new DestBmpResponseFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new OnuPortIDFieldDescriptor();
        }

        /// <summary>
        /// Both fields go in the request here, the reverse of the Get descriptor, where DestBmp is
        /// response-only.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new OnuPortIDFieldDescriptor();
            yield return new DestBmpResponseFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new OnuPortIDFieldDescriptor();
        }


        /// <summary>
        /// Matches the nested class in GetOnuArpReplicationPathDescriptor and accepts the same four
        /// message types.
        /// </summary>
        private class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "OnuPort"; }
            }

            public override string LongName
            {
                get { return "ONU Port"; }
            }

            public override string Description
            {
                get { return "Target ONU port"; }
            }

            public override PortLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuArpReplicationPathRequest)
                    return ((GetOnuArpReplicationPathRequest)parent).OnuPort;
                else if (parent is GetOnuArpReplicationPathResponse)
                    return ((GetOnuArpReplicationPathResponse)parent).OnuPort;
                else if (parent is SetOnuArpReplicationPathRequest)
                    return ((SetOnuArpReplicationPathRequest)parent).OnuPort;
                else if (parent is SetOnuArpReplicationPathResponse)
                    return ((SetOnuArpReplicationPathResponse)parent).OnuPort;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuArpReplicationPathRequest)
                    ((GetOnuArpReplicationPathRequest)parent).OnuPort = value;
                else if (parent is GetOnuArpReplicationPathResponse)
                    ((GetOnuArpReplicationPathResponse)parent).OnuPort = value;
                else if (parent is SetOnuArpReplicationPathRequest)
                    ((SetOnuArpReplicationPathRequest)parent).OnuPort = value;
                else if (parent is SetOnuArpReplicationPathResponse)
                    ((SetOnuArpReplicationPathResponse)parent).OnuPort = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accepts the same two bitmap-carrying types as its twin in the Get descriptor; every
        /// other type throws ArgumentException.
        /// </summary>
        private class DestBmpResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DestBmp"; }
            }

            public override string LongName
            {
                get { return "Dest Bmp"; }
            }

            public override string Description
            {
                get
                {
                    return "Destination bitmap (user ports on port 0, links on port 1-N";
                }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuArpReplicationPathResponse)
                    return ((GetOnuArpReplicationPathResponse)parent).DestBmp;
                else if (parent is SetOnuArpReplicationPathRequest)
                    return ((SetOnuArpReplicationPathRequest)parent).DestBmp;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuArpReplicationPathResponse)
                    ((GetOnuArpReplicationPathResponse)parent).DestBmp = value;
                else if (parent is SetOnuArpReplicationPathRequest)
                    ((SetOnuArpReplicationPathRequest)parent).DestBmp = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }



}
