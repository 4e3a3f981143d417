using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base implementation (request/response common fields) for message GetTelbezoOltInteropMode.
    /// </summary>
    public class GetTelbezoOltInteropModeResponseBase : PackableNotifyBase, IEquatable<GetTelbezoOltInteropModeResponseBase>
    {
        /// <summary>
        /// These three fields make up the whole payload, in packing order.
        /// </summary>
        private Boolean enabled;
        private Oui telbezoOui;
        private Byte reserved;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTelbezoOltInteropModeResponseBase"/> class.
        /// </summary>
        public GetTelbezoOltInteropModeResponseBase()
        {
            // Defaults are set straight on the fields so construction raises no change
            // notifications.
            this.enabled = false;
            // TelbezoOui starts as a fresh instance because its setter rejects null, and packing reads
            // it unconditionally.
            this.telbezoOui = new Oui();
            this.reserved = 0x00;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTelbezoOltInteropModeResponseBase"/> class.
        /// </summary>
        public GetTelbezoOltInteropModeResponseBase(
            Boolean enabled, 
            Oui telbezoOui, 
            Byte reserved)
            : this()
        {
            // Going through the setters applies the null check on TelbezoOui and raises change events.
            this.Enabled = enabled;
            this.TelbezoOui = telbezoOui;
            this.Reserved = reserved;
        }

        /// <summary>
        /// Enabled
        /// </summary>
        public Boolean Enabled
        {
            get { return this.enabled; }
            set
            {
                // Setting the same value again raises no change event.
                if (Boolean.Equals(value, this.Enabled)) return;
                this.enabled = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        /// <summary>
        /// TELBEZO OUI
        /// </summary>
        public Oui TelbezoOui
        {
            get { return this.telbezoOui; }
            set
            {
                // Reassigning the same instance is ignored before the null check, so no event
                // fires.
                if (Object.ReferenceEquals(value, this.TelbezoOui)) return;
                // Null is refused so Pack, Equals and Clone can always use TelbezoOui without checks.
                if (Object.ReferenceEquals(value, null))
                {
                    throw new ArgumentNullException();
                }

                this.telbezoOui = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TelbezoOui"));
            }
        }

        /// <summary>
        /// Reserved
        /// </summary>
        public Byte Reserved
        {
            get { return this.reserved; }
            set
            {
                if (Byte.Equals(value, this.Reserved)) return;
                this.reserved = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="GetTelbezoOltInteropModeResponseBase" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(GetTelbezoOltInteropModeResponseBase other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Fields are compared in packing order and the first difference ends the comparison.
            if (!Enabled.Equals(other.Enabled)) return false;
            /* No arrays in this class */
            if (!TelbezoOui.Equals(other.TelbezoOui)) return false;
            if (!Reserved.Equals(other.Reserved)) return false;
            return true;
        }

        /// <summary>
        /// Packs the contents of this object using the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes a bool as one byte, matching the single byte counted for
            // Enabled.
            writer.Write(this.Enabled);
            (this.TelbezoOui).Pack(writer);
            // Reserved is written as whatever value it holds; nothing here forces it to zero.
            writer.Write(this.Reserved);
        }

        /// <summary>
        /// Unpacks the contents of this object from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try so a failure names the field where the payload ran
            // short or broke.
            try
            {
                this.Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                // The original exception is dropped; only the field name is passed on.
                throw new MessageUnpackException("Enabled");
            }
            try
            {
                (this.TelbezoOui).Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The nested failure path from the Oui is kept so the error points inside the
                // structure.
                throw new MessageUnpackException("TelbezoOui", ex.FailurePath);
            }
            try
            {
                // Assigning through the property raises change events during unpacking as well.
                this.Reserved = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
        }

        /// <summary>
        /// Gets the length in bytes of this object.
        /// </summary>
        /// <returns>Returns the length in bytes of this object.</returns>
        public virtual Int32 GetByteLength()
        {
            // Total is 5 bytes: 1 for Enabled, 3 for TelbezoOui and 1 for Reserved.
            var messageLength = 0;
            messageLength++; // Enabled
            // Counted as a fixed 3 bytes, so this must stay in step with how Oui packs itself.
            messageLength += 3; // TelbezoOui
            messageLength++; // Reserved
            return messageLength;
        }
    }

    /// <summary>
    /// Request message for SetTelbezoOltInteropMode.
    /// </summary>
    public class SetTelbezoOltInteropModeRequest : GetTelbezoOltInteropModeResponseBase, IMessageRequest, ICloneable, IEquatable<SetTelbezoOltInteropModeRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetTelbezoOltInteropModeRequest"/> class.
        /// </summary>
        public SetTelbezoOltInteropModeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetTelbezoOltInteropModeRequest"/> class.
        /// </summary>
        public SetTelbezoOltInteropModeRequest(
            Boolean enabled, 
            Oui telbezoOui, 
            Byte reserved)
            : this()
        {
            // Same setter path as the base constructor, so a null telbezoOui throws here too.
            this.Enabled = enabled;
            this.TelbezoOui = telbezoOui;
            this.Reserved = reserved;
        }

        /// <summary>
        /// Gets the message identifier.
        /// </summary>
        /// <value>
        /// The message identifier.
        /// </value>
        UInt16 IMessagePart.MessageID
        {
            // Shared with the response and the descriptor, which all use 237.
            get { return 237; }
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" />.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new response instance receives the reply from the terminal.
            return new SendResult(olt.Send(this, new SetTelbezoOltInteropModeResponse()));
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" />, throwing a <see cref="MessageSendException{TResponse}" /> if the message was not successfully delivered.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="MessageSendException{SetTelbezoOltInteropModeResponse}"></exception>
        public SendResult Send(OltCommunication olt)
        {
            var response = TrySend(olt);
            // Raises only after the result is assembled, so the exception sees both messages.
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" /> and message specific timeout.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <param name="timeout">The message specific timeout.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentException">timeout is less than 0.</exception>
        /// <exception cref="ArgumentOutOfRangeException">timeout is too big.</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoOltInteropModeResponse(), timeout));
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" /> and message specific timeout and throwing a <see cref="MessageSendException{TResponse}" /> if the message was not successfully delivered.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <param name="timeout">The message specific timeout.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentException">timeout is less than 0.</exception>
        /// <exception cref="ArgumentOutOfRangeException">timeout is too big.</exception>
        /// <exception cref="MessageSendException{SetTelbezoOltInteropModeResponse}"></exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" /> and message specific timeout.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <param name="timeoutMs">The message specific timeout in milliseconds.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="System.ArgumentOutOfRangeException">timeoutMs</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout checks are done by the communication layer.
            return new SendResult(olt.Send(this, new SetTelbezoOltInteropModeResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" /> and message specific timeout and throwing a <see cref="MessageSendException{TResponse}" /> if the message was not successfully delivered.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <param name="timeoutMs">The message specific timeout in milliseconds.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="System.ArgumentOutOfRangeException">timeoutMs</exception>
        /// <exception cref="MessageSendException{SetTelbezoOltInteropModeResponse}"></exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Represents the result of a send operation.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="SendResult" /> class.
            /// </summary>
            /// <param name="result">The result.</param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Gets the Request message.
            /// </summary>
            /// <value>
            /// The request message.
            /// </value>
            public new SetTelbezoOltInteropModeRequest Request
            {
                // Holds because only this request type is ever wrapped by this SendResult.
                get { return (SetTelbezoOltInteropModeRequest)base.Request; }
            }

            /// <summary>
            /// Gets the Response message.
            /// </summary>
            /// <value>
            /// The response message.
            /// </value>
            public new SetTelbezoOltInteropModeResponse Response
            {
                // Holds because each send here supplies a SetTelbezoOltInteropModeResponse.
                get { return (SetTelbezoOltInteropModeResponse)base.Response; }
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetTelbezoOltInteropModeRequest" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetTelbezoOltInteropModeRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // The base type holds all fields, so its comparison decides equality.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the contents of this object using the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // No extra fields; the wire form is the shared 5-byte layout.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the contents of this object from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length in bytes of this object.
        /// </summary>
        /// <returns>Returns the length in bytes of this object.</returns>
        public override int GetByteLength()
        {
            var messageLength = 0;
            messageLength += base.GetByteLength();
            return messageLength;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>Returns a copy of this instance.</returns>
        public SetTelbezoOltInteropModeRequest Clone()
        {
            var ret = new SetTelbezoOltInteropModeRequest();
            // copy non-array values
            ret.Enabled = this.Enabled;
            // The Oui is cloned so the copy does not share a mutable instance with this request.
            ret.TelbezoOui = this.TelbezoOui.Clone();
            ret.Reserved = this.Reserved;
            return ret;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>Returns a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this SetTelbezoOltInteropModeRequest into a GetTelbezoOltInteropModeResponse.
        /// </summary>
        /// <returns>Returns the converted GetTelbezoOltInteropModeResponse.</returns>
        public GetTelbezoOltInteropModeResponse ToGetResponse()
        {
            var ret = new GetTelbezoOltInteropModeResponse();
            // copy non-array values
            ret.Enabled = this.Enabled;
            // Cloned for the same reason, so the response and request stay independent.
            ret.TelbezoOui = this.TelbezoOui.Clone();
            ret.Reserved = this.Reserved;
            return ret;
        }
    }

    /// <summary>
    /// Base implementation (request/response common fields) for message GetTelbezoOltInteropMode.
    /// </summary>
    public class GetTelbezoOltInteropModeRequestBase : PackableNotifyBase, IEquatable<GetTelbezoOltInteropModeRequestBase>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="GetTelbezoOltInteropModeRequestBase"/> class.
        /// </summary>
        public GetTelbezoOltInteropModeRequestBase()
        {
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="GetTelbezoOltInteropModeRequestBase" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(GetTelbezoOltInteropModeRequestBase other)
        {
            // Any non-null instance is equal, since this type has no fields.
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            /* No fields in this class */
            return true;
        }

        /// <summary>
        /// Packs the contents of this object using the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            /* No fields in this class */
        }

        /// <summary>
        /// Unpacks the contents of this object from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            /* No fields in this class */
        }

        /// <summary>
        /// Gets the length in bytes of this object.
        /// </summary>
        /// <returns>Returns the length in bytes of this object.</returns>
        public virtual Int32 GetByteLength()
        {
            // Zero bytes: the set response carries no payload.
            var messageLength = 0;
            /* No fields in this class */
            return messageLength;
        }
    }

    /// <summary>
    /// Response message for SetTelbezoOltInteropMode.
    /// </summary>
    public class SetTelbezoOltInteropModeResponse : GetTelbezoOltInteropModeRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezoOltInteropModeResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetTelbezoOltInteropModeResponse"/> class.
        /// </summary>
        public SetTelbezoOltInteropModeResponse()
        {
        }

        /// <summary>
        /// Gets the message identifier.
        /// </summary>
        /// <value>
        /// The message identifier.
        /// </value>
        UInt16 IMessagePart.MessageID
        {
            // Must match the request identifier 237 to pair the reply with its request.
            get { return 237; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetTelbezoOltInteropModeResponse" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetTelbezoOltInteropModeResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Equality reduces to the base rule, where any two non-null instances are equal.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the contents of this object using the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the contents of this object from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length in bytes of this object.
        /// </summary>
        /// <returns>Returns the length in bytes of this object.</returns>
        public override int GetByteLength()
        {
            var messageLength = 0;
            messageLength += base.GetByteLength();
            return messageLength;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>Returns a copy of this instance.</returns>
        public SetTelbezoOltInteropModeResponse Clone()
        {
            // With no fields, a new instance is a full copy.
            var ret = new SetTelbezoOltInteropModeResponse();
            return ret;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>Returns a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this SetTelbezoOltInteropModeResponse into a GetTelbezoOltInteropModeRequest.
        /// </summary>
        /// <returns>Returns the converted GetTelbezoOltInteropModeRequest.</returns>
        public GetTelbezoOltInteropModeRequest ToGetRequest()
        {
            // The get request has no fields, so nothing is carried over.
            var ret = new GetTelbezoOltInteropModeRequest();
            return ret;
        }
    }
}
