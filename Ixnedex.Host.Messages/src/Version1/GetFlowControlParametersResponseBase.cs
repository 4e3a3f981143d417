/*
 * Carries three 16-bit flow-control values, the queue size and two marks, and serializes them in
 * that fixed order. Pack, Unpack and GetByteLength must agree on that order and width, so a change
 * to one needs the same change in the others. Setters raise PropertyChanged only on a real change,
 * so Unpack fires events just for fields whose value differs.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetFlowControlParametersResponseBase : PackableNotifyBase, IEquatable<GetFlowControlParametersResponseBase> {
        private UInt16 queueSize;
        private UInt16 highWm;
        private UInt16 lowLm;

        public GetFlowControlParametersResponseBase() {
            this.queueSize = 0;
            this.highWm = 0;
            this.lowLm = 0;
            
        }

        /// <summary>
        /// Chains to the parameterless constructor so the fields start at zero before the property
        /// setters run.
        /// </summary>
        public GetFlowControlParametersResponseBase(UInt16 queueSize, UInt16 highWm, UInt16 lowLm) : this() {
            this.QueueSize = queueSize;
            this.HighWm = highWm;
            this.LowLm = lowLm;
        }

        public UInt16 QueueSize {
            get { return this.queueSize; }
            set {
                if(value == this.QueueSize) return;
                this.queueSize = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("QueueSize"));
            }
        }

        public UInt16 HighWm {
            get { return this.highWm; }
            set {
                if(value == this.HighWm) return;
                this.highWm = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("HighWm"));
            }
        }

        public UInt16 LowLm {
            get { return this.lowLm; }
            set {
                if(value == this.LowLm) return;
                this.lowLm = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LowLm"));
            }
        }

        public bool Equals(GetFlowControlParametersResponseBase other) {
            if(object.ReferenceEquals(other, null)) return false;
            return this.QueueSize.Equals(other.QueueSize)
                && this.HighWm.Equals(other.HighWm)
                && this.LowLm.Equals(other.LowLm)
                ;
        }

        public override void Pack(BinaryWriter writer) {
            // The wire layout is QueueSize, HighWm, then LowLm, each two bytes in BinaryWriter's
            // little-endian order.
            writer.Write(this.QueueSize);
            writer.Write(this.HighWm);
            writer.Write(this.LowLm);
        }

        public override void Unpack(BinaryReader reader) {
            // Each read is wrapped so that a short stream reports the name of the first field it
            // could not read.
            try { this.QueueSize = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("QueueSize"); }
            try { this.HighWm = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("HighWm"); }
            try { this.LowLm = reader.ReadUInt16(); } catch(Exception) { throw new MessageUnpackException("LowLm"); }
        }

        public virtual int GetByteLength() {
            int result = 0;
            // Three two-byte fields give 6 bytes.
            result += 2;
            result += 2;
            result += 2;
            return result;
        }
    }
}
