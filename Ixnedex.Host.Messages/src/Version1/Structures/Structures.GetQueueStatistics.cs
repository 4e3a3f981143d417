/*
 * Holds the state of one IGMP group: a multicast group label, a FIFO index and a join mode, with
 * change notification, equality, cloning and binary packing. Pack writes the label's own encoding
 * first. It then writes FifoIdx as a two-byte unsigned value, little-endian as BinaryWriter writes
 * it, and JoinWay as one byte. Unpack reads the fields back in the same order, and GetByteLength
 * adds up their sizes.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class OltIgmpGroupFifoState : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OltIgmpGroupFifoState>
    {
        private MulticastGroupLabelBase groupId;
        private ushort fifoIdx;
        private OltIgmpJoinWay joinWay;

        /// <summary>
        /// Defaults are an unknown-group label, so GroupId starts non-null, index 0 and join way
        /// None.
        /// </summary>
        public OltIgmpGroupFifoState()
        {
            this.groupId = new MulticastGroupLabelUnknown();
            this.fifoIdx = 0;
            this.joinWay = OltIgmpJoinWay.None;
        }
        public OltIgmpGroupFifoState(MulticastGroupLabelBase groupId, ushort fifoIdx, OltIgmpJoinWay joinWay)
            : this()
        {
            this.GroupId = groupId;
            this.FifoIdx = fifoIdx;
            this.JoinWay = joinWay;
        }

        public MulticastGroupLabelBase GroupId
        {
            get { return groupId; }
            set
            {
                if (value == this.GroupId) return;
                // Rejecting null keeps the label non-null, which Pack, Clone and GetByteLength
                // rely on when they call into GroupId.
                if (value == null) throw new ArgumentNullException();
                this.groupId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GroupId"));
            }
        }

        public ushort FifoIdx
        {
            get { return fifoIdx; }
            set
            {
                if (value == this.FifoIdx) return;
                this.fifoIdx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FifoIdx"));
            }
        }

        public OltIgmpJoinWay JoinWay
        {
            get { return joinWay; }
            set
            {
                if (value == this.JoinWay) return;
                this.joinWay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinWay"));
            }
        }

        public bool Equals(OltIgmpGroupFifoState other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            if (!this.GroupId.Equals(other.GroupId)) return false;
            if (!this.FifoIdx.Equals(other.FifoIdx)) return false;
            if (!this.JoinWay.Equals(other.JoinWay)) return false;
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            this.GroupId.Pack(writer);
            writer.Write(FifoIdx);
            writer.Write((byte)JoinWay);
        }

        public OltIgmpGroupFifoState Clone()
        {
            OltIgmpGroupFifoState clone = new OltIgmpGroupFifoState();
            // The label is cloned so the copy holds its own label object rather than sharing this
            // one's.
            clone.GroupId = (MulticastGroupLabelBase)GroupId.Clone();
            clone.FifoIdx = FifoIdx;
            clone.JoinWay = JoinWay;
            return clone;
        }

        public int GetByteLength()
        {
            int length = 0;
            // The label's length depends on its type, and the fixed part adds 3 bytes. A label
            // that packs to 4 bytes gives a total of 7.
            length += GroupId.GetByteLength();
            length += 2;
            length += 1;
            return length;
        }

        public override void Unpack(BinaryReader reader)
        {
            // StaticUnpack builds the label from the stream. Its failure path is nested under
            // GroupId, while failures in the other two fields are reported by field name only.
            try { GroupId = MulticastGroupLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("GroupId", e.FailurePath); }
            try { FifoIdx = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("FifoIdx"); }
            try { JoinWay = (OltIgmpJoinWay)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("JoinWay"); }
        }
        object ICloneable.Clone() { return Clone(); }
    }
}
