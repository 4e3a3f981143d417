/*
 * Pairs a target ONU MAC and a SIP digit map with the connection used to send them. TrySet copies
 * both values into a new SetTelbezo21SipDigitMapRequest and sends it over the stored connection.
 * On success it takes TargetOnu back from the response. Set does the same and then raises any
 * error in the result as an exception. The connection comes from the constructor or
 * ReInitializeOltConnection and must be set before TrySet, because TrySend calls Send on it. Pack
 * and Unpack use the request's layout: a MAC, a 2-byte count, then the map bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent {
    /// <summary>
    /// Set TELBEZO 2.1 SIP Digit Map
    /// </summary>
    public class SetTelbezo21SipDigitMapUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<SetTelbezo21SipDigitMapUtil> {
        
        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        private MacAddress targetOnu;
        
        /// <summary>
        /// SIP Protocol Digital Map, ASCII code type
        /// </summary>
        private BoundedList<byte> sipDigitalMap;
        
        /// <summary>
        /// Null after the parameterless constructor until ReInitializeOltConnection is called.
        /// </summary>
        private OltCommunication olt;
        
        public SetTelbezo21SipDigitMapUtil(OltCommunication olt) {
            this.ReInitializeOltConnection(olt);
            targetOnu = new MacAddress();
            // No bounds are given here. The SipDigitalMap setter then only accepts lists whose
            // bounds match this one's.
            sipDigitalMap = new BoundedList<byte>();
        }
        
        public SetTelbezo21SipDigitMapUtil() : 
                this(null) {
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
        
        /// <summary>
        /// Number of elements in SIP Digital Map
        /// </summary>
        public ushort SipDigitalMapCount {
            // The cast to ushort wraps counts above 65535. For example, 65536 entries would report
            // 0, and Pack writes that value as the 2-byte count.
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
                if (((value.MinimumEntries != this.sipDigitalMap.MinimumEntries) 
                            || (value.MaximumEntries != this.sipDigitalMap.MaximumEntries))) {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.sipDigitalMap = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("SipDigitalMap"));
            }
        }
        
        /// <summary>
        /// Can be called at any time, and the next TrySet uses the new connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }
        
        public void Set() {
            this.TrySet().ThrowErrorExceptions();
        }
        
        public SetTelbezo21SipDigitMapRequest.SendResult TrySet() {
            SetTelbezo21SipDigitMapRequest request = new SetTelbezo21SipDigitMapRequest();
            request.TargetOnu = this.TargetOnu;
            // The request's setter stores the reference, so the request and this object share one
            // list during the send.
            request.SipDigitalMap = this.SipDigitalMap;
            // When the reply succeeds but echoes a different TargetOnu, the SendResult constructor
            // throws IDFieldMismatchException instead of returning a result.
            SetTelbezo21SipDigitMapRequest.SendResult setResult = request.TrySend(this.olt);
            if (setResult.IsSuccess) {
                // Because of that check, the value taken back equals the one sent. The setter
                // raises a change event only if the reference differs.
                this.TargetOnu = setResult.Response.TargetOnu;
            }
            return setResult;
        }
        
        public SetTelbezo21SipDigitMapUtil Clone() {
            // The clone reuses the same connection reference, while the MAC and the map each go
            // through their own Clone method.
            SetTelbezo21SipDigitMapUtil retObj = new SetTelbezo21SipDigitMapUtil(this.olt);
            retObj.TargetOnu = this.TargetOnu.Clone();
            retObj.SipDigitalMap = this.SipDigitalMap.Clone();
            return retObj;
        }
        
        object System.ICloneable.Clone() {
            return this.Clone();
        }
        
        public bool Equals(SetTelbezo21SipDigitMapUtil other) {
            if ((other == null)) {
                return false;
            }
            // The map is compared entry by entry, not by reference.
            return (this.TargetOnu.Equals(other.TargetOnu) && this.SipDigitalMap.EntriesEqual(other.SipDigitalMap));
        }
        
        /// <summary>
        /// Same wire layout as SetTelbezo21SipDigitMapRequest: MAC, 2-byte count, then the map bytes.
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
            // The count read from the stream sets how many bytes follow. A count of 0 leaves the
            // map empty.
            ushort SipDigitalMapCount1 = 0;
			try {
                SipDigitalMapCount1 = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("SipDigitalMapCount");
			}
            try {
                // Clearing first keeps a reused object from appending to earlier entries. For
                // example, a count of 3 reads exactly 3 bytes, and a short stream reports
                // "SipDigitalMap".
                this.SipDigitalMap.Clear();
                while ((this.SipDigitalMap.Count < SipDigitalMapCount1)) {
                    byte tmp1 = reader.ReadByte();
                    this.SipDigitalMap.Add(tmp1);
                }
            } catch (Exception) {
                throw new MessageUnpackException("SipDigitalMap");
            }
        }
    }
}
