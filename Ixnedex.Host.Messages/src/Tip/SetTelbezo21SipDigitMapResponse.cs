/*
 * The reply to the SIP digit map set. It carries only the target ONU MAC, which the request's
 * SendResult compares with the MAC that was sent. Pack and Unpack handle that MAC alone, and
 * GetByteLength reports its 6 bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Set TELBEZO 2.1 SIP Digit Map
    /// </summary>
    public class SetTelbezo21SipDigitMapResponse : PackableNotifyBase, IMessageResponse, System.ICloneable, System.IEquatable<SetTelbezo21SipDigitMapResponse> 
    {
        
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        private MacAddress targetOnu;
        
        /// <summary>
        /// Creates a MacAddress up front so Unpack has an object to fill in place.
        /// </summary>
        public SetTelbezo21SipDigitMapResponse() {
            targetOnu = new MacAddress();
        }
        
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu {
            get {
                return this.targetOnu;
            }
            set {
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
        
        ushort IMessagePart.MessageID {
            get {
                // The same ID 625 as the request and the descriptor, since request and response
                // share one message ID.
                return 625;
            }
        }
        
        public bool Equals(SetTelbezo21SipDigitMapResponse other) {
            if ((other == null)) {
                return false;
            }
            return (this.TargetOnu.Equals(other.TargetOnu));
        }
        
        public override void Pack(BinaryWriter writer) {
            this.TargetOnu.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
			try {
				// The existing MacAddress reads itself from the stream. Any failure is reported
				// under "TargetOnu".
				this.TargetOnu.Unpack(reader);
            } catch (Exception) {
				throw new MessageUnpackException("TargetOnu");
            }
        }
        
        public virtual int GetByteLength() {
            int length = 0;
            // A MAC address is 6 bytes, the same amount the request counts for its TargetOnu.
            length = (length + 6);
            return length;
        }
        
        public new SetTelbezo21SipDigitMapResponse Clone() {
            SetTelbezo21SipDigitMapResponse retObj = new SetTelbezo21SipDigitMapResponse();
            // Uses the MAC's own Clone rather than assigning this object's reference.
            retObj.TargetOnu = this.TargetOnu.Clone();
            return retObj;
        }
        
        object System.ICloneable.Clone() {
            return this.Clone();
        }
    }
}
