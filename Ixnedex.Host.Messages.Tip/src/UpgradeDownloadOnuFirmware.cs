using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
    
    /// <summary>
    /// Request for message 20, which carries one TFTP frame of a unit firmware download, addressed
    /// to one ONU.
    /// </summary>
    public sealed class UpgradeDownloadOnuFirmwareRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<UpgradeDownloadOnuFirmwareRequest> {
        
        private MacAddress onuMac;
        
        private BoundedList<byte> tftpFrame;
        
        public UpgradeDownloadOnuFirmwareRequest() {
            this.onuMac = new MacAddress();
            this.tftpFrame = new BoundedList<byte>();
        }
        
        public UpgradeDownloadOnuFirmwareRequest(MacAddress onuMac, IEnumerable<byte> tftpFrame) : 
                this() {
            this.OnuMac = onuMac;
            // The bytes are appended to the bounded list created by the default constructor, so
            // any limits that BoundedList enforces on Add apply here.
            this.TftpFrame.AddRange(tftpFrame);
        }
        
        /// <summary>
        /// The ONU to upgrade.
        /// </summary>
        public MacAddress OnuMac {
            get {
                return this.onuMac;
            }
            set {
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.onuMac = value;
            }
        }
        
        /// <summary>
        /// TFTP frame sent by GPON ONU to download firmware image from Host Interface. This TFTP frame is downloaded for every 512 bytes
        /// </summary>
        public BoundedList<byte> TftpFrame {
            get {
                return this.tftpFrame;
            }
            set {
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                // A replacement list must have the same entry bounds as the current one, so a
                // caller cannot widen or narrow the frame limits by swapping the list.
                if (((value.MinimumEntries != this.tftpFrame.MinimumEntries) 
                            || (value.MaximumEntries != this.tftpFrame.MaximumEntries))) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.tftpFrame = value;
            }
        }
        
        /// <summary>
        /// Message ID of this message
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 20;
            }
        }
        
        public UpgradeDownloadOnuFirmwareRequest.SendResult Send(OltCommunication olt) {
            return new UpgradeDownloadOnuFirmwareRequest.SendResult(olt.Send(this, new UpgradeDownloadOnuFirmwareResponse()));
        }
        
        public UpgradeDownloadOnuFirmwareRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            return new UpgradeDownloadOnuFirmwareRequest.SendResult(olt.Send(this, new UpgradeDownloadOnuFirmwareResponse(), timeout));
        }
        
        public UpgradeDownloadOnuFirmwareRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
            return new UpgradeDownloadOnuFirmwareRequest.SendResult(olt.Send(this, new UpgradeDownloadOnuFirmwareResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Determines whether the two instances of UpgradeDownloadOnuFirmwareRequest are equal based on their value 
        /// </summary>
        public bool Equals(UpgradeDownloadOnuFirmwareRequest other) {
            if ((((object)(other)) == null)) {
                return false;
            }
            // EntriesEqual compares the frame contents, not the identity of the list.
            return (this.OnuMac.Equals(other.OnuMac) && this.TftpFrame.EntriesEqual(other.TftpFrame));
        }
        
        public override void Pack(BinaryWriter writer) {
            this.OnuMac.Pack(writer);
            // The frame is written as raw bytes with no length prefix. Its size is recoverable
            // only from the end of the message.
            for (int i = 0; (i < this.TftpFrame.Count); i = (i + 1)) {
                writer.Write(this.TftpFrame[i]);
            }
        }
        
        public override void Unpack(BinaryReader reader) {
            this.OnuMac.Unpack(reader);
            // The list is cleared first so that unpacking into a reused instance does not append
            // to old bytes.
            this.TftpFrame.Clear();
            // Every byte left in the underlying stream is taken as frame data. This requires the
            // stream to hold exactly one message, and it requires a seekable stream because it
            // reads Length.
            while ((reader.BaseStream.Position < reader.BaseStream.Length)) {
                byte tmp;
                tmp = reader.ReadByte();
                this.TftpFrame.Add(tmp);
            }
        }
        
        /// <summary>
        /// Gets the number of bytes needed to serialize this instance 
        /// </summary>
        public int GetByteLength() {
            int runningTotal = 0;
            runningTotal = (runningTotal + 6);
            // The total is 6 for the MAC plus one per frame byte. For example, a 512-byte frame
            // packs to 518 bytes.
            runningTotal = (runningTotal + this.TftpFrame.Count);
            return runningTotal;
        }
        
        /// <summary>
        /// Creates a deep-copy of this instance 
        /// </summary>
        public UpgradeDownloadOnuFirmwareRequest Clone() {
            UpgradeDownloadOnuFirmwareRequest copy_of_this = new UpgradeDownloadOnuFirmwareRequest();
            copy_of_this.OnuMac = this.OnuMac.Clone();
            // The cloned list keeps the same bounds, so assigning it passes the setter's bounds
            // check.
            copy_of_this.TftpFrame = this.TftpFrame.Clone();
            return copy_of_this;
        }
        
        /// <summary>
        /// Creates a deep-copy of this instance 
        /// </summary>
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Construction fails if a successful reply echoes a different ONU MAC than the one
        /// requested.
        /// </summary>
        public sealed class SendResult : SendMessageResponse {
            
            internal SendResult(SendMessageResponse result) : 
                    base(result) {
                if ((this.IsSuccess && (Request.OnuMac.Equals(Response.OnuMac) == false))) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }
            
            /// <summary>
            /// The request we sent; Only valid if IsSuccess
            /// </summary>
            public new UpgradeDownloadOnuFirmwareRequest Request {
                get {
                    return ((UpgradeDownloadOnuFirmwareRequest)(base.Request));
                }
            }
            
            /// <summary>
            /// The response we got.
            /// Only valid if IsSuccess; DefaultResponse(MessageResult) if it is false
            /// </summary>
            public new UpgradeDownloadOnuFirmwareResponse Response {
                get {
                    return ((UpgradeDownloadOnuFirmwareResponse)(base.Response));
                }
            }
        }
    }
    
    /// <summary>
    /// Response for message 20. It has the same layout as the request: an ONU MAC followed by the
    /// TFTP frame bytes up to the end of the stream.
    /// </summary>
    public sealed class UpgradeDownloadOnuFirmwareResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<UpgradeDownloadOnuFirmwareResponse> {
        
        private MacAddress onuMac;
        
        private BoundedList<byte> tftpFrame;
        
        public UpgradeDownloadOnuFirmwareResponse() {
            this.onuMac = new MacAddress();
            this.tftpFrame = new BoundedList<byte>();
        }
        
        /// <summary>
        /// The ONU to upgrade.
        /// </summary>
        public MacAddress OnuMac {
            get {
                return this.onuMac;
            }
            set {
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                this.onuMac = value;
            }
        }
        
        /// <summary>
        /// TFTP frame sent by GPON ONU to download firmware image from Host Interface. This TFTP frame is downloaded for every 512 bytes
        /// </summary>
        public BoundedList<byte> TftpFrame {
            get {
                return this.tftpFrame;
            }
            set {
                if ((value == null)) {
                    throw new ArgumentNullException();
                }
                if (((value.MinimumEntries != this.tftpFrame.MinimumEntries) 
                            || (value.MaximumEntries != this.tftpFrame.MaximumEntries))) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.tftpFrame = value;
            }
        }
        
        /// <summary>
        /// Message ID of this message
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 20;
            }
        }
        
        /// <summary>
        /// Determines whether the two instances of UpgradeDownloadOnuFirmwareResponse are equal based on their value 
        /// </summary>
        public bool Equals(UpgradeDownloadOnuFirmwareResponse other) {
            if ((((object)(other)) == null)) {
                return false;
            }
            return (this.OnuMac.Equals(other.OnuMac) && this.TftpFrame.EntriesEqual(other.TftpFrame));
        }
        
        public override void Pack(BinaryWriter writer) {
            this.OnuMac.Pack(writer);
            for (int i = 0; (i < this.TftpFrame.Count); i = (i + 1)) {
                writer.Write(this.TftpFrame[i]);
            }
        }
        
        public override void Unpack(BinaryReader reader) {
            this.OnuMac.Unpack(reader);
            this.TftpFrame.Clear();
            // As in the request, the frame runs to the end of the stream, so any bytes after this
            // message in the same stream would be absorbed into the frame.
            while ((reader.BaseStream.Position < reader.BaseStream.Length)) {
                byte tmp;
                tmp = reader.ReadByte();
                this.TftpFrame.Add(tmp);
            }
        }
        
        /// <summary>
        /// Gets the number of bytes needed to serialize this instance 
        /// </summary>
        public int GetByteLength() {
            int runningTotal = 0;
            runningTotal = (runningTotal + 6);
            runningTotal = (runningTotal + this.TftpFrame.Count);
            return runningTotal;
        }
        
        /// <summary>
        /// Creates a deep-copy of this instance 
        /// </summary>
        public UpgradeDownloadOnuFirmwareResponse Clone() {
            UpgradeDownloadOnuFirmwareResponse copy_of_this = new UpgradeDownloadOnuFirmwareResponse();
            copy_of_this.OnuMac = this.OnuMac.Clone();
            copy_of_this.TftpFrame = this.TftpFrame.Clone();
            return copy_of_this;
        }
        
        /// <summary>
        /// Creates a deep-copy of this instance 
        /// </summary>
        object ICloneable.Clone() {
            return this.Clone();
        }
    }
}
