namespace Ixnedex.Host.Messages.Tip { 
    using System;
    using System.Linq;
    using System.IO;
    using System.Net.NetworkInformation;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    

    /// <summary>
    /// Message class used for OAM Debug Packet messages.
    /// </summary>
    public sealed class OamDebugPacketMessage : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, System.ICloneable, System.IEquatable<OamDebugPacketMessage>
    {
        private Utilities.MacAddress source;
        private System.Int64 timeStampNs;
        /// <summary>
        /// The packed layout is source (6 bytes), time stamp (8), then the frame bytes up to the
        /// end of the stream.
        /// </summary>
        private Ixnedex.Host.MessageFramework.BoundedList<System.Byte> frame;

        /// <summary>
        /// Initializes a new instance of the <see cref="OamDebugPacketMessage"/> class.
        /// </summary>
        public OamDebugPacketMessage()
        {
            source = new Utilities.MacAddress();
            timeStampNs = 0;
            // The bounds of this first list are the ones every later list assigned to Frame must
            // match.
            frame = new Ixnedex.Host.MessageFramework.BoundedList<System.Byte>();
        }
        
        /// <summary>
        /// Gets or sets The source of the frame
        /// </summary>
        public Utilities.MacAddress Source
        {
            get
            {
                return this.source;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                else
                {
                    this.source = value;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets Nanoseconds since OLT booted
        /// </summary>
        public System.Int64 TimeStampNs
        {
            get
            {
                return this.timeStampNs;
            }
            set
            {
                this.timeStampNs = value;
            }
        }
        
        /// <summary>
        /// Gets or sets The frame that was captured
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<System.Byte> Frame
        {
            get
            {
                return this.frame;
            }
            set
            {
                if (value == null)
                throw new System.ArgumentNullException();
                // A replacement list must have the same minimum and maximum entry counts, so the
                // size limits set at construction are kept.
                if (value.MinimumEntries != this.frame.MinimumEntries || value.MaximumEntries != this.frame.MaximumEntries)
                throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.frame = value;
            }
        }

        /// <summary>
        /// Gets message ID.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 32787;
            }
        }
        
        /// <summary>
        /// Test for equality with.
        /// </summary>
        /// <param name="other">Other message.</param>
        /// <returns>True if equal; false otherwise.</returns>
        public bool Equals(OamDebugPacketMessage other)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.Source.Equals(other.Source))
            {
            
            if (this.TimeStampNs.Equals(other.TimeStampNs))
            {
            
            // Frame is compared entry by entry with EntriesEqual.
            if (this.Frame.EntriesEqual(other.Frame))
            {
                return true;            }
            }
            }
            
            return false;
        }
        
        /// <summary>
        /// Write the message to a binary stream.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Source.Pack(writer);
            // BinaryWriter writes the long as eight little-endian bytes.
            writer.Write(this.TimeStampNs);
            // No length prefix is written, so the frame can only be recovered by reading to the
            // end of the stream.
            for (int i = 0; i < this.Frame.Count; ++i)
            {
                writer.Write(this.Frame[i]);
            }
        }

        /// <summary>
        /// Read the message from a binary stream.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.Source.Unpack(reader)
;
            this.TimeStampNs = reader.ReadInt64()
;
            // The list is cleared first, so unpacking into a used message does not add to its old
            // frame bytes.
            this.Frame.Clear();
            // Every byte left in the stream becomes frame data, so the stream must hold exactly
            // this message; a stream that does not support seeking will throw here.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
            System.Byte frameTempValue = reader.ReadByte()
;
            this.Frame.Add(frameTempValue);            }
        }

        /// <summary>
        /// Get the number of bytes in the packed representation of the message.
        /// </summary>
        /// <returns>The number of bytes.</returns>
        public int GetByteLength()
        {
            // The length is 6 + 8 + Frame.Count; for example, a 60-byte frame gives 74.
            int length = 0;
            length += 6;
            length += 8;
            length += this.Frame.Count;
            return length;
        }
        
        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        /// <returns>A copy of the message.</returns>
        public OamDebugPacketMessage Clone()
        {
            OamDebugPacketMessage copy = new OamDebugPacketMessage();
            copy.Source = this.Source.Clone();
            copy.TimeStampNs = this.TimeStampNs;
            // Frame is cloned, and the clone must keep the same bounds or the setter will throw.
            copy.Frame = this.Frame.Clone();
            return copy;
        }
        
        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        /// <returns>A copy of the message.</returns>
        object System.ICloneable.Clone()
        {
          return this.Clone();
        }
    }
}
