/*
 * Holds a statistic identifier made of a StatElemBase value and a one-byte StatFlags, with change
 * notification, equality, cloning and binary packing. Pack writes Val and then the flags byte,
 * Unpack reads them in the same order, and GetByteLength adds one byte to Val's own length.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class StatId : PackableNotifyBase, ICustomType, ICloneable, IEquatable<StatId>
    {
        /// <summary>
        /// Never null: it starts as StatElemUnknown and the setter rejects null.
        /// </summary>
        private StatElemBase val;
        private StatFlags flags;

        public StatId()
        {
            this.val = new StatElemUnknown();
            this.flags = StatFlags.None;
        }
        public StatId(StatElemBase val, StatFlags flags) : this()
        {
            this.Val = val;
            this.Flags = flags;
        }
        public StatElemBase Val
        {
            get { return val; }
            set
            {
                // Compares references, not values, so assigning an equal but distinct element
                // still raises PropertyChanged.
                if (Object.ReferenceEquals(value, Val))
                    return;

                if (value == null) throw new ArgumentNullException();

                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }
        public StatFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == Flags)
                    return;

                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        public bool Equals(StatId other)
        {
            if (other == null) return false;

            return Val.Equals(other.Val)
                && Flags.Equals(other.Flags)
            ;
        }
        public override void Pack(BinaryWriter writer)
        {
            this.Val.Pack(writer);
            writer.Write((byte)this.Flags);
        }
        public StatId Clone()
        {
            StatId clone = new StatId();

            clone.Val = (StatElemBase)this.Val.Clone();
            clone.Flags = this.Flags;

            return clone;
        }
        public int GetByteLength()
        {
            int count = 0;

            // Gets Val's length through IHasByteLength; a 4-byte element, for example, gives a
            // total of 5.
            count += ((IHasByteLength)Val).GetByteLength();
            count += 1;

            return count;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack builds the element from the reader. Only a MessageUnpackException
                // is caught, and it is rethrown with Val added to its failure path; other
                // exception types pass through unchanged.
                this.Val = StatElemBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Val", ex.FailurePath);
            }

            try { this.Flags = (StatFlags)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Flags"); }
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
