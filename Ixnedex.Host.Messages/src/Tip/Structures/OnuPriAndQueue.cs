/*
 * Pairs a priority byte with a queue byte and raises PropertyChanged only when a value changes.
 * Pack writes Pri then Queue, Unpack reads them back in that order, and GetByteLength is always 2.
 * A read failure is rethrown as a MessageUnpackException that names the failing field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OnuPriAndQueue : PackableNotifyBase, ICustomType, IEquatable<OnuPriAndQueue>
    {
        private byte pri;
        private byte queue;

        public OnuPriAndQueue()
        {
            this.pri = 0;
            this.queue = 0;
        }

        public OnuPriAndQueue(
            byte pri,
            byte queue)
            : this()
        {
            // Assigning through the properties means a non-zero argument raises PropertyChanged
            // during construction.
            this.Pri = pri;
            this.Queue = queue;
        }

        public byte Pri
        {
            get
            {
                return this.pri;
            }
            set
            {
                if (value == Pri)
                {
                    return;
                }
                this.pri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Pri"));
            }
        }

        public byte Queue
        {
            get
            {
                return this.queue;
            }
            set
            {
                if (value == Queue)
                {
                    return;
                }
                this.queue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Queue"));
            }
        }

        /// <summary>
        /// Both bytes must match for two instances to be equal.
        /// </summary>
        public bool Equals(OnuPriAndQueue other)
        {
            if (other == null)
            {
                return false;
            }

            return Pri.Equals(other.Pri)
                && Queue.Equals(other.Queue);
        }

        /// <summary>
        /// The Pri-then-Queue order has to stay in step with Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Pri);
            writer.Write(Queue);
        }

        /// <summary>
        /// Both fields are value types, so a field-by-field copy is already independent of the
        /// original.
        /// </summary>
        public new OnuPriAndQueue Clone()
        {
            OnuPriAndQueue other = new OnuPriAndQueue();
            other.Pri = this.Pri;
            other.Queue = this.Queue;
            return other;
        }

        public int GetByteLength()
        {
            int length = 0;
            length++; // Pri
            length++; // Queue
            return length;
        }

        /// <summary>
        /// If Pri is read and the Queue read then fails, the new Pri remains set on the object.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Pri = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Pri");
            }
            try
            {
                Queue = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Queue");
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
