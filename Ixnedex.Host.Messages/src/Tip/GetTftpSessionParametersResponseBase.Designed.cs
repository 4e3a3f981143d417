/*
 * Holds the answer to a TFTP session parameters query: a two-byte session ID, an options block and
 * a bounded list of tagged device labels, and moves them to and from a binary stream. Pack writes
 * the session ID, the options, a two-byte device count and then each device in order. Unpack reads
 * the same sequence back, and GetByteLength adds up the same parts, so the three must change
 * together. Setters raise PropertyChanged only when the value actually changes, and the Options
 * and Devices setters refuse null.
 */
#region Namespaces

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;


    /// <summary>
    /// This message is used to retrieve specific TFTP session related parameters in the OLT.
    /// </summary>
    public class GetTftpSessionParametersResponseBase : PackableNotifyBase, IEquatable<GetTftpSessionParametersResponseBase>
    {
        private ushort sessionID;
        private TftpSessionOptionsBase options;
        private BoundedList<TaggedLabelBase> devices;

        public GetTftpSessionParametersResponseBase()
        {
            // These defaults give every instance a non-null options object and an empty device
            // list, which the other constructors, the setters, Pack and GetByteLength all rely on.
            this.sessionID = 0;
            this.options = new TftpSessionOptionsUnknown();
            this.devices = new BoundedList<TaggedLabelBase>();
        }

        public GetTftpSessionParametersResponseBase(ushort sessionID, TftpSessionOptionsBase options, IEnumerable<TaggedLabelBase> devices) :
            this()
        {
            // This runs after this(), so Devices already exists and AddRange appends to that empty
            // list; a null options argument makes the Options setter throw ArgumentNullException.
            this.SessionID = sessionID;
            this.Options = options;
            this.Devices.AddRange(devices);
        }

        public GetTftpSessionParametersResponseBase(ushort sessionID, TftpSessionOptionsBase options, params TaggedLabelBase[] devices) :
            this()
        {
            this.SessionID = sessionID;
            this.Options = options;
            this.Devices.AddRange(devices);
        }

        /// <summary>
        /// Session ID
        /// </summary>
        public ushort SessionID
        {
            get { return this.sessionID; }
            set
            {
                if (value == this.SessionID) return;
                this.sessionID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"SessionID"));
            }
        }

        /// <summary>
        /// Session options
        /// </summary>
        public TftpSessionOptionsBase Options
        {
            get { return this.options; }
            set
            {
                if (ReferenceEquals(value, this.Options)) return;
                if (value == null) throw new ArgumentNullException();
                this.options = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"Options"));
            }
        }

        /// <summary>
        /// Number of devices
        /// </summary>
        public ushort DevicesCount
        {
            // The count is derived from the list rather than stored, and is cast to ushort to fit
            // the two-byte count that Pack writes.
            get { return (ushort)this.Devices.Count; }
        }

        /// <summary>
        /// Devices list
        /// </summary>
        public BoundedList<TaggedLabelBase> Devices
        {
            get { return this.devices; }
            set
            {
                if (ReferenceEquals(value, this.Devices)) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must carry the same MinimumEntries and MaximumEntries as the
                // list made in the constructor, so those bounds stay fixed for the object's
                // lifetime.
                if (value.MinimumEntries != this.devices.MinimumEntries || value.MaximumEntries != this.devices.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.devices = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(@"Devices"));
            }
        }

        public bool Equals(GetTftpSessionParametersResponseBase other)
        {
            if ((object)other == null) return false;
            if (!this.SessionID.Equals(other.SessionID)) return false;
            // Options is compared with its own Equals and the devices through
            // BoundedList.EntriesEqual, not by reference, so two responses holding different list
            // instances can still be equal.
            if (!this.Options.Equals(other.Options)) return false;
            if (!(this.Devices.EntriesEqual(other.Devices))) return false;
            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.SessionID);
            this.Options.Pack(writer);
            writer.Write(this.DevicesCount);
            for (int i = 0; i < this.Devices.Count; i++)
            {
                this.Devices[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.SessionID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"SessionID");
            }
            try
            {
                // StaticUnpack builds an options object from the stream, and it replaces the
                // current one. Only MessageUnpackException is caught here, and its FailurePath is
                // kept under the Options name.
                this.Options = TftpSessionOptionsBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException(@"Options", e.FailurePath);
            }
            // The count read from the wire only drives the read loop below; the DevicesCount
            // property is always recomputed from the list itself.
            ushort DevicesCount = 0;
            try
            {
                DevicesCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"DevicesCount");
            }
            try
            {
                // Clearing first makes Unpack replace any devices already held instead of
                // appending to them; a count of 0 leaves the list empty.
                this.Devices.Clear();
                while (this.Devices.Count < DevicesCount)
                {
                    TaggedLabelBase DevicesItem = TaggedLabelBase.StaticUnpack(reader);
                    this.Devices.Add(DevicesItem);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException(@"Devices", e.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            // For example, options taking 6 bytes and two devices of 4 bytes each give 2 + 6 + 2 +
            // 4 + 4 = 18.
            int totalBytes = 0;
            // SessionID
            totalBytes += 2;
            // Options
            totalBytes += this.Options.GetByteLength();
            // DevicesCount
            totalBytes += 2;
            // Devices
            for (int i = 0; i < this.Devices.Count; i++)
            {
                totalBytes += this.Devices[i].GetByteLength();
            }
            return totalBytes;
        }
    }
}
