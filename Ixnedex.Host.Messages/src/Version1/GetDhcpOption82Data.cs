/*
 * Defines the two payload shapes for reading DHCP Option 82 data over the binary message protocol.
 * The request part carries only a LogLink target. The response part carries the same target
 * followed by a byte-count-prefixed run of data bytes. Both pack their fields to a BinaryWriter in
 * declaration order and unpack them in that same order, rethrowing failures as
 * MessageUnpackException named after the field. Property setters reject null and raise
 * PropertyChanged, so Target and Data are never null after construction. GetByteLength mirrors
 * Pack, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Version = Ixnedex.Host.MessageFramework.Version;

using Structures = Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request-side base that identifies one LogLink; the Set response reuses it because it also
    /// carries only the target.
    /// </summary>
    public class GetDhcpOption82DataRequestBase
        : PackableNotifyBase
        , IEquatable<GetDhcpOption82DataRequestBase>
    {
        private Structures.LogLink target;

        public GetDhcpOption82DataRequestBase()
        {
            target = new Structures.LogLink();
        }

        public GetDhcpOption82DataRequestBase(Structures.LogLink target)
            : this()
        {
            Target = target;
        }

        public Structures.LogLink Target { get { return target; }
            set
            {
                // Reassigning the current object is a no-op and raises no change event; a null
                // value throws, which keeps Target non-null for Pack, Unpack and Equals.
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public bool Equals(GetDhcpOption82DataRequestBase other)
        {
            if (other == null) { return false; }

            // Equality rests on Target alone; a null argument yields false.
            return Target.Equals(other.Target);
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Target is filled in place; a nested failure is rethrown naming Target while keeping
            // the inner failure path, so the caller can see which field broke.
            try { Target.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Target", e.FailurePath); }
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;

            // Target is counted as a fixed 10 bytes; this must agree with what LogLink.Pack
            // writes.
            byteLength += 10;

            return byteLength;
        }
    }

    public class GetDhcpOption82DataResponseBase
        : PackableNotifyBase
        , IEquatable<GetDhcpOption82DataResponseBase>
    {
        private Structures.LogLink target;
        private BoundedList<byte> data;

        public GetDhcpOption82DataResponseBase()
        {
            target = new Structures.LogLink();
            data = new BoundedList<byte>();
        }

        public GetDhcpOption82DataResponseBase(Structures.LogLink target,
            IEnumerable<byte> data)
            : this()
        {
            Target = target;
            Data.AddRange(data);
        }

        public GetDhcpOption82DataResponseBase(Structures.LogLink target,
            params byte[] data)
            : this()
        {
            Target = target;
            Data.AddRange(data);
        }

        public Structures.LogLink Target { get { return target; }
            set
            {
                if (value == Target) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// The count travels as one byte on the wire, so this property is narrowed to the 0–255
        /// range of that byte.
        /// </summary>
        public byte DataCount { get { return (byte)Data.Count; } }
        public BoundedList<byte> Data { get { return data; }
            set
            {
                if (value == Data) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                // A replacement list must have the same entry bounds as the current one, so the
                // limits set at construction persist through any assignment; Clone and
                // ToGetResponse in the Set request depend on this when they assign cloned lists.
                if (value.MinimumEntries != data.MinimumEntries ||
                    value.MaximumEntries != data.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }

        public bool Equals(GetDhcpOption82DataResponseBase other)
        {
            if (other == null) { return false; }

            return Target.Equals(other.Target) &&
                Data.EntriesEqual(other.Data);
        }

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            // Layout is Target, one count byte, then the bytes in order; with three data bytes
            // this writes 10 + 1 + 3 = 14 bytes, matching GetByteLength.
            writer.Write((byte)DataCount);
            for (int i = 0; i < Data.Count; i++)
            {
                writer.Write(Data[i]);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Target", e.FailurePath); }

            byte dataCount = 0;
            try
            {
                dataCount = reader.ReadByte();
            }
            catch (Exception) { throw new MessageUnpackException("DataCount"); }
            // Any exception while reading or adding a byte, including reaching the end of the
            // stream before dataCount bytes arrive, is reported as a Data failure.
            try
            {
                // Clearing first lets a reused instance unpack again without keeping old entries;
                // the list object itself stays, so its bounds are kept.
                Data.Clear();
                while (Data.Count < dataCount)
                {
                    byte dataItem = reader.ReadByte();

                    Data.Add(dataItem);
                }
            }
            catch (Exception) { throw new MessageUnpackException("Data"); }
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;

            // 10 bytes for Target, 1 for the count, plus one per data byte.
            byteLength += 10;
            byteLength += 1;
            byteLength += Data.Count;

            return byteLength;
        }
    }
}
