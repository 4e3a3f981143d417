/*
 * Defines the Set ONU ARP Replication Path message, ID 0xEF: a request that carries an ONU port
 * and a 16-bit destination bitmap, and a response that echoes only the port. The payload classes
 * are named after the Get message: the Set request builds on the port-plus-bitmap base and the Set
 * response on the port-only base. The descriptor's converters copy fields across to the matching
 * Get message (0xEE) response and request. Sending goes through OltCommunication, and the typed
 * SendResult checks that a successful reply names the same port that was sent.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Payload of the Set request: the ONU port, then the destination bitmap. Pack and Unpack must
    /// keep this field order. GetByteLength hard-codes 8 bytes for the port and 2 for the bitmap,
    /// so a change to any one of the three must be matched in the other two.
    /// </summary>
    public class GetOnuArpReplicationPathResponseBase : PackableNotifyBase, IEquatable<GetOnuArpReplicationPathResponseBase>
    {
        private PortLabel onuPort;
        private UInt16 destBmp;
        /// <summary>
        /// Starts with a new PortLabel rather than null, so OnuPort is non-null from construction.
        /// Pack, Equals and Clone rely on this and dereference it without checks.
        /// </summary>
        public GetOnuArpReplicationPathResponseBase()
        {
            onuPort = new PortLabel();
            destBmp = 0;
        }
        /// <summary>
        /// Assigns through the property setters, so a null port throws ArgumentNullException here.
        /// </summary>
        public GetOnuArpReplicationPathResponseBase(PortLabel onuPort, UInt16 destBmp)
            : this()
        {
            OnuPort = onuPort;
            DestBmp = destBmp;
        }
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                // A value that compares equal to the current port returns before the null check
                // and raises no PropertyChanged. Otherwise null is rejected, so the field never
                // becomes null.
                if(value == OnuPort) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                onuPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
            }
        }
        public UInt16 DestBmp
        {
            get { return destBmp; }
            set
            {
                // Only a real change raises PropertyChanged; setting the same bitmap again does
                // nothing.
                if(value == DestBmp) { return; }
                destBmp = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestBmp"));
            }
        }
        /// <summary>
        /// Compares field by field, the port through PortLabel.Equals and then the bitmap; a null
        /// argument is never equal.
        /// </summary>
        public bool Equals(GetOnuArpReplicationPathResponseBase other)
        {
            if((object)other == null)
                return false;
            if(!OnuPort.Equals(other.OnuPort))
                return false;
            if(!DestBmp.Equals(other.DestBmp))
                return false;
            return true;
        }
        /// <summary>
        /// Writes the port first, then the bitmap through BinaryWriter.Write(UInt16), which emits
        /// two bytes little-endian, so 0x0005 goes out as 05 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            writer.Write(DestBmp);
        }
        public override void Unpack(BinaryReader reader)
        {
            // Reads in the same order Pack writes. The port is unpacked into the existing
            // PortLabel instance, and any failure is rethrown as MessageUnpackException naming the
            // field, so the caller learns which field broke. DestBmp is read through its setter,
            // so it raises PropertyChanged when the value differs.
            try { OnuPort.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("OnuPort"); }
            try { DestBmp = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("DestBmp"); }
        }
        /// <summary>
        /// Fixed size of 8 bytes for the port plus 2 for the bitmap, 10 in total; it does not ask
        /// PortLabel for its length.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8;
            length += 2;
            return length;
        }

    }
    /// <summary>
    /// Request side of message 0xEF. It adds send helpers, cloning and Get conversion to the
    /// port-plus-bitmap payload, and takes serialization and equality unchanged from the base.
    /// </summary>
    public class SetOnuArpReplicationPathRequest : GetOnuArpReplicationPathResponseBase, IMessageRequest, IEquatable<SetOnuArpReplicationPathRequest>
    {
        public SetOnuArpReplicationPathRequest() { }
        public SetOnuArpReplicationPathRequest(PortLabel onuPort, UInt16 destBmp)
            : this()
        {
            OnuPort = onuPort;
            DestBmp = destBmp;
        }
        /// <summary>
        /// Explicit interface member, so ID 0xEF is visible only through IMessagePart. It must
        /// match the ID passed to SetOnuArpReplicationPathDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0xEF; }
        }
        /// <summary>
        /// Hands the OLT a new, empty SetOnuArpReplicationPathResponse to fill. Although TrySend
        /// otherwise leaves errors in the result, wrapping it in SendResult still throws
        /// IDFieldMismatchException when a successful reply carries a different port.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuArpReplicationPathResponse()));
        }
        /// <summary>
        /// Same as TrySend, then calls ThrowErrorExceptions, so a failed send surfaces as an
        /// exception instead of a result the caller must inspect.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Overload that passes a TimeSpan limit straight through to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuArpReplicationPathResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Same again, with the limit given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuArpReplicationPathResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Adds only the null check; every field comparison happens in the base Equals.
        /// </summary>
        public bool Equals(SetOnuArpReplicationPathRequest other)
        {
            if((object)other == null)
                return false;
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        /// <summary>
        /// Builds a separate copy. OnuPort is cloned so that changes to the copy's port don't reach
        /// this request; the bitmap is a value type and copies directly.
        /// </summary>
        public SetOnuArpReplicationPathRequest Clone()
        {
            var outValue = new SetOnuArpReplicationPathRequest();
            outValue.OnuPort = OnuPort.Clone();
            outValue.DestBmp = DestBmp;
            return outValue;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Copies this request's port (cloned) and bitmap into a new Get response; the descriptor's
        /// request converter calls this.
        /// </summary>
        public GetOnuArpReplicationPathResponse ToGetResponse()
        {
            var outValue = new GetOnuArpReplicationPathResponse();
            outValue.OnuPort = OnuPort.Clone();
            outValue.DestBmp = DestBmp;
            return outValue;
        }
        /// <summary>
        /// Typed view of the send outcome. Its constructor requires a successful response to echo
        /// the request's OnuPort, the message's ID field. A mismatch throws
        /// IDFieldMismatchException before the caller gets the result.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if(IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
                }
            }
            /// <summary>
            /// Hides the untyped base property with a cast, which throws InvalidCastException if
            /// the stored request is some other type.
            /// </summary>
            public new SetOnuArpReplicationPathRequest Request
            {
                get
                {
                    return (SetOnuArpReplicationPathRequest)base.Request;
                }
            }
            public new SetOnuArpReplicationPathResponse Response
            {
                get
                {
                    return (SetOnuArpReplicationPathResponse)base.Response;
                }
            }
        }
    }
    /// <summary>
    /// Payload of the Set response: only the ONU port, counted as 8 bytes by GetByteLength. The
    /// setter and Unpack follow the same rules as the request payload.
    /// </summary>
    public class GetOnuArpReplicationPathRequestBase : PackableNotifyBase, IEquatable<GetOnuArpReplicationPathRequestBase>
    {
        private PortLabel onuPort;
        public GetOnuArpReplicationPathRequestBase()
        {
            onuPort = new PortLabel();
        }
        public GetOnuArpReplicationPathRequestBase(PortLabel onuPort)
            : this()
        {
            OnuPort = onuPort;
        }
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if(value == OnuPort) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                onuPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
            }
        }
        public bool Equals(GetOnuArpReplicationPathRequestBase other)
        {
            if((object)other == null)
                return false;
            if(!OnuPort.Equals(other.OnuPort))
                return false;
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            try { OnuPort.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("OnuPort"); }
        }
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8;
            return length;
        }

    }
    /// <summary>
    /// Response side of message 0xEF. It carries only the port, which SendResult compares against
    /// the request.
    /// </summary>
    public class SetOnuArpReplicationPathResponse : GetOnuArpReplicationPathRequestBase, IMessageResponse, IEquatable<SetOnuArpReplicationPathResponse>
    {
        public SetOnuArpReplicationPathResponse() { }
        ushort IMessagePart.MessageID
        {
            get { return 0xEF; }
        }
        public bool Equals(SetOnuArpReplicationPathResponse other)
        {
            if((object)other == null)
                return false;
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        /// <summary>
        /// Clones the port so the new response doesn't share it with this one.
        /// </summary>
        public SetOnuArpReplicationPathResponse Clone()
        {
            var outValue = new SetOnuArpReplicationPathResponse();
            outValue.OnuPort = OnuPort.Clone();
            return outValue;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Turns the echoed port into a new Get request; the descriptor's response converter calls
        /// this.
        /// </summary>
        public GetOnuArpReplicationPathRequest ToGetRequest()
        {
            var outValue = new GetOnuArpReplicationPathRequest();
            outValue.OnuPort = OnuPort.Clone();
            return outValue;
        }
    }

    /// <summary>
    /// Registers the message with the framework: request and response types, ID 0xEF, names,
    /// description and category.
    /// </summary>
    internal class SetOnuArpReplicationPathDescriptor : MessageDescriptor
    {
        public SetOnuArpReplicationPathDescriptor()
            : base(typeof(SetOnuArpReplicationPathRequest), typeof(SetOnuArpReplicationPathResponse), 0xEF, "SetOnuArpReplicationPath", "Set ONU ARP Replication Path", "ONU port ARP replication destination", Categories.Orphan)
        {
        }

        /// <summary>
        /// One converter maps a Set request to a Get response, ID 0xEE, through the request's own
        /// ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuArpReplicationPathRequest, GetOnuArpReplicationPathResponse>("Get ONU ARP Replication Path Response", 0xEE, ToGetResponse),
                };
            }
        }
        /// <summary>
        /// The reverse direction: a Set response becomes a Get request with ID 0xEE.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuArpReplicationPathResponse, GetOnuArpReplicationPathRequest>("Get ONU ARP Replication Path Request", 0xEE, ToGetRequest),
                };
            }
        }

        static GetOnuArpReplicationPathResponse ToGetResponse(SetOnuArpReplicationPathRequest source)
        {
            return source.ToGetResponse();
        }
        static GetOnuArpReplicationPathRequest ToGetRequest(SetOnuArpReplicationPathResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// Uses the Get message's field descriptors. OnuPort is the only ID field; the request
        /// lists both fields and the response only OnuPort, matching the two payload classes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor(),
                new GetOnuArpReplicationPath_Response_DestBmpFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor(),
                new GetOnuArpReplicationPath_Response_DestBmpFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuArpReplicationPath_IDField_OnuPortFieldDescriptor(),
            };
        }
    }
}
