using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Set TELBEZO 2.1 SIP Digit Map
    /// </summary>
    public class SetTelbezo21SipDigitMapRequest : PackableNotifyBase, IMessageRequest, System.ICloneable, System.IEquatable<SetTelbezo21SipDigitMapRequest> 
    {
        
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        private MacAddress targetOnu;
        
        /// <summary>
        /// SIP Protocol Digital Map, ASCII code type
        /// </summary>
        private BoundedList<byte> sipDigitalMap;
        
        /// <summary>
        /// Both fields start as empty objects and are never null, so Pack, Equals and GetByteLength
        /// can use them without a null check.
        /// </summary>
        public SetTelbezo21SipDigitMapRequest() {
            targetOnu = new MacAddress();
            sipDigitalMap = new BoundedList<byte>();
        }
        
        public SetTelbezo21SipDigitMapRequest(MacAddress targetOnu, IEnumerable<byte> sipDigitalMap) : 
                this() {
            this.TargetOnu = targetOnu;
            this.SipDigitalMap.AddRange(sipDigitalMap);
        }
        
        public SetTelbezo21SipDigitMapRequest(MacAddress targetOnu, params byte[] sipDigitalMap) : 
                this() {
            this.TargetOnu = targetOnu;
            this.SipDigitalMap.AddRange(sipDigitalMap);
        }
        
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu {
            get {
                return this.targetOnu;
            }
            set {
                // Returning early on the same value means no change event is raised for a no-op
                // assignment.
                if ((value == this.TargetOnu)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                this.targetOnu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        
        /// <summary>
        /// Number of elements in SIP Digital Map
        /// </summary>
        public ushort SipDigitalMapCount {
            // The count is derived from the list, so it can never disagree with the bytes sent. A
            // list longer than 65535 entries would be cut down by the cast and no longer match the
            // bytes written.
            get {
                return ((ushort)(this.SipDigitalMap.Count));
            }
        }
        
        /// <summary>
        /// SIP Protocol Digital Map, ASCII code type
        /// </summary>
        public BoundedList<byte> SipDigitalMap {
            get {
                return this.sipDigitalMap;
            }
            set {
                if ((value == this.SipDigitalMap)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                // A new list must keep the current entry bounds, so a caller cannot swap in a list
                // with different size limits.
                if (((value.MinimumEntries != this.sipDigitalMap.MinimumEntries) 
                            || (value.MaximumEntries != this.sipDigitalMap.MaximumEntries))) {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.sipDigitalMap = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SipDigitalMap"));
            }
        }
        
        ushort IMessagePart.MessageID {
            get {
                // Must match the ID registered in SetTelbezo21SipDigitMapDescriptor (625), and the
                // same ID is used by the response.
                return 625;
            }
        }
        
        /// <summary>
        /// Sends this message through the specified connection and attempts to get a response with the default timeout.
        /// </summary>
        /// <param name="olt">The communication connection to use.</param>
        /// <returns>A Send Result</returns>
        public SendResult TrySend(OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetTelbezo21SipDigitMapResponse()));
        }
        
        /// <summary>
        /// Sends this message through the specified connection and attempts to get a response with the default timeout.
        /// </summary>
        /// <param name="olt">The communication connection to use.</param>
        /// <returns>A Send Result</returns>
        public SendResult Send(OltCommunication olt) {
            // Send is TrySend plus throwing on any error the result records; use TrySend to
            // inspect failures instead.
            SendResult retObj = this.TrySend(olt);
            retObj.ThrowErrorExceptions();
            return retObj;
        }
        
        /// <summary>
        /// Sends this message through the specified connection and attempts to get a response with the given timeout.
        /// </summary>
        /// <param name="olt">The communication connection to use.</param>
        /// <param name="timeout">The time to wait for the response.</param>
        /// <returns>A Send Result</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetTelbezo21SipDigitMapResponse(), timeout));
        }
        
        /// <summary>
        /// Sends this message through the specified connection and attempts to get a response with the given timeout.
        /// </summary>
        /// <param name="olt">The communication connection to use.</param>
        /// <param name="timeout">The time to wait for the response.</param>
        /// <returns>A Send Result</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult retObj = this.TrySend(olt, timeout);
            retObj.ThrowErrorExceptions();
            return retObj;
        }
        
        /// <summary>
        /// Sends this message through the specified connection and attempts to get a response with the given timeout.
        /// </summary>
        /// <param name="olt">The communication connection to use.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for the response.</param>
        /// <returns>A Send Result</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetTelbezo21SipDigitMapResponse(), timeoutMs));
        }
        
        /// <summary>
        /// Sends this message through the specified connection and attempts to get a response with the given timeout.
        /// </summary>
        /// <param name="olt">The communication connection to use.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for the response.</param>
        /// <returns>A Send Result</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult retObj = this.TrySend(olt, timeoutMs);
            retObj.ThrowErrorExceptions();
            return retObj;
        }
        
        public bool Equals(SetTelbezo21SipDigitMapRequest other) {
            if ((other == null)) {
                return false;
            }
            // Lists are compared by their entries, not by reference, so two clones with the same
            // bytes are equal.
            return (this.TargetOnu.Equals(other.TargetOnu) && this.SipDigitalMap.EntriesEqual(other.SipDigitalMap));
        }
        
        /// <summary>
        /// Wire layout: 6-byte MAC, then a 2-byte count, then one byte per map entry. For example,
        /// a 5-character map is 6 + 2 + 5 = 13 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            this.TargetOnu.Pack(writer);
            writer.Write(this.SipDigitalMapCount);
            for (int u = 0; (u < this.SipDigitalMap.Count); u = (u + 1)) {
                writer.Write(this.SipDigitalMap[u]);
            }
        }
        
        public override void Unpack(BinaryReader reader) {
			try {
				this.TargetOnu.Unpack(reader);
            } catch (Exception) {
				throw new MessageUnpackException("TargetOnu");
            }
            // The count is read into a local rather than the property, since SipDigitalMapCount is
            // derived from the list.
            ushort SipDigitalMapCount1 = 0;
			try {
                SipDigitalMapCount1 = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("SipDigitalMapCount");
			}
            try {
                // Clear first so that reusing an instance does not add to old entries. A count of
                // 0 leaves the map empty.
                this.SipDigitalMap.Clear();
                while ((this.SipDigitalMap.Count < SipDigitalMapCount1)) {
                    byte tmp1 = reader.ReadByte();
                    this.SipDigitalMap.Add(tmp1);
                }
            } catch (Exception) {
                throw new MessageUnpackException("SipDigitalMap");
            }
        }
        
        /// <summary>
        /// Must follow Pack: 6 bytes for the MAC, 2 for the count, plus the number of map bytes.
        /// </summary>
        public virtual int GetByteLength() {
            int length = 0;
            length = (length + 6);
            length = (length + 2);
            length = (length + this.SipDigitalMap.Count);
            return length;
        }
        
        /// <summary>
        /// Deep copy: the MAC and the list are cloned, so changing the clone leaves this request
        /// unchanged.
        /// </summary>
        public new SetTelbezo21SipDigitMapRequest Clone() {
            SetTelbezo21SipDigitMapRequest retObj = new SetTelbezo21SipDigitMapRequest();
            retObj.TargetOnu = this.TargetOnu.Clone();
            retObj.SipDigitalMap = this.SipDigitalMap.Clone();
            return retObj;
        }
        
        object System.ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Wraps the result of a call to Send by providing additional information about the Request and Response objects.
        /// </summary>
        public class SendResult : SendMessageResponse 
         {
            
            internal SendResult(SendMessageResponse result) : 
                    base(result) {
                // A successful reply must name the same ONU as the request; otherwise the
                // constructor throws rather than pairing a reply with the wrong ONU.
                if ((this.IsSuccess && !this.Request.TargetOnu.Equals(this.Response.TargetOnu))) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", this.Request.TargetOnu, this.Response.TargetOnu));
                }
            }
            
            public new SetTelbezo21SipDigitMapRequest Request {
                get {
                    return ((SetTelbezo21SipDigitMapRequest)((object)(base.Request)));
                }
            }
            
            public new SetTelbezo21SipDigitMapResponse Response {
                get {
                    return ((SetTelbezo21SipDigitMapResponse)((object)(base.Response)));
                }
            }
        }
    }
}
