/*
 * Holds the two fields shared by the GetAdvancedSlaWeights request: a LogLink Target and a
 * Direction Dir. Each setter raises PropertyChanged only when the value actually changes. Pack
 * writes the fields in a fixed order, with Target's own encoding first and then Dir as one byte,
 * which GetByteLength counts as 10 + 1 = 11 bytes. Unpack reads back in the same order and wraps
 * any failure in a MessageUnpackException that names the field.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetAdvancedSlaWeightsRequestBase : PackableNotifyBase, IEquatable<GetAdvancedSlaWeightsRequestBase>
    {
        /// <summary>
        /// The fields are set directly rather than through the setters, so building an instance
        /// raises no PropertyChanged events.
        /// </summary>
        public GetAdvancedSlaWeightsRequestBase()
        {
            this.target = new LogLink();
            this.dir = Direction.Upstream;
        }
        public GetAdvancedSlaWeightsRequestBase(LogLink target,
                                         Direction dir)
            : this()
        {
            this.Target = target;
            this.Dir = dir;
        }

        private LogLink target;

        public LogLink Target
        {
            get
            {
                return this.target;
            }
            set
            {
                // A same-instance assignment returns before the null check; since the field starts
                // non-null, a null value always reaches the throw below.
                if (ReferenceEquals(value, this.Target))
                    return;

                if (value == null)
                    throw new ArgumentNullException();
                this.target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        private Direction dir;

        public Direction Dir
        {
            get
            {
                return this.dir;
            }
            set
            {
                if (value == this.Dir)
                    return;

                this.dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        /// <summary>
        /// Requires both Target (through LogLink.Equals) and Dir to be equal.
        /// </summary>
        public bool Equals(GetAdvancedSlaWeightsRequestBase other)
        {
            if (other == null)
                return false;
            return (this.Target.Equals(other.Target)) && 
                   (this.Dir.Equals(other.Dir));
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Target.Pack(writer);
            // Dir goes on the wire as one byte, so Direction values must fit in 0 to 255 to pack
            // without losing bits.
            writer.Write((Byte)this.Dir);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Target
            try
            {
                // Target is filled in place from the stream rather than replaced, so any other
                // holder of this same LogLink sees the new values.
                this.Target.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // The inner FailurePath is kept and prefixed with "Target", so the error points to
                // the failing member inside the LogLink.
                throw new MessageUnpackException("Target", ex.FailurePath);
            }

            // Dir
            try
            {
                // Assigned through the setter, so PropertyChanged fires when the unpacked value
                // differs from the current one.
                this.Dir = (Direction)reader.ReadByte();
            }
            catch (Exception)
            {
                // Any read failure, such as running out of stream, is reported as a
                // MessageUnpackException for "Dir".
                throw new MessageUnpackException("Dir");
            }
        }

        /// <summary>
        /// Must stay equal to the bytes Pack writes: 10 for Target and 1 for Dir, giving 11 in
        /// total.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 10;
            length += 1;
            return length;
        }
    }
}
