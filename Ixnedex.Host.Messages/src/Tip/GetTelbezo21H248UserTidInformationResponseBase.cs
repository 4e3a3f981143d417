/*
 * Holds a port label and a 32-entry name and converts them to and from a binary stream. Pack
 * writes the label, then each name byte with no length prefix. Unpack reads the label through
 * TelbezoOnuPortLabelBase.StaticUnpack, so the stream decides which label subclass ends up in
 * TargetPort, and then overwrites the name entries in place. GetByteLength adds the label's own
 * length to a fixed 32, so it and the Unpack loop both depend on the name keeping the bounds set
 * in the constructor. Both property setters raise change notifications through the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    public class GetTelbezo21H248UserTidInformationResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21H248UserTidInformationResponseBase> {
        
        /// <summary>
        /// Replaced on every Unpack by the label that StaticUnpack returns, so its runtime type can
        /// differ from the one the constructor creates.
        /// </summary>
        private TelbezoOnuPortLabelBase targetPort;
        
        private BoundedList<byte> name;
        
        public GetTelbezo21H248UserTidInformationResponseBase() {
            // Defaults to a TELBEZO 2.1 label. Unpack replaces it with whatever label type
            // StaticUnpack reads.
            this.targetPort = new TelbezoOnuPortLabel21();
            // Minimum and maximum are both 32. The Name setter rejects any list with other bounds,
            // so this fixed width survives replacement.
            this.name = new BoundedList<byte>(32, 32);
        }
        
        public GetTelbezo21H248UserTidInformationResponseBase(TelbezoOnuPortLabelBase targetPort, IList<byte> name) : 
                this() {
            this.TargetPort = targetPort;
            this.Name.SetEntries(name);
        }
        
        public TelbezoOnuPortLabelBase TargetPort {
            get {
                return this.targetPort;
            }
            set {
                // Assigning the same reference returns before the null check and raises no change
                // event.
                if ((value == this.TargetPort)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                this.targetPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        
        /// <summary>
        /// Name text of service virtual port instance.
        /// </summary>
        public BoundedList<byte> Name {
            get {
                return this.name;
            }
            set {
                if ((value == this.Name)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                // Matching bounds keep the 32-entry width that Pack, Unpack and GetByteLength rely
                // on.
                if (((value.MinimumEntries != this.name.MinimumEntries) 
                            || (value.MaximumEntries != this.name.MaximumEntries))) {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.name = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        
        public bool Equals(GetTelbezo21H248UserTidInformationResponseBase other) {
            if ((other == null)) {
                return false;
            }
            // Name is compared entry by entry, so two distinct lists holding the same bytes count
            // as equal.
            return (this.TargetPort.Equals(other.TargetPort) && this.Name.EntriesEqual(other.Name));
        }
        
        public override void Pack(BinaryWriter writer) {
            this.TargetPort.Pack(writer);
            // No count is written ahead of the bytes, so a reader must already know the name is 32
            // bytes wide.
            for (int u = 0; (u < this.Name.Count); u = (u + 1)) {
                writer.Write(this.Name[u]);
            }
        }
        
        public override void Unpack(BinaryReader reader) {
			try {
				// A failure inside the label is rethrown with the field name "TargetPort" and the
				// inner FailurePath, so the error points to where decoding stopped.
				this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            } catch (MessageUnpackException e1) {
				throw new MessageUnpackException("TargetPort", e1.FailurePath);
            }
            try {
                // Writes to existing slots rather than adding, running Name.Count times. Any read
                // error, such as the stream ending early, becomes a MessageUnpackException naming
                // "Name".
                for (int u = 0; (u < this.Name.Count); u = (u + 1)) {
                    this.Name[u] = reader.ReadByte();
                }
            } catch (Exception) {
                throw new MessageUnpackException("Name");
            }
        }
        
        public virtual int GetByteLength() {
            int length = 0;
            length = (length + this.TargetPort.GetByteLength());
            // A constant rather than Name.Count, matching the fixed bounds. For example, a label
            // reporting 8 bytes gives a total of 40.
            length = (length + 32);
            return length;
        }
    }
}
