namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using OltCommunicationLib;

    /// <summary>
    /// A Message object representing a UpgradeDownloadOnuFirmware Request
    /// </summary>
    public class UpgradeDownloadOnuFirmwareRequest : PackableNotifyBase, IMessageRequest, IEquatable<UpgradeDownloadOnuFirmwareRequest>
    {
        private MacAddress onuMac;
        private BoundedList<byte> tftpFrame;

        /// <summary>
        /// Initializes a new instance of the UpgradeDownloadOnuFirmwareRequest class
        /// </summary>
        public UpgradeDownloadOnuFirmwareRequest()
        {
            onuMac = new MacAddress();
            tftpFrame = new BoundedList<byte>();
        }
        public UpgradeDownloadOnuFirmwareRequest(MacAddress onuMac, IEnumerable<byte> tftpFrame)
            : this()
        {
            OnuMac = onuMac;
            TftpFrame.AddRange(tftpFrame);
        }
        public UpgradeDownloadOnuFirmwareRequest(MacAddress onuMac, params byte[] tftpFrame)
            : this()
        {
            OnuMac = onuMac;
            TftpFrame.AddRange((IEnumerable<byte>)tftpFrame);
        }


        /// <summary>
        /// Gets or sets ONU MAC address to program
        /// </summary>
        public MacAddress OnuMac
        {
            get
            {
                return onuMac;
            }

            set
            {
                // Comparison runs before the null check, so assigning null when the current value
                // is non-null still reaches the throw; an equal value returns early and raises no
                // PropertyChanged.
                if (value == OnuMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Gets or sets TFTP frame (if any) to receive as part of upgrade 
        /// </summary>
        public BoundedList<byte> TftpFrame
        {
            get
            {
                return tftpFrame;
            }

            set
            {
                if (value == TftpFrame)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must carry the same entry bounds as the current one, so the
                // limits set at construction can never be widened or narrowed through this setter.
                if (value.MinimumEntries != tftpFrame.MinimumEntries ||
                    value.MaximumEntries != tftpFrame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                tftpFrame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
            }
        }

        /// <summary>
        /// Gets 2 byte Message ID of this Message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Request and response share message ID 20; the descriptor registers the same
                // number, so all three must change together.
                return 20;
            }
        }

        /// <summary>
        /// Sends message over the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message.</param>
        /// <exception cref="OltCommunicationTimeoutException">Thrown if no response is received.</exception>
        /// <returns>Returns a copy of the Response.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed in for the reply to be unpacked into; this request
            // itself is passed by reference, not copied here.
            return new SendResult(olt.Send(this, new UpgradeDownloadOnuFirmwareResponse()));
        }

        /// <summary>
        /// Sends message over the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message.</param>
        /// <exception cref="OltCommunicationTimeoutException">Thrown if no response is received.</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if ID fields changed during execution of request/response (i.e. fields used to match Response to Request).</exception>
        /// <returns>Returns a copy of the Response.</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Only the Send overloads raise recorded errors; the TrySend overloads return them
            // inside the result for the caller to inspect.
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends message over the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message.</param>
        /// <param name="timeout">Amount of time to wait for response.</param>
        /// <exception cref="OltCommunicationTimeoutException">Thrown if no response is received.</exception>
        /// <returns>Returns a copy of the Response.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new UpgradeDownloadOnuFirmwareResponse(), timeout));
        }

        /// <summary>
        /// Sends message over the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message.</param>
        /// <param name="timeout">Amount of time to wait for response.</param>
        /// <exception cref="OltCommunicationTimeoutException">Thrown if no response is received.</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if ID fields changed during execution of request/response (i.e. fields used to match Response to Request).</exception>
        /// <returns>Returns a copy of the Response.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends message over the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message.</param>
        /// <param name="timeoutMs">Amount of time to wait for response in milliseconds.</param>
        /// <exception cref="OltCommunicationTimeoutException">Thrown if no response is received.</exception>
        /// <returns>Returns a copy of the Response.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new UpgradeDownloadOnuFirmwareResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends message over the given <see cref="OltCommunication"/> object.
        /// </summary>
        /// <param name="olt">OltCommunication object to send message.</param>
        /// <param name="timeoutMs">Amount of time to wait for response in milliseconds.</param>
        /// <exception cref="OltCommunicationTimeoutException">Thrown if no response is received.</exception>
        /// <exception cref="IDFieldMismatchException">Thrown if ID fields changed during execution of request/response (i.e. fields used to match Response to Request).</exception>
        /// <returns>Returns a copy of the Response.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Equality compares the MAC and the frame bytes entry by entry, not list identity, so two
        /// separately built requests with the same contents are equal.
        /// </summary>
        public bool Equals(UpgradeDownloadOnuFirmwareRequest other)
        {
            if (other == null) { return false; }
            return 
                OnuMac.Equals(other.OnuMac) &&
                TftpFrame.EntriesEqual(other.TftpFrame);
        }

        /// <summary>
        /// Packs (Serializes) this Message into the given writer.
        /// </summary>
        /// <param name="writer">Where this Message will be packed.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout is the MAC followed directly by the raw frame bytes, with no length
            // prefix; the frame's size is known only from where the message ends.
            OnuMac.Pack(writer);
            for (int ii = 0; ii < TftpFrame.Count; ii++)
            {
                writer.Write(TftpFrame[ii]);
            }

        }

        /// <summary>
        /// Unpacks this Message from the give reader.
        /// </summary>
        /// <param name="reader">Where the Message comes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is wrapped separately so an unpack failure names the field that could not
            // be read.
            try {
                OnuMac.Unpack(reader);
            }
            catch (Exception) {
                throw new MessageUnpackException("OnuMac");
            }

            try {
                // Clearing first keeps bytes from an earlier unpack from being prepended to the
                // new frame.
                TftpFrame.Clear();
                // The frame takes every byte left in the stream, so the reader must be limited to
                // this one message; any trailing data would be absorbed into the frame.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte val = reader.ReadByte();
                    TftpFrame.Add(val);
                }
            }
            catch (Exception) {
                // A failure here also covers the list refusing an Add, for example when the bytes
                // left exceed the list's maximum entries.
                throw new MessageUnpackException("TftpFrame");
            }

        }

        /// <summary>
        /// Finds the length of this Message when packed (Serialized)
        /// </summary>
        /// <returns>This length of the Message once packed.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // Six bytes for the MAC address. Example: a 512-byte frame packs to 6 + 512 = 518
            // bytes.
            length += 6;
            length += TftpFrame.Count;
            return length;
        }

        /// <summary>
        /// Performs a deep copy, the copy of the original Message will
        /// contain is a separate object.
        /// </summary>
        /// <returns>A copy of this Message.</returns>
        public UpgradeDownloadOnuFirmwareRequest Clone()
        {
            var n = new UpgradeDownloadOnuFirmwareRequest();
            // Clone copies the MAC and frame so the copy shares no mutable list or address with
            // the original.
            n.OnuMac = this.OnuMac.Clone();
            n.TftpFrame = this.TftpFrame.Clone();
            return n;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Wrapper for the SendResult where the request/response parameters are casted
        /// to the correct message type.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps a completed exchange and checks that the reply names the same ONU as the
            /// request; a mismatch throws here during construction, even from TrySend.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success, since a failed exchange may carry no usable
                // response.
                if (IsSuccess && !Request.OnuMac.Equals(Response.OnuMac)) 
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! {0} value was {1}, is now {2}", "OnuMac", Request.OnuMac, Response.OnuMac));
                }

            }

            /// <summary>
            /// Gets request used in conversation
            /// </summary>
            public UpgradeDownloadOnuFirmwareRequest Request
            {
                // Cast is valid because the result is only built from a send that used this
                // request type and its matching response type.
                get { return (UpgradeDownloadOnuFirmwareRequest)base.Request; }
            }

            /// <summary>
            /// Gets response message from ONT
            /// </summary>
            public UpgradeDownloadOnuFirmwareResponse Response
            {
                get { return (UpgradeDownloadOnuFirmwareResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// A Message object representing a UpgradeDownloadOnuFirmware Response
    /// </summary>
    public class UpgradeDownloadOnuFirmwareResponse : PackableNotifyBase, IMessageResponse, IEquatable<UpgradeDownloadOnuFirmwareResponse>
    {
        private MacAddress onuMac;
        private BoundedList<byte> tftpFrame;

        /// <summary>
        /// Initializes a new instance of the UpgradeDownloadOnuFirmwareResponse class
        /// </summary>
        public UpgradeDownloadOnuFirmwareResponse()
        {
            onuMac = new MacAddress();
            tftpFrame = new BoundedList<byte>();
        }

        /// <summary>
        /// Gets or sets ONU MAC address to program
        /// </summary>
        public MacAddress OnuMac
        {
            get
            {
                return onuMac;
            }

            set
            {
                // Same rule as the request: an unchanged value is ignored and a null one is
                // rejected.
                if (value == OnuMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Gets or sets TFTP frame (if any) to receive as part of upgrade 
        /// </summary>
        public BoundedList<byte> TftpFrame
        {
            get
            {
                return tftpFrame;
            }

            set
            {
                if (value == TftpFrame)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // As in the request, replacement lists must keep the original minimum and maximum
                // entry counts.
                if (value.MinimumEntries != tftpFrame.MinimumEntries ||
                    value.MaximumEntries != tftpFrame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                tftpFrame = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TftpFrame"));
            }
        }

        /// <summary>
        /// Gets 2 byte Message ID of this Message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Must match the request's ID and the descriptor's ID 20 so replies pair with
                // requests.
                return 20;
            }
        }

        public bool Equals(UpgradeDownloadOnuFirmwareResponse other)
        {
            if (other == null) { return false; }
            return 
                OnuMac.Equals(other.OnuMac) &&
                TftpFrame.EntriesEqual(other.TftpFrame);
        }

        /// <summary>
        /// Packs (Serializes) this Message into the given writer.
        /// </summary>
        /// <param name="writer">Where this Message will be packed.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Same layout as the request: MAC, then frame bytes to the end of the message.
            OnuMac.Pack(writer);
            for (int ii = 0; ii < TftpFrame.Count; ii++)
            {
                writer.Write(TftpFrame[ii]);
            }

        }

        /// <summary>
        /// Unpacks this Message from the give reader.
        /// </summary>
        /// <param name="reader">Where the Message comes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            try {
                OnuMac.Unpack(reader);
            }
            catch (Exception) {
                throw new MessageUnpackException("OnuMac");
            }

            try {
                TftpFrame.Clear();
                // Reads until the stream ends, so the stream must hold only this response.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte val = reader.ReadByte();
                    TftpFrame.Add(val);
                }
            }
            catch (Exception) {
                throw new MessageUnpackException("TftpFrame");
            }

        }

        /// <summary>
        /// Finds the length of this Message when packed (Serialized)
        /// </summary>
        /// <returns>This length of the Message once packed.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 6;
            // Example: a reply with a 4-byte frame is 6 + 4 = 10 bytes.
            length += TftpFrame.Count;
            return length;
        }

        /// <summary>
        /// Performs a deep copy, the copy of the original Message will
        /// contain is a separate object.
        /// </summary>
        /// <returns>A copy of this Message.</returns>
        public UpgradeDownloadOnuFirmwareResponse Clone()
        {
            var n = new UpgradeDownloadOnuFirmwareResponse();
            n.OnuMac = this.OnuMac.Clone();
            n.TftpFrame = this.TftpFrame.Clone();
            return n;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
    internal class UpgradeDownloadOnuFirmwareDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Ties both message classes to ID 20 and places the message under the TFTP category.
        /// </summary>
        public UpgradeDownloadOnuFirmwareDescriptor()
            : base(typeof(UpgradeDownloadOnuFirmwareRequest), typeof(UpgradeDownloadOnuFirmwareResponse), 20, "UpgradeDownloadOnuFirmware", "Upgrade/Download ONU Firmware", "Starts/continues an ONU firmware upgrade sequence", Categories.Tftp)
        {
        }

        /// <summary>
        /// Gets all request converters
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters are registered, so request and response are used only in this one
            // shape.
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Gets all response converters
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
				new UpgradeDownloadOnuFirmware_IDField_OnuMacFieldDescriptor(),
				new UpgradeDownloadOnuFirmware_Request_TftpFrameFieldDescriptor(),
				new UpgradeDownloadOnuFirmware_Response_TftpFrameFieldDescriptor()
			};
        }

        /// <summary>
        /// OnuMac is the only ID field; it is what SendResult compares to pair a reply with its
        /// request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
				new UpgradeDownloadOnuFirmware_IDField_OnuMacFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
				new UpgradeDownloadOnuFirmware_IDField_OnuMacFieldDescriptor(),
				new UpgradeDownloadOnuFirmware_Request_TftpFrameFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
				new UpgradeDownloadOnuFirmware_IDField_OnuMacFieldDescriptor(),
				new UpgradeDownloadOnuFirmware_Response_TftpFrameFieldDescriptor()
			};
        }
    }

    internal class UpgradeDownloadOnuFirmware_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, UpgradeDownloadOnuFirmwareRequest, UpgradeDownloadOnuFirmwareResponse>
    {
        public UpgradeDownloadOnuFirmware_IDField_OnuMacFieldDescriptor() :
        base("OnuMac", "ONU MAC", "Target ONU MAC address")
        {
        }

        public override MacAddress GetValue(UpgradeDownloadOnuFirmwareRequest parent)
        {
            return parent.OnuMac;
        }

        public override void SetValue(UpgradeDownloadOnuFirmwareRequest parent, MacAddress value)
        {
            parent.OnuMac = value;
        }

        public override MacAddress GetValue(UpgradeDownloadOnuFirmwareResponse parent)
        {
            return parent.OnuMac;
        }

        public override void SetValue(UpgradeDownloadOnuFirmwareResponse parent, MacAddress value)
        {
            parent.OnuMac = value;
        }

    }

    internal class UpgradeDownloadOnuFirmware_Request_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, UpgradeDownloadOnuFirmwareRequest>
    {
        public UpgradeDownloadOnuFirmware_Request_TftpFrameFieldDescriptor() :
        base("TftpFrame", "Tftp Frame", "TFTP frame bytes")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // All list limits are left unset, so no length or value range is imposed on the frame
            // through this field.
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(UpgradeDownloadOnuFirmwareRequest parent)
        {
            return parent.TftpFrame;
        }

        public override void SetValue(UpgradeDownloadOnuFirmwareRequest parent, BoundedList<byte> value)
        {
            parent.TftpFrame = value;
        }

    }

    internal class UpgradeDownloadOnuFirmware_Response_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, UpgradeDownloadOnuFirmwareResponse>
    {
        public UpgradeDownloadOnuFirmware_Response_TftpFrameFieldDescriptor() :
        base("TftpFrame", "Tftp Frame", "TFTP frame bytes")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(UpgradeDownloadOnuFirmwareResponse parent)
        {
            return parent.TftpFrame;
        }

        public override void SetValue(UpgradeDownloadOnuFirmwareResponse parent, BoundedList<byte> value)
        {
            parent.TftpFrame = value;
        }

    }

}
