/*
 * Holds an autonomous message whose body is only a run of raw bytes. Pack writes each byte with no
 * length prefix, so Unpack reads to the end of the underlying stream, and GetByteLength is just
 * the byte count. RecData can be replaced only by a list with the same entry bounds, and each
 * replacement raises a property-change notification.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class AutonomousMultiPartTestMessage : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<AutonomousMultiPartTestMessage>
    {
        /// <summary>
        /// Created once in the constructor; later replacements must keep this list's MinimumEntries
        /// and MaximumEntries.
        /// </summary>
        private BoundedList<byte> recData;
        public AutonomousMultiPartTestMessage() : base()
        {
            this.recData = new BoundedList<byte>();
        }

        public BoundedList<byte> RecData
        {
            get
            {
                return this.recData;
            }
            set
            {
                // Assigning the same instance does nothing and sends no notification. A different
                // list must match the current bounds, so the limits set by the constructor stay in
                // force.
                if (object.ReferenceEquals(value, RecData)) return;
                if (value == null) throw new ArgumentNullException();
                if(value.MinimumEntries != this.recData.MinimumEntries || value.MaximumEntries != this.recData.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.recData = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("RecData"));
            }
        }


        ushort IMessagePart.MessageID
        {
            get { return 0x8017; }
        }

        public Boolean Equals(AutonomousMultiPartTestMessage other)
        {
            // Compares the lists entry by entry rather than by identity.
            if (other == null) return false;
            else return RecData.EntriesEqual(other.RecData);
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes the bytes back to back with no count, so the receiver can only find the end
            // of the data from the end of the stream.
            for (int i = 0; i < RecData.Count; i++)
            {
                writer.Write(RecData[i]);
            }
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Clearing first makes an unpack replace any earlier contents. Everything left in
                // the stream becomes RecData; for example, 5 remaining bytes give 5 entries, and
                // an empty remainder leaves the list empty.
                RecData.Clear();
                while(reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte tmp = reader.ReadByte();
                    RecData.Add(tmp);
                }
            }
            catch (Exception)
            {
                // Any exception from reading or adding is reported as a failure of the RecData
                // field.
                throw new MessageUnpackException("RecData");
            }
        }
        public virtual int GetByteLength()
        {
            int test = 0;
            test += RecData.Count;
            return test;
        }
        public AutonomousMultiPartTestMessage Clone()
        {
            var clone = new AutonomousMultiPartTestMessage();
            // The cloned list goes through the setter, so its bounds must match those of a newly
            // constructed message.
            clone.RecData = this.RecData.Clone();

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
