/*
 * Holds a priority value paired with a queue number and packs them as two consecutive bytes,
 * priority first. Unpack reads them back in the same order, and Equals and Clone cover both bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuPriAndQueue : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OnuPriAndQueue>
    {
        #region Fields

        private Byte pri;
        private Byte queue;

        #endregion

        #region Constructors

        public OnuPriAndQueue()
        {
            this.pri = 0;
            this.queue = 0;
        }
        /// <summary>
        /// Chains to the default constructor, then assigns both values through the properties.
        /// </summary>
        public OnuPriAndQueue(Byte pri, Byte queue)
            : this()
        {
            this.Pri = pri;
            this.Queue = queue;
        }

        #endregion

        #region Properties

        public Byte Pri
        {
            get { return this.pri; }
            set { this.pri = value; }
        }
        public Byte Queue
        {
            get { return this.queue; }
            set { this.queue = value; }
        }

        #endregion

        #region Methods

        public Boolean Equals(OnuPriAndQueue other)
        {
            // The cast to Object makes this a reference null check, so Equals(null) returns false.
            if (((Object)other) == null)
                return false;
            if (!this.Pri.Equals(other.Pri))
                return false;
            if (!this.Queue.Equals(other.Queue))
                return false;
            return true;
        }
        /// <summary>
        /// For Pri 5 and Queue 2, this writes the bytes 05 02.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.Pri);
            writer.Write(this.Queue);
        }
        public OnuPriAndQueue Clone()
        {
            OnuPriAndQueue output = new OnuPriAndQueue();
            output.Pri = this.Pri;
            output.Queue = this.Queue;
            return output;
        }
        /// <summary>
        /// One byte each for Pri and Queue gives a fixed length of 2.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 byteLength = 0;
            byteLength += 1;
            byteLength += 1;
            return byteLength;
        }
        /// <summary>
        /// Consumes exactly two bytes from the reader; if the stream ends early, ReadByte throws
        /// EndOfStreamException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Pri = reader.ReadByte();
            this.Queue = reader.ReadByte();
        }
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
