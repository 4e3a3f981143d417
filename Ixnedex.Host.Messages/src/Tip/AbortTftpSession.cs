using System;
using System.Collections.Generic;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Aborts a TFTP upgrade session
    /// </summary>
    public class AbortTftpSessionRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IPackable, IHasByteLength, ICloneable, IEquatable<AbortTftpSessionRequest>
    {
        /// <summary>
        /// Never null: the constructor seeds a placeholder label and the property setter rejects
        /// null, so Pack, Equals and Clone can dereference it without checks.
        /// </summary>
        private Structures.TaggedLabelBase device;

        /// <summary>
        /// Create a AbortTftpSessionRequest optionally specifying its fields.
        /// Fields are as specified in the constructor parameter list.
        /// Remaining fields are initialized to default values.
        /// </summary>
        public AbortTftpSessionRequest()
        {
            // An unknown tagged label stands in until the caller or Unpack supplies a real OLT or
            // ONU label.
            device = new Structures.TaggedLabelUnknown();
        }
        /// <summary>
        /// Create a AbortTftpSessionRequest optionally specifying its fields.
        /// Fields are as specified in the constructor parameter list.
        /// Remaining fields are initialized to default values.
        /// </summary>
        /// <param name="device">The device in question (tagged OLT or tagged ONU label)</param>
        public AbortTftpSessionRequest(Structures.TaggedLabelBase device) : this()
        {
            // Goes through the property so a null argument throws ArgumentNullException instead of
            // leaving the field null.
            Device = device;
        }

        /// <summary>
        /// The device in question (tagged OLT or tagged ONU label)
        /// </summary>
        public Structures.TaggedLabelBase Device
        {
            get { return device; }
            set
            {
                // The comparison is by reference, so assigning the same instance raises no
                // PropertyChanged event, but an equal copy still does.
                if (value == Device)
                    return;
                // Null is checked after the same-reference test; null can never pass that test
                // because the field is never null.
                if (value == null)
                    throw new ArgumentNullException();
                device = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Device"));
            }
        }

        /// <summary>
        /// Request and response share ID 0x022d, which is also the ID the descriptor registers; all
        /// three must change together.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x022d; } }
        /// <summary>
        /// A helper class for the result of sending <see cref="AbortTftpSessionRequestandAbortTftpSessionResponse" />
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Device is the ID field, so a successful reply that names a different device is
                // rejected with an exception rather than returned. On a failed send the response
                // is not compared.
                if (IsSuccess && !Request.Device.Equals(Response.Device))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Device value was {0}, is now {1}", Request.Device, Response.Device));
            }
            /// <summary>
            /// The request that was sent to the OLT
            /// </summary>
            public new AbortTftpSessionRequest Request { get { return (AbortTftpSessionRequest)(base.Request); } }
            /// <summary>
            /// The response that was received from the OLT
            /// </summary>
            public new AbortTftpSessionResponse Response { get { return (AbortTftpSessionResponse)(base.Response); } }
        }

        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response. Default timeout is 60 seconds.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed over for the connection to fill. SendResult then
            // checks that its Device matches this request.
            return new SendResult(olt.Send(this, new AbortTftpSessionResponse()));
        }
        /// <summary>
        /// Sends the message to the OLT and returns the response. Default timeout is 60 seconds.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <exception cref="OltCommunicationErrorException">Thrown upon failure with the code specified in the Ixnedex.Host.OltCommunication.ErrorCodesIxnedex enum</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Try and send differ only in that this overload turns a failed status into an
            // exception.
            SendResult res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <param name="timeout">A timespan representing how long this application will wait for a response before indicating no response from the OLT</param>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AbortTftpSessionResponse(), timeout));
        }
        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <param name="timeout">A timespan representing how long this application will wait for a response before indicating no response from the OLT</param>
        /// <exception cref="OltCommunicationErrorException">Thrown upon failure with the code specified in the Ixnedex.Host.OltCommunication.ErrorCodesIxnedex enum</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <param name="timeoutMs">An integer representing the time alotted this application to wait for a response before indicating no response from the OLT</param>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AbortTftpSessionResponse(), timeoutMs));
        }
        /// <summary>
        /// Attempts to send the message to the OLT and returns a status object upon failure.
        /// Upon success, returns the response.
        /// </summary>
        /// <param name="olt">The application OLT object</param>
        /// <param name="timeoutMs">An integer representing the time alotted this application to wait for a response before indicating no response from the OLT</param>
        /// <exception cref="OltCommunicationErrorException">Thrown upon failure with the code specified in the Ixnedex.Host.OltCommunication.ErrorCodesIxnedex enum</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Whether of this object and the second object are equal
        /// </summary>
        /// <param name="other">The second object</param>
        public bool Equals(AbortTftpSessionRequest other)
        {
            if (other == null)
                return false;
            // Only Device is compared because it is the only field.
            return Device.Equals(other.Device);
        }

        /// <summary>
        /// Stores the current object to a stream
        /// </summary>
        /// <param name="writer">A stream in a system defined binary format</param>
        public override void Pack(BinaryWriter writer)
        {
            Device.Pack(writer);
        }
        /// <summary>
        /// Extracts from the stream data to populate the current object
        /// </summary>
        /// <param name="reader">A stream with data in a system defined binary format i.e. Pack(new System.IO.BinaryWriter(System.IO.Stream))</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The static unpack reads the label's own tag and builds the matching subtype, so
                // the existing Device instance is replaced rather than filled in.
                Device = Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The failing field name is added in front of the inner failure path, so the error
                // shows where in the nesting decoding stopped.
                throw new MessageUnpackException("Device", ex.FailurePath);
            }
        }

        /// <summary>
        /// How many bytes this object would take up in typical communications
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            // The size is whatever the chosen label subtype packs to, so it depends on which label
            // kind is held.
            size += Device.GetByteLength();
            return size;
        }

        /// <summary>
        /// Performs a deep clone of this object copying each element to a new object
        /// </summary>
        public AbortTftpSessionRequest Clone()
        {
            AbortTftpSessionRequest clone = new AbortTftpSessionRequest();

            // The label is cloned so the copy and the original never share a mutable Device.
            clone.Device = (Structures.TaggedLabelBase)Device.Clone();
            
            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    /// Aborts a TFTP upgrade session
    /// </summary>
    public class AbortTftpSessionResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IPackable, IHasByteLength, ICloneable, IEquatable<AbortTftpSessionResponse>
    {
        /// <summary>
        /// Same invariant as the request: never null, seeded with an unknown label.
        /// </summary>
        private Structures.TaggedLabelBase device;

        /// <summary>
        /// Create a AbortTftpSessionResponse optionally specifying its fields.
        /// Fields are as specified in the constructor parameter list.
        /// Remaining fields are initialized to default values.
        /// </summary>
        public AbortTftpSessionResponse()
        {
            device = new Structures.TaggedLabelUnknown();
        }

        /// <summary>
        /// The device in question (tagged OLT or tagged ONU label)
        /// </summary>
        public Structures.TaggedLabelBase Device
        {
            get { return device; }
            set
            {
                if (value == Device)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                device = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Device"));
            }
        }

        /// <summary>
        /// Must match the request's message ID so the pair resolves as one message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x022d; } }
        /// <summary>
        /// Whether of this object and the second object are equal
        /// </summary>
        /// <param name="other">The second object</param>
        public bool Equals(AbortTftpSessionResponse other)
        {
            if (other == null)
                return false;
            return Device.Equals(other.Device);
        }

        /// <summary>
        /// Stores the current object to a stream
        /// </summary>
        /// <param name="writer">A stream in a system defined binary format</param>
        public override void Pack(BinaryWriter writer)
        {
            Device.Pack(writer);
        }
        /// <summary>
        /// Extracts from the stream data to populate the current object
        /// </summary>
        /// <param name="reader">A stream with data in a system defined binary format i.e. Pack(new System.IO.BinaryWriter(System.IO.Stream))</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Device = Structures.TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Device", ex.FailurePath);
            }
        }

        /// <summary>
        /// How many bytes this object would take up in typical communications
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            size += Device.GetByteLength();
            return size;
        }

        /// <summary>
        /// Performs a deep clone of this object copying each element to a new object
        /// </summary>
        public AbortTftpSessionResponse Clone()
        {
            AbortTftpSessionResponse clone = new AbortTftpSessionResponse();

            clone.Device = (Structures.TaggedLabelBase)Device.Clone();
            
            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    /// Registers the request/response pair under ID 0x022d for tooling, with display name,
    /// description and category.
    /// </summary>
    class AbortTftpSessionDescriptor : MessageDescriptor
    {
        public AbortTftpSessionDescriptor()
            : base(typeof(AbortTftpSessionRequest),
                    typeof(AbortTftpSessionResponse),
                    (ushort)0x022d,
                    "AbortTftpSession",
                    "Abort TFTP Session",
                    "Aborts a TFTP upgrade session",
                    Categories.Tftp)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // No converters are registered in either direction.
                return new IMessageConverter[]
                {
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new AbortTftpSession_IDField_DeviceFieldDescriptor(),
            };
        }

        /// <summary>
        /// Device is the ID field, which is the same field SendResult checks for a match between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new AbortTftpSession_IDField_DeviceFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new AbortTftpSession_IDField_DeviceFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new AbortTftpSession_IDField_DeviceFieldDescriptor(),
            };
        }
    }
    /// <summary>
    /// One descriptor serves both request and response, because both carry Device under the same
    /// name.
    /// </summary>
    class AbortTftpSession_IDField_DeviceFieldDescriptor : FieldDescriptor<Structures.TaggedLabelBase, AbortTftpSessionRequest, AbortTftpSessionResponse>
    {
        public AbortTftpSession_IDField_DeviceFieldDescriptor() : base("Device", "Device", "The device in question (tagged OLT or tagged ONU label)") { }

        public override Structures.TaggedLabelBase GetValue(AbortTftpSessionRequest parent) { return parent.Device; }
        public override void SetValue(AbortTftpSessionRequest parent, Structures.TaggedLabelBase value) { parent.Device = value; }
        public override Structures.TaggedLabelBase GetValue(AbortTftpSessionResponse parent) { return parent.Device; }
        public override void SetValue(AbortTftpSessionResponse parent, Structures.TaggedLabelBase value) { parent.Device = value; }
    }
}
