/*
 * Represents one service class for aggregate bandwidth provisioning as a 32-bit bandwidth and a
 * 16-bit burst. Pack writes Bandwidth and then Burst with BinaryWriter, little-endian, so the
 * record is always 6 bytes long. Unpack reads the values back in the same order through the
 * property setters, raising a change notification for each value that differs. Equals compares
 * both values, and Clone copies them into a new instance.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class AggregateServiceClass : PackableNotifyBase, ICustomType, IEquatable<AggregateServiceClass>, ICloneable
    {
        private uint bandwidth;
        private ushort burst;

        public AggregateServiceClass()
        {
            this.bandwidth = 0;
            this.burst = 0;
        }

        /// <summary>
        /// Values go through the setters, so a nonzero argument raises PropertyChanged on the new
        /// instance.
        /// </summary>
        public AggregateServiceClass(UInt32 bandwidth, UInt16 burst) : this()
        {
            this.Bandwidth = bandwidth;
            this.Burst = burst;
        }



        public uint Bandwidth
        {
            get
            {
                return this.bandwidth;
            }
            set
            {
                // An unchanged value returns early and raises no PropertyChanged; Burst uses the
                // same guard.
                if (value == this.Bandwidth) return;
                this.bandwidth = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Bandwidth"));
            }
        }

        public ushort Burst
        {
            get
            {
                return this.burst;
            }
            set
            {
                if (value == this.Burst) return;
                this.burst = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Burst"));
            }
        }

        public Boolean Equals(AggregateServiceClass other)
        {
            if (other == null) return false;
            return this.Bandwidth.Equals(other.Bandwidth) && this.Burst.Equals(other.Burst);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The order written here must match the reads in Unpack.
            writer.Write(this.Bandwidth);
            writer.Write(this.Burst);
        }

        public AggregateServiceClass Clone()
        {
            var clone = new AggregateServiceClass();
            clone.Bandwidth = this.Bandwidth;
            clone.Burst = this.Burst;
            return clone;
        }



        public int GetByteLength()
        {
            int length = 0;

            // The sizes match Pack: 4 bytes for the UInt32 bandwidth plus 2 for the UInt16 burst,
            // giving 6.
            length += 4;
            length += 2;

            return length;
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field is read in its own try block, so a failure names the field that could not
            // be read. If Burst fails, Bandwidth has already been overwritten.
            try
            {
                this.Bandwidth = reader.ReadUInt32();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Bandwidth");
            }
            try
            {
                this.Burst = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Burst");
            }
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
