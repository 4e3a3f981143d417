using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Fields shared by the set request and the get response: an ONU MAC address followed by a
    /// counted list of queue bytes. Packing writes the ONU MAC, then the count byte, then one byte
    /// per queue.
    /// </summary>
    public class GetOnuDownstreamBroadcastQueueResponseBase : PackableNotifyBase, IEquatable<GetOnuDownstreamBroadcastQueueResponseBase>
    {
        private MacAddress onuMac;
        private BoundedList<byte> queues;

        /// <summary>
        /// Both fields start as empty instances, not null, so Pack and Unpack can run on a freshly
        /// built message.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueResponseBase()
        {
            onuMac = new MacAddress();
            queues = new BoundedList<byte>();
        }

        public GetOnuDownstreamBroadcastQueueResponseBase(MacAddress onuMac, IEnumerable<byte> queues) : this()
        {
            // Queues is appended to rather than replaced, so the bounds of the default list are
            // kept.
            this.OnuMac = onuMac;
            this.Queues.AddRange(queues);
        }

        public GetOnuDownstreamBroadcastQueueResponseBase(MacAddress onuMac, params byte[] queues) : this ()
        {
            this.OnuMac = onuMac;
            this.Queues.AddRange(queues);
        }

        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // Assigning the same instance is a no-op and raises no change notification. The
                // null check comes after it, so null is only rejected when it differs from the
                // current value.
                if (value == this.OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                this.onuMac = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuMac"));
            }
        }

        #region range byte
        /// <summary>
        /// The count goes on the wire as one byte, so a list longer than 255 entries would wrap,
        /// for example 256 entries sent as 0. The following bytes would then be misread by the
        /// receiver.
        /// </summary>
        public byte QueuesCount { get { return (byte)this.Queues.Count; } }
        #endregion

        public BoundedList<byte> Queues
        {
            get { return queues; }
            set
            {
                if (value == this.Queues) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must carry the same entry bounds as the current one, so a
                // list with different limits cannot be swapped in.
                if (value.MinimumEntries != queues.MinimumEntries || value.MaximumEntries != queues.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.queues = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Queues"));
            }
        }

        public bool Equals(GetOnuDownstreamBroadcastQueueResponseBase other)
        {
            if (other == null) return false;

            if (this.OnuMac.Equals(other.OnuMac) == false)
                return false;
            // Lists are compared by content, so two messages with equal queue bytes in the same
            // order are equal even when they hold different list instances.
            if (this.Queues.EntriesEqual(other.Queues) == false)
                return false;

            return true;
        }
        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OnuMac.Pack(writer);
            writer.Write(QueuesCount);
            for (int i = 0; i < this.Queues.Count; i++)
                writer.Write(this.Queues[i]);
        }

        /// <summary>
        /// Each field failure is rethrown as MessageUnpackException naming that field, so the
        /// caller learns which part of the payload was short or bad.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { this.OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }
            byte queuesCount = 0;
            try { queuesCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("QueuesCount"); }
            try
            {
                // The list is cleared first so that unpacking into a reused message replaces the
                // old entries instead of appending to them.
                this.Queues.Clear();
                // Reads exactly as many bytes as the count byte announced. A count of 0 leaves the
                // list empty and reads nothing more.
                while (this.Queues.Count < queuesCount)
                {
                    byte item = reader.ReadByte();
                    this.Queues.Add(item);
                }
            }
            catch (Exception) { throw new MessageUnpackException("Queues"); }
        }
        /// <summary>
        /// Must stay in step with Pack. With three queues the length is 6 + 1 + 3 = 10 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // Six bytes matches a 48-bit MAC address.
            length += 6;		//OnuMac
            length += 1;		//QueuesCount
            length += this.Queues.Count;		//Queues
            return length;
        }

        #endregion
    }
    //ID For Set: 152
    public class SetOnuDownstreamBroadcastQueueRequest : GetOnuDownstreamBroadcastQueueResponseBase, IMessageRequest, ICloneable, IEquatable<SetOnuDownstreamBroadcastQueueRequest>
    {
        public SetOnuDownstreamBroadcastQueueRequest() : base() { }
        public SetOnuDownstreamBroadcastQueueRequest(MacAddress onuMac, IEnumerable<byte> queues) : this()
        {
            this.OnuMac = onuMac;
            this.Queues.AddRange(queues);
        }

        public SetOnuDownstreamBroadcastQueueRequest(MacAddress onuMac, params byte[] queues) : this ()
        {
            this.OnuMac = onuMac;
            this.Queues.AddRange(queues);
        }

        #region IMessagePart Members

        /// <summary>
        /// The request and response share message ID 152. The get pair uses 151.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 152; } }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The ONU MAC identifies the target, so a successful reply must echo it. A
                // mismatch throws, even though the send itself succeeded.
                if (this.IsSuccess && this.Request.OnuMac.Equals(this.Response.OnuMac) == false)
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }

            public new SetOnuDownstreamBroadcastQueueRequest Request { get { return (SetOnuDownstreamBroadcastQueueRequest)base.Request; } }
            public new SetOnuDownstreamBroadcastQueueResponse Response { get { return (SetOnuDownstreamBroadcastQueueResponse)base.Response; } }
        }

        /// <summary>
        /// TrySend returns the result with any error left inside it. Send calls
        /// ThrowErrorExceptions, so errors surface as exceptions.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse()));
        }
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuDownstreamBroadcastQueueResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        new public bool Equals(SetOnuDownstreamBroadcastQueueRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }
        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// OnuMac and Queues are cloned, not shared, so changing the copy leaves this request
        /// untouched.
        /// </summary>
        new public SetOnuDownstreamBroadcastQueueRequest Clone()
        {
            SetOnuDownstreamBroadcastQueueRequest result = new SetOnuDownstreamBroadcastQueueRequest();
            result.OnuMac = this.OnuMac.Clone();
            result.Queues = this.Queues.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// The set request carries the same fields as the get response, so a value that has been
        /// set can be shown as the reply a get would return.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueResponse ToGetResponse()
        {
            GetOnuDownstreamBroadcastQueueResponse result = new GetOnuDownstreamBroadcastQueueResponse
            {
                OnuMac = this.OnuMac.Clone(),
                Queues = this.Queues.Clone()
            };
            return result;
        }
    }
    /// <summary>
    /// Fields shared by the get request and the set response: only the ONU MAC, 6 bytes on the
    /// wire.
    /// </summary>
    public class GetOnuDownstreamBroadcastQueueRequestBase : PackableNotifyBase, IEquatable<GetOnuDownstreamBroadcastQueueRequestBase>
    {
        private MacAddress onuMac;

        public GetOnuDownstreamBroadcastQueueRequestBase()
        {
            onuMac = new MacAddress();
        }

        public GetOnuDownstreamBroadcastQueueRequestBase(MacAddress onuMac) : this()
        {
            this.OnuMac = onuMac;
        }

        #region Properties
        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                // Same order as in the response base: an identical value returns early, and null
                // is rejected otherwise.
                if (value == this.OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                this.onuMac = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuMac"));
            }
        }

        #endregion

        public bool Equals(GetOnuDownstreamBroadcastQueueRequestBase other)
        {
            if (other == null) return false;

            if (this.OnuMac.Equals(other.OnuMac) == false)
                return false;

            return true;
        }
        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OnuMac.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { this.OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }
        }
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;		//OnuMac
            return length;
        }

        #endregion
    }
    //ID For Get: 151
    public class SetOnuDownstreamBroadcastQueueResponse : GetOnuDownstreamBroadcastQueueRequestBase, IMessageResponse, ICloneable, IEquatable<SetOnuDownstreamBroadcastQueueResponse>
    {
        public SetOnuDownstreamBroadcastQueueResponse() : base() { }

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 152; } }

        #endregion

        new public bool Equals(SetOnuDownstreamBroadcastQueueResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }
        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        #region ICloneable Members

        new public SetOnuDownstreamBroadcastQueueResponse Clone()
        {
            SetOnuDownstreamBroadcastQueueResponse result = new SetOnuDownstreamBroadcastQueueResponse();
            result.OnuMac = this.OnuMac.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// The set response holds only the ID field, which is exactly what a get request needs.
        /// </summary>
        public GetOnuDownstreamBroadcastQueueRequest ToGetRequest()
        {
            GetOnuDownstreamBroadcastQueueRequest result = new GetOnuDownstreamBroadcastQueueRequest
            {
                OnuMac = this.OnuMac.Clone()
            };
            return result;
        }
    }
    
    /// <summary>
    /// Registers message 152 with its request and response types and the converters into the
    /// matching 151 get messages.
    /// </summary>
    internal class SetOnuDownstreamBroadcastQueueDescriptor : MessageDescriptor
    {
        public SetOnuDownstreamBroadcastQueueDescriptor()
            : base(typeof(SetOnuDownstreamBroadcastQueueRequest), typeof(SetOnuDownstreamBroadcastQueueResponse), 152, "SetOnuDownstreamBroadcastQueue", "Set ONU Downstream Broadcast Queue", "Changes the ONU downstream broadcast/multicast queue", Categories.OnuManagement)
        {
        }
        #region IConvertibleDescriptor Members

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] converters = { 
                    new MessageConverter<SetOnuDownstreamBroadcastQueueRequest, GetOnuDownstreamBroadcastQueueResponse>("Get ONU Downstream Broadcast Queue Response", 151,
                        new MessagePartConverter<SetOnuDownstreamBroadcastQueueRequest, GetOnuDownstreamBroadcastQueueResponse>(ToGetResponse)), 
                };
                return converters;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] converters = { 
                    new MessageConverter<SetOnuDownstreamBroadcastQueueResponse, GetOnuDownstreamBroadcastQueueRequest>("Get ONU Downstream Broadcast Queue Request", 151,
                        new MessagePartConverter<SetOnuDownstreamBroadcastQueueResponse, GetOnuDownstreamBroadcastQueueRequest>(ToGetRequest)), 
                };
                return converters;
            }
        }

        private static GetOnuDownstreamBroadcastQueueResponse ToGetResponse(SetOnuDownstreamBroadcastQueueRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuDownstreamBroadcastQueueRequest ToGetRequest(SetOnuDownstreamBroadcastQueueResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion
        /// <summary>
        /// The count field is listed separately from the queue list, while on the wire it is
        /// written by the same Pack method just before the queue bytes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = { 
                new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),//IDField
                new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor(),//Range field
                new GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor(), 
            };
            return fields;
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = { 
                new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
            };
            return fields;
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = { 
                new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),//IDField
                new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor(),//Range field
                new GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor(), 
            };
            return fields;
        }

        /// <summary>
        /// The response carries only the ID field, not the queue settings.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = { 
                new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
            };
            return fields;
        }
    }
}
