using System;
using UTELib;
using System.ComponentModel;
using System.IO;
using System.Collections;
using Ixnedex.Host.Messages;
using Ixnedex.Host.MessageFramework;
using Utilities;
using ExceptionReport;
using OltCommunicationLib;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Holds the three fields shared by the Set OLT GPIO request and the Get OLT GPIO response, so
    /// both pack the same three-byte body: pin index, direction, value.
    /// </summary>
    public class GetOltGpioResponseBase : PackableNotifyBase, IEquatable<GetOltGpioResponseBase>
    {
        private byte pinIdx;
        private Ixnedex.Host.Messages.Version1.Structures.OltLegacyGpioDir dir;
        private bool val;

        public GetOltGpioResponseBase()
            : base()
        {
            // Defaults match the zero-filled wire form: pin 0, Input direction and a false value.
            this.pinIdx = (byte)0;
            this.dir = Ixnedex.Host.Messages.Version1.Structures.OltLegacyGpioDir.Input;
            this.val = false;
        }

        public GetOltGpioResponseBase(byte pinIdx, Ixnedex.Host.Messages.Version1.Structures.OltLegacyGpioDir dir, bool val)
            : this()
        {
            this.PinIdx = pinIdx;
            this.Dir = dir;
            this.Val = val;
        }

        /// <summary>
        /// Gets and sets the PinIdx property, the index number of the GPIO pin. Valid only if flags bit 0 is a zero
        /// </summary>
        public byte PinIdx
        {
            get { return this.pinIdx; }
            set
            {
                // Setting the same value raises no PropertyChanged event, so listeners only hear
                // about real changes.
                if (value == this.PinIdx) return;
                this.pinIdx = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PinIdx"));
            }
        }

        /// <summary>
        /// Gets and sets the Dir property, the direction to configure the GPIO pin. Valid only if Flags bit 0 is zero
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.OltLegacyGpioDir Dir
        {
            get { return this.dir; }
            set
            {
                if (value == this.Dir) return;
                this.dir = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        /// <summary>
        /// Gets and sets the Val property, the value to configure the GPIO pin. Valid only if Flags bit 0 is zero.
        /// </summary>
        public bool Val
        {
            get { return this.val; }
            set
            {
                if (value == this.Val) return;
                this.val = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        #region IEquatable<GetOltGpioResponseBase> Members

        public bool Equals(GetOltGpioResponseBase other)
        {
            // A null other is unequal rather than an error; all three fields must match for
            // equality.
            if ((object)other == null) return false;
            if (!this.PinIdx.Equals(other.PinIdx)) return false;
            if (!this.Dir.Equals(other.Dir)) return false;
            if (!this.Val.Equals(other.Val)) return false;
            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Field order here is the wire order and must stay in step with Unpack and GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.PinIdx);
            // Direction goes out as a single byte, so the enum's numeric values are the wire
            // values.
            writer.Write((byte)this.Dir);
            // BinaryWriter writes a bool as one byte, which keeps the body at three bytes.
            writer.Write(this.Val);
        }

        /// <summary>
        /// Each read is wrapped so a short or bad buffer reports the failing field name instead of
        /// a bare stream error.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.PinIdx = reader.ReadByte(); }
            catch (System.Exception) { throw new MessageUnpackException("PinIdx"); }

            // The byte is cast without a range check, so an undefined direction value unpacks as
            // an unnamed enum value rather than failing.
            try { this.Dir = (Ixnedex.Host.Messages.Version1.Structures.OltLegacyGpioDir)reader.ReadByte(); }
            catch (System.Exception) { throw new MessageUnpackException("Dir"); }

            try { this.Val = reader.ReadBoolean(); }
            catch (System.Exception) { throw new MessageUnpackException("Val"); }
        }

        /// <summary>
        /// Fixed length of 3 bytes: 1 for PinIdx, 1 for Dir, 1 for Val; update this if a field is
        /// added to Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            /* Byte length of PinIdx is 1 */
            length += 1;
            /* Byte length of Dir is 1 */
            length += 1;
            /* Byte length of Val is 1 */
            length += 1;
            return length;
        }
        #endregion

    }

    /// <summary>
    /// Set request for message 0x49; its body is the same as the Get OLT GPIO response, so it can
    /// be turned into one with ToGetResponse.
    /// </summary>
    public class SetOltGpioRequest : GetOltGpioResponseBase, IMessageRequest, ICloneable, IEquatable<SetOltGpioRequest>
    {
        #region Constructors

        public SetOltGpioRequest()
            : base()
        {
        }

        public SetOltGpioRequest(byte pinIdx, Ixnedex.Host.Messages.Version1.Structures.OltLegacyGpioDir dir, bool val)
            : this()
        {
            this.PinIdx = pinIdx;
            this.Dir = dir;
            this.Val = val;
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Must match the ID in SetOltGpioResponse and SetOltGpioDescriptor, or request and reply
        /// will not pair up.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x49; } }

        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// Attempts to send an instance of the SetOltGpio message request to the device. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh empty response is passed in for the device reply to be unpacked into.
            return new SendResult(olt.Send(this, new SetOltGpioResponse()));
        }

        /// <summary>
        /// Sends an instance of the SetOltGpio message request to the device. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult responds = this.TrySend(olt);
            // Send is TrySend plus a throw on any error flag, so both paths build the same
            // SendResult.
            responds.ThrowErrorExceptions();
            return responds;
        }

        /// <summary>
        /// Attempts to send an instance of the SetOltGpio message request to the device with a specific timeout. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltGpioResponse(), timeout));
        }

        /// <summary>
        /// Sends an instance of the SetOltGpio message request to the device with a specific timeout. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult responds = this.TrySend(olt, timeout);
            responds.ThrowErrorExceptions();
            return responds;
        }

        /// <summary>
        /// Attempts to send an instance of the SetOltGpio message request to the device with a specific timeout in milliseconds. The response to the request will be returned. This method will not throw an exception. Instead errors are returned by the SendResult.Flag property.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltGpioResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends an instance of the SetOltGpio message request to the device with a specific timeout in milliseconds. The response to the request will be returned. This method will throw an exception if an error is encountered.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult responds = this.TrySend(olt, timeoutMs);
            responds.ThrowErrorExceptions();
            return responds;
        }

        #endregion

        #region IEquatable<SetOltGpioRequest> Members

        public bool Equals(SetOltGpioRequest other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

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
            int length = 0;
            length += base.GetByteLength();
            return length;
        }
        #endregion

        /// <summary>
        /// Copies field by field through the setters; all fields are value types, so the clone
        /// shares no state.
        /// </summary>
        public SetOltGpioRequest Clone()
        {
            SetOltGpioRequest clone = new SetOltGpioRequest();
            clone.PinIdx = this.PinIdx;
            clone.Dir = this.Dir;
            clone.Val = this.Val;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds the Get response that would describe the state this request sets; used by the
        /// descriptor's request converter.
        /// </summary>
        public GetOltGpioResponse ToGetResponse()
        {
            GetOltGpioResponse clone = new GetOltGpioResponse();
            clone.PinIdx = this.PinIdx;
            clone.Dir = this.Dir;
            clone.Val = this.Val;
            return clone;
        }

        /// <summary>
        /// Provides appropriate results from the send method of the OltCommunication object. If this message receives a successful response, 
        /// it will inspect the id tuple in both the request and response messages to ensure that they match.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only checked on success, since a failed send may have no usable response.
                if (IsSuccess)
                {
                    // PinIdx is the only ID field; a reply for a different pin throws here, even
                    // from TrySend, despite its no-throw summary.
                    if (!this.Request.PinIdx.Equals(this.Response.PinIdx))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! PinIdx value was {0}, is now {1}", this.Request.PinIdx, this.Response.PinIdx));
                };
            }

            /// <summary>
            /// Gets the strongly typed request part of the send attempt
            /// </summary>
            public new SetOltGpioRequest Request { get { return (SetOltGpioRequest)base.Request; } }
            /// <summary>
            /// Gets the strongly typed response part of the send attempt
            /// </summary>
            public new SetOltGpioResponse Response { get { return (SetOltGpioResponse)base.Response; } }
        }
    }

    /// <summary>
    /// One-byte body holding only the pin index, shared by the Set OLT GPIO response and the Get
    /// OLT GPIO request.
    /// </summary>
    public class GetOltGpioRequestBase : PackableNotifyBase, IEquatable<GetOltGpioRequestBase>
    {
        private byte pinIdx;

        public GetOltGpioRequestBase()
            : base()
        {
            this.pinIdx = (byte)0;
        }

        public GetOltGpioRequestBase(byte pinIdx)
            : this()
        {
            this.PinIdx = pinIdx;
        }

        /// <summary>
        /// Gets and sets the PinIdx property, the index number of the GPIO pin. Valid only if flags bit 0 is a zero
        /// </summary>
        public byte PinIdx
        {
            get { return this.pinIdx; }
            set
            {
                if (value == this.PinIdx) return;
                this.pinIdx = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PinIdx"));
            }
        }

        #region IEquatable<GetOltGpioRequestBase> Members

        public bool Equals(GetOltGpioRequestBase other)
        {
            if ((object)other == null) return false;
            if (!this.PinIdx.Equals(other.PinIdx)) return false;
            return true;
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.PinIdx);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { this.PinIdx = reader.ReadByte(); }
            catch (System.Exception) { throw new MessageUnpackException("PinIdx"); }

        }

        /// <summary>
        /// Fixed length of 1 byte for PinIdx.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            /* Byte length of PinIdx is 1 */
            length += 1;
            return length;
        }
        #endregion

    }

    /// <summary>
    /// Reply to SetOltGpioRequest; it only echoes PinIdx, which SendResult compares with the
    /// request.
    /// </summary>
    public class SetOltGpioResponse : GetOltGpioRequestBase, IMessageResponse, ICloneable, IEquatable<SetOltGpioResponse>
    {
        #region Constructors

        public SetOltGpioResponse()
            : base()
        {
        }
        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID { get { return 0x49; } }

        #endregion

        #region IEquatable<SetOltGpioResponse> Members

        public bool Equals(SetOltGpioResponse other)
        {
            if ((object)other == null) return false;
            return base.Equals(other);
        }
        #endregion

        #region IPackable Members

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
            int length = 0;
            length += base.GetByteLength();
            return length;
        }
        #endregion

        public SetOltGpioResponse Clone()
        {
            SetOltGpioResponse clone = new SetOltGpioResponse();
            clone.PinIdx = this.PinIdx;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Turns the reply into a Get request for the same pin, so the value just written can be
        /// read back.
        /// </summary>
        public GetOltGpioRequest ToGetRequest()
        {
            GetOltGpioRequest clone = new GetOltGpioRequest();
            clone.PinIdx = this.PinIdx;
            return clone;
        }

    }

    /// <summary>
    /// Registers message 0x49 and its converters to the Get OLT GPIO pair, message 0x48.
    /// </summary>
    class SetOltGpioDescriptor : MessageDescriptor
    {
        public SetOltGpioDescriptor()
            : base(typeof(SetOltGpioRequest), typeof(SetOltGpioResponse), 0x49, "SetOltGpio", "Set OLT GPIO", "OLT GPIO Legacy", Categories.OltLowLevel)
        {
        }

        #region IMessageDescriptor Members

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<SetOltGpioRequest, GetOltGpioResponse>("Get OLT GPIO Response", 0x48, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<SetOltGpioResponse, GetOltGpioRequest>("Get OLT GPIO Request", 0x48, ToGetRequest)
                };
            }
        }
        private static GetOltGpioResponse ToGetResponse(SetOltGpioRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetOltGpioRequest ToGetRequest(SetOltGpioResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetOltGpio_IDField_PinIdxFieldDescriptor(), new GetOltGpio_Response_DirFieldDescriptor(), new GetOltGpio_Response_ValFieldDescriptor() };
        }

        /// <summary>
        /// PinIdx is the ID field, matching the check in SetOltGpioRequest.SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetOltGpio_IDField_PinIdxFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetOltGpio_IDField_PinIdxFieldDescriptor(), new GetOltGpio_Response_DirFieldDescriptor(), new GetOltGpio_Response_ValFieldDescriptor() };
        }

        /// <summary>
        /// Response fields list only PinIdx because the reply body is one byte.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetOltGpio_IDField_PinIdxFieldDescriptor() };
        }
        #endregion
    }
}
