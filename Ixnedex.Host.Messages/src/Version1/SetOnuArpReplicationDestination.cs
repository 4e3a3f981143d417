using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Fields shared by the ARP replication set request and get response: an ONU port label
    /// followed by a 16-bit destination bitmap. Packing writes the port label first, then the
    /// bitmap.
    /// </summary>
    public class GetOnuArpReplicationDestinationResponseBase : PackableNotifyBase, IEquatable<GetOnuArpReplicationDestinationResponseBase>
    {
        private PortLabel onuPort;
        private UInt16 destBmp;

        public GetOnuArpReplicationDestinationResponseBase()
        {
            onuPort = new PortLabel();
            // A bitmap of zero means no bit is set.
            destBmp = 0;
        }

        public GetOnuArpReplicationDestinationResponseBase(PortLabel onuPort, UInt16 destBmp) : this ()
        {
            this.OnuPort = onuPort;
            this.DestBmp = destBmp;
        }

        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (value == this.OnuPort) return;
                if (value == null) throw new ArgumentNullException();
                this.onuPort = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
            }
        }
        #region range UInt16
        public UInt16 DestBmp
        {
            get { return destBmp; }
            set
            {
                // There is no range check, so every UInt16 value is accepted.
                if (value == this.DestBmp) return;
                this.destBmp = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestBmp"));
            }
        }
        #endregion

        public bool Equals(GetOnuArpReplicationDestinationResponseBase other)
        {
            if (other == null) return false;

            if (this.OnuPort.Equals(other.OnuPort) == false)
                return false;
            if (this.DestBmp.Equals(other.DestBmp) == false)
                return false;

            return true;
        }
        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
            // BinaryWriter writes the UInt16 little-endian, for example 0x0102 as bytes 02 01.
            writer.Write(this.DestBmp);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Only MessageUnpackException from the port label is wrapped, keeping its inner
            // FailurePath under "OnuPort". Any other exception passes up unchanged.
            try { this.OnuPort.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("OnuPort", ex.FailurePath); }
            // DestBmp is assigned through the property, so unpacking a different value raises a
            // change notification.
            try { this.DestBmp = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("DestBmp"); }
        }
        /// <summary>
        /// Must stay in step with Pack: 8 bytes for the port label plus 2 for the bitmap, 10 in
        /// all.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8;		//OnuPort
            length += 2;		//DestBmp
            return length;
        }

        #endregion
    }
    //ID For Set: 239
    public class SetOnuArpReplicationDestinationRequest : GetOnuArpReplicationDestinationResponseBase, IMessageRequest, ICloneable, IEquatable<SetOnuArpReplicationDestinationRequest>
    {
        public SetOnuArpReplicationDestinationRequest() : base() { }
        public SetOnuArpReplicationDestinationRequest(PortLabel onuPort, UInt16 destBmp) : this ()
        {
            this.OnuPort = onuPort;
            this.DestBmp = destBmp;
        }

        #region IMessagePart Members

        /// <summary>
        /// The request and response share message ID 239. The get pair uses 238.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 239; } }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The port label is the ID field, and a successful reply must return the same
                // port. A mismatch throws from the constructor.
                if (this.IsSuccess && this.Request.OnuPort.Equals(this.Response.OnuPort) == false)
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
                }
            }

            public new SetOnuArpReplicationDestinationRequest Request { get { return (SetOnuArpReplicationDestinationRequest)base.Request; } }
            public new SetOnuArpReplicationDestinationResponse Response { get { return (SetOnuArpReplicationDestinationResponse)base.Response; } }
        }

        /// <summary>
        /// TrySend keeps any error inside the result. Send also calls ThrowErrorExceptions.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuArpReplicationDestinationResponse()));
        }
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuArpReplicationDestinationResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuArpReplicationDestinationResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        new public bool Equals(SetOnuArpReplicationDestinationRequest other)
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
        /// The port label is cloned, while the bitmap is a value type and is copied by assignment.
        /// </summary>
        new public SetOnuArpReplicationDestinationRequest Clone()
        {
            SetOnuArpReplicationDestinationRequest result = new SetOnuArpReplicationDestinationRequest();
            result.OnuPort = this.OnuPort.Clone();
            result.DestBmp = this.DestBmp;
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// The set request has the same layout as the get response, so it converts directly.
        /// </summary>
        public GetOnuArpReplicationDestinationResponse ToGetResponse()
        {
            GetOnuArpReplicationDestinationResponse result = new GetOnuArpReplicationDestinationResponse
            {
                OnuPort = this.OnuPort.Clone(),
                DestBmp = this.DestBmp
            };
            return result;
        }
    }
    /// <summary>
    /// Fields shared by the ARP get request and set response: only the 8-byte port label.
    /// </summary>
    public class GetOnuArpReplicationDestinationRequestBase : PackableNotifyBase, IEquatable<GetOnuArpReplicationDestinationRequestBase>
    {
        private PortLabel onuPort;

        public GetOnuArpReplicationDestinationRequestBase()
        {
            onuPort = new PortLabel();
        }

        public GetOnuArpReplicationDestinationRequestBase(PortLabel onuPort) : this()
        {
            this.OnuPort = onuPort;
        }

        #region Properties
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                if (value == this.OnuPort) return;
                if (value == null) throw new ArgumentNullException();
                this.onuPort = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
            }
        }

        #endregion

        public bool Equals(GetOnuArpReplicationDestinationRequestBase other)
        {
            if (other == null) return false;

            if (this.OnuPort.Equals(other.OnuPort) == false)
                return false;

            return true;
        }
        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OnuPort.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // As in the response base, only MessageUnpackException is wrapped with the "OnuPort"
            // prefix.
            try { this.OnuPort.Unpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("OnuPort", ex.FailurePath); }
        }
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8;		//OnuPort
            return length;
        }

        #endregion
    }
    //ID For Get: 238
    public class SetOnuArpReplicationDestinationResponse : GetOnuArpReplicationDestinationRequestBase, IMessageResponse, ICloneable, IEquatable<SetOnuArpReplicationDestinationResponse>
    {
        public SetOnuArpReplicationDestinationResponse() : base() { }

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 239; } }

        #endregion

        new public bool Equals(SetOnuArpReplicationDestinationResponse other)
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

        new public SetOnuArpReplicationDestinationResponse Clone()
        {
            SetOnuArpReplicationDestinationResponse result = new SetOnuArpReplicationDestinationResponse();
            result.OnuPort = this.OnuPort.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// The set response holds only the port label, which is all a get request needs.
        /// </summary>
        public GetOnuArpReplicationDestinationRequest ToGetRequest()
        {
            GetOnuArpReplicationDestinationRequest result = new GetOnuArpReplicationDestinationRequest
            {
                OnuPort = this.OnuPort.Clone()
            };
            return result;
        }
    }
    
    /// <summary>
    /// Registers message 239 with its converters into the matching 238 get messages.
    /// </summary>
    internal class SetOnuArpReplicationDestinationDescriptor : MessageDescriptor
    {
        public SetOnuArpReplicationDestinationDescriptor()
            : base(typeof(SetOnuArpReplicationDestinationRequest), typeof(SetOnuArpReplicationDestinationResponse), 239, "SetOnuArpReplicationDestination", "Set ONU ARP Replication Destination", "ONU port ARP replication destination", Categories.Orphan)
        {
        }
        #region IConvertibleDescriptor Members

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] converters = { 
                    new MessageConverter<SetOnuArpReplicationDestinationRequest, GetOnuArpReplicationDestinationResponse>("Get ONU ARP Replication Destination Response", 238,
                        new MessagePartConverter<SetOnuArpReplicationDestinationRequest, GetOnuArpReplicationDestinationResponse>(ToGetResponse)), 
                };
                return converters;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] converters = { 
                    new MessageConverter<SetOnuArpReplicationDestinationResponse, GetOnuArpReplicationDestinationRequest>("Get ONU ARP Replication Destination Request", 238,
                        new MessagePartConverter<SetOnuArpReplicationDestinationResponse, GetOnuArpReplicationDestinationRequest>(ToGetRequest)), 
                };
                return converters;
            }
        }

        private static GetOnuArpReplicationDestinationResponse ToGetResponse(SetOnuArpReplicationDestinationRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuArpReplicationDestinationRequest ToGetRequest(SetOnuArpReplicationDestinationResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = { 
                new GetOnuArpReplicationDestination_IDField_OnuPortFieldDescriptor(),//IDField
                new GetOnuArpReplicationDestination_Response_DestBmpFieldDescriptor(), 
            };
            return fields;
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = { 
                new GetOnuArpReplicationDestination_IDField_OnuPortFieldDescriptor(),
            };
            return fields;
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = { 
                new GetOnuArpReplicationDestination_IDField_OnuPortFieldDescriptor(),//IDField
                new GetOnuArpReplicationDestination_Response_DestBmpFieldDescriptor(), 
            };
            return fields;
        }

        /// <summary>
        /// The response carries only the port label, not the bitmap.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = { 
                new GetOnuArpReplicationDestination_IDField_OnuPortFieldDescriptor(),
            };
            return fields;
        }
    }
}
