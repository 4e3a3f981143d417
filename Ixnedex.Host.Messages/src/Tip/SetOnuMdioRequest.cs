using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Shared layout for the set request and the get response: port label, register, mask, value.
    /// Both messages pack these identically, so changing the field order breaks both.
    /// </summary>
    public class GetOnuMdioResponseBase : PackableNotifyBase, IEquatable<GetOnuMdioResponseBase>
    {
        public GetOnuMdioResponseBase()
        {
            this.port = new PortLabel();
            this.reg = 0;
            this.mask = 0;
            this.val = 0;
        }

        public GetOnuMdioResponseBase(PortLabel port, ushort reg, ushort mask, ushort val)
            : this()
        {
            this.Port = port;
            this.Reg = reg;
            this.Mask = mask;
            this.Val = val;
        }

        private PortLabel port;
        public PortLabel Port
        {
            get { return this.port; }
            set
            {
                // A repeated assignment is skipped before the null check, so no change event fires
                // for an unchanged value.
                if (value == this.Port)
                    return;
                // Port is never null, because Pack, Unpack and Equals call into it without
                // checking.
                if (value == null)
                    throw new ArgumentNullException();
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        private ushort reg;
        public ushort Reg
        {
            get { return this.reg; }
            set
            {
                if (value == this.Reg)
                    return;
                this.reg = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        private ushort mask;
        public ushort Mask
        {
            get { return this.mask; }
            set
            {
                if (value == this.Mask)
                    return;
                this.mask = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Mask"));
            }
        }

        private ushort val;
        public ushort Val
        {
            get { return this.val; }
            set
            {
                if (value == this.Val)
                    return;
                this.val = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        /// <summary>
        /// Fields are compared in packing order, and the first difference returns false.
        /// </summary>
        public bool Equals(GetOnuMdioResponseBase other)
        {
            if ((Object)other == null)
                return false;
            if (this.Port.Equals(other.Port))
                if (this.Reg.Equals(other.Reg))
                    if (this.Mask.Equals(other.Mask))
                        return this.Val.Equals(other.Val);
            return false;
        }

        /// <summary>
        /// Wire order is port, Reg, Mask, Val; Unpack and GetByteLength must follow the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write(this.Reg);
            writer.Write(this.Mask);
            writer.Write(this.Val);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each read is wrapped separately, so a short or bad buffer reports which field
                // failed instead of a bare stream error.
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                this.Reg = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reg");
            }
            try
            {
                this.Mask = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mask");
            }
            try
            {
                this.Val = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
        }

        /// <summary>
        /// The 8 bytes are the packed port label, plus three 2-byte ushorts, giving 14 bytes in
        /// total.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 8;
            length += 2;
            length += 2;
            length += 2;
            return length;
        }

    }

    /// <summary>
    /// Writes Val to register Reg on Port under Mask. The reply echoes only Port and Reg.
    /// </summary>
    public class SetOnuMdioRequest : GetOnuMdioResponseBase, IMessageRequest, ICloneable, IEquatable<SetOnuMdioRequest>
    {
        public SetOnuMdioRequest()
        {
        }
        public SetOnuMdioRequest(PortLabel port, ushort reg, ushort mask, ushort val)
            : this()
        {
            this.Port = port;
            this.Reg = reg;
            this.Mask = mask;
            this.Val = val;
        }
        #region IMessagePart Members

        /// <summary>
        /// Must match the id 99 given in SetOnuMdioDescriptor and in SetOnuMdioResponse.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 99; } }

        #endregion
        /// <summary>Tries to send the message via the supplied OLT communication object.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse()));
        }
        /// <summary>Attempts to send the message via the supplied OLT communication object.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        /// <exception cref="System.ComponentModel.Win32Exception">if the OLT returns an error on sending</exception>
        /// <exception cref="System.TimeoutException">if the OLT fails to respond within the default timeout</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult res = this.TrySend(olt);
            (res as SendRawMessageResponse).ThrowErrorExceptions();
            return res;
        }
        /// <summary>Tries to send the message via the supplied OLT communication object, with the specified timeout.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <param name="timeout">the amount of time to wait for a response from the OLT before giving up</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse(), timeout));
        }
        /// <summary>Attempts to send the message via the supplied OLT communication object, with the specified timeout.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <param name="timeout">the amount of time to wait for a response from the OLT before giving up</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        /// <exception cref="System.ComponentModel.Win32Exception">if the OLT returns an error on sending</exception>
        /// <exception cref="System.TimeoutException">if the OLT fails to respond within the specified timeout</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult res = this.TrySend(olt, timeout);
            (res as SendRawMessageResponse).ThrowErrorExceptions();
            return res;
        }
        /// <summary>Tries to send the message via the supplied OLT communication object, with the specified timeout in milliseconds.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <param name="timeoutMs">the number of milliseconds to wait for a response from the OLT before giving up</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse(), timeoutMs));
        }
        /// <summary>Attempts to send the message via the supplied OLT communication object, with the specified timeout in milliseconds.</summary>
        /// <param name="olt">the OLT communication object to send the message with</param>
        /// <param name="timeoutMs">the number of milliseconds to wait for a response from the OLT before giving up</param>
        /// <returns>a SendMessageResponse containing the result of sending the request</returns>
        /// <exception cref="System.ComponentModel.Win32Exception">if the OLT returns an error on sending</exception>
        /// <exception cref="System.TimeoutException">if the OLT fails to respond within the specified timeout</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult res = this.TrySend(olt, timeoutMs);
            (res as SendRawMessageResponse).ThrowErrorExceptions();
            return res;
        }
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only successful replies are checked. A reply for a different port or register
                // throws, even though the device reported success.
                if (this.IsSuccess)
                {
                    // Mask and Val are not echoed, so only the identifying fields can be compared.
                    if (!this.Request.Port.Equals(this.Response.Port))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                    if (!this.Request.Reg.Equals(this.Response.Reg))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Reg value was {0}, is now {1}", this.Request.Reg, this.Response.Reg));
                }
            }
            public new SetOnuMdioRequest Request { get { return (SetOnuMdioRequest)base.Request; } }
            public new SetOnuMdioResponse Response { get { return (SetOnuMdioResponse)base.Response; } }
        }

        public bool Equals(SetOnuMdioRequest other)
        {
            if ((Object)other == null)
                return false;
            return base.Equals((GetOnuMdioResponseBase)other);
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
        /// The port label is cloned so the copy can be edited without changing this request's port.
        /// </summary>
        public SetOnuMdioRequest Clone()
        {
            SetOnuMdioRequest res = new SetOnuMdioRequest();
            res.Port = this.Port.Clone();
            res.Reg = this.Reg;
            res.Mask = this.Mask;
            res.Val = this.Val;
            return res;
        }

        Object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Builds the read reply the device would give after this write, so a set can be shown as
        /// the equivalent get.
        /// </summary>
        public GetOnuMdioResponse ToGetResponse()
        {
            GetOnuMdioResponse res = new GetOnuMdioResponse();
            res.Port = this.Port.Clone();
            res.Reg = this.Reg;
            res.Mask = this.Mask;
            res.Val = this.Val;
            return res;
        }
    }

    /// <summary>
    /// Shared layout for the set response and the get request: only the identifying port and
    /// register.
    /// </summary>
    public class GetOnuMdioRequestBase : PackableNotifyBase, IEquatable<GetOnuMdioRequestBase>
    {
        public GetOnuMdioRequestBase()
        {
            this.port = new PortLabel();
            this.reg = 0;
        }

        public GetOnuMdioRequestBase(PortLabel port, ushort reg)
            : this()
        {
            this.Port = port;
            this.Reg = reg;
        }

        private PortLabel port;
        public PortLabel Port
        {
            get { return this.port; }
            set
            {
                if (value == this.Port)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        private ushort reg;
        public ushort Reg
        {
            get { return this.reg; }
            set
            {
                if (value == this.Reg)
                    return;
                this.reg = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        public bool Equals(GetOnuMdioRequestBase other)
        {
            if ((Object)other == null)
                return false;
            if (this.Port.Equals(other.Port))
                return this.Reg.Equals(other.Reg);
            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write(this.Reg);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                this.Reg = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reg");
            }
        }

        /// <summary>
        /// Port label (8 bytes) plus Reg (2 bytes), giving 10 bytes in total.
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
    /// Acknowledgement for message 99. It holds only the echoed identifiers, not the written value.
    /// </summary>
    public class SetOnuMdioResponse : GetOnuMdioRequestBase, IMessageResponse, ICloneable, IEquatable<SetOnuMdioResponse>
    {
        public SetOnuMdioResponse()
        {
        }
        #region IMessagePart Members

        UInt16 IMessagePart.MessageID { get { return 99; } }

        #endregion
        public bool Equals(SetOnuMdioResponse other)
        {
            if ((Object)other == null)
                return false;
            return base.Equals((GetOnuMdioRequestBase)other);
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

        public SetOnuMdioResponse Clone()
        {
            SetOnuMdioResponse res = new SetOnuMdioResponse();
            res.Port = this.Port.Clone();
            res.Reg = this.Reg;
            return res;
        }

        Object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Turns the acknowledgement into a read of the same port and register, so the written
        /// value can be fetched back.
        /// </summary>
        public GetOnuMdioRequest ToGetRequest()
        {
            GetOnuMdioRequest res = new GetOnuMdioRequest();
            res.Port = this.Port.Clone();
            res.Reg = this.Reg;
            return res;
        }

    }
}
