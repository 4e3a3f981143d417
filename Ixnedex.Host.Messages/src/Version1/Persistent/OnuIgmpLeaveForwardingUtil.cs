/*
 * Keeps one ONU's IGMP unknown-leave forwarding setting in memory, raises PropertyChanged when a
 * value changes, and syncs with the OLT. TryGet sends a Get request for the current Onu and copies
 * a successful reply into the properties. TrySet sends both values and takes back only Onu. Get
 * and Set wrap these and call ThrowErrorExceptions on the result. The same state packs as Onu's
 * bytes followed by a single Forwarding byte.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent {
    public class OnuIgmpLeaveForwardingUtil : PackableNotifyBase, ICloneable, IEquatable<OnuIgmpLeaveForwardingUtil> {
        /// <summary>
        /// The parameterless constructor leaves this null. ReInitializeOltConnection replaces it at
        /// any time, and Get and Set use whatever value it holds at the time of the call.
        /// </summary>
        OltCommunication olt;
        public OnuIgmpLeaveForwardingUtil(OltCommunication olt) {
            ReInitializeOltConnection(olt);
			onu = new MacAddress();
			// A new instance starts with an empty MacAddress and the Standard forwarding value.
			forwarding = OnuIgmpUnknownLeaveForwarding.Standard;
        }
        public OnuIgmpLeaveForwardingUtil() : this(null) { }

        MacAddress onu; public MacAddress Onu {
            get { return onu; }
            set {
                // Assigning the current value returns early without an event. Assigning null
                // throws, so Onu stays non-null after construction.
                if(value == Onu) return;
                if(value == null) throw new ArgumentNullException();
                onu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
            }
        }
        OnuIgmpUnknownLeaveForwarding forwarding; public OnuIgmpUnknownLeaveForwarding Forwarding {
            get { return forwarding; }
            set {
                // PropertyChanged fires only when the value actually differs.
                if(value == Forwarding) return;
                forwarding = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Forwarding"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }
        public void Get() {
            TryGet().ThrowErrorExceptions();
        }
        public GetOnuIgmpLeaveForwardingRequest.SendResult TryGet() {
            var req = new GetOnuIgmpLeaveForwardingRequest();
            // The request is given this object's own MacAddress instance, not a clone.
            req.Onu = Onu;
            var res = req.TrySend(olt);
            if(res.IsSuccess) {
                // Reply values pass through the setters, so an event is raised only for a value
                // that changed.
                Onu = res.Response.Onu;
                Forwarding = res.Response.Forwarding;
            }
            return res;
        }
        public void Set() {
            TrySet().ThrowErrorExceptions();
        }
        public SetOnuIgmpLeaveForwardingRequest.SendResult TrySet() {
            var req = new SetOnuIgmpLeaveForwardingRequest();
            req.Onu = Onu;
            req.Forwarding = Forwarding;
            var res = req.TrySend(olt);
            if(res.IsSuccess) {
                // After a successful Set only Onu is refreshed. Forwarding keeps the value that
                // was sent.
                Onu = res.Response.Onu;
            }
            return res;
        }
        public OnuIgmpLeaveForwardingUtil Clone() {
            // The clone shares the same OLT connection but gets its own MacAddress.
            var clone = new OnuIgmpLeaveForwardingUtil(olt);
            clone.Onu = Onu.Clone();
            clone.Forwarding = Forwarding;
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }
        public bool Equals(OnuIgmpLeaveForwardingUtil other) {
            if((object)other == null) return false;
            // Equality covers only Onu and Forwarding. The connection is not compared.
            return Onu.Equals(other.Onu)
                && Forwarding.Equals(other.Forwarding)
            ;
        }
        /// <summary>
        /// Layout: Onu's own packed bytes, then Forwarding written as one byte. Unpack reads the
        /// same order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            Onu.Pack(writer);
            writer.Write((byte)Forwarding);
        }

        public override void Unpack(BinaryReader reader) {
            try {
				// Onu is filled in place, so this step raises no PropertyChanged. Any failure
				// becomes a MessageUnpackException naming the field.
				Onu.Unpack(reader);
			} catch(Exception) {
				throw new MessageUnpackException("Onu");
			}
            try {
				// One byte is cast to the forwarding type and set through the setter, which raises
				// PropertyChanged if the value changed. A read failure is reported as the
				// Forwarding field.
				Forwarding = (OnuIgmpUnknownLeaveForwarding)reader.ReadByte();
			} catch(Exception) {
				throw new MessageUnpackException("Forwarding");
			}
        }
    }
}
