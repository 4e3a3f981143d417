/*
 * Defines fixed-layout value types for packed messages: a three-byte unsigned integer, three queue
 * labels and an application label. Each derives from TkAutoConstruct, whose constructor passes the
 * new object to TkMessageConstructor.ConstructClass before any field is used. Fields tagged
 * MessageField(PackAttributes.UNPACK) carry the layout metadata, and TkFixedLength gives list
 * sizes. The queue labels override Equals and GetHashCode so two labels with the same field values
 * match as dictionary keys.
 */
using Utilities;
using AutoPacker;

namespace VelvaLin
{
    [Comment("A 24-bit unsigned data type")]
    public class TkU24 : TkAutoConstruct
    {
        [Comment("The 3-length byte array")]
        [TkFixedLength(3)]
        [MessageField(PackAttributes.UNPACK)]
        public readonly TkFixedList<byte> bytes;

        /// <summary>
        /// Treating the array of bytes as a uint, gets or sets the uint value of that uint
        /// </summary>
        public uint Uint
        {
            // Both accessors index 0 to 2 and rely on the list holding the three elements that
            // TkFixedLength(3) declares.
            get
            {
                // Reads big-endian, with bytes[0] the most significant byte. For example, bytes
                // {0x01, 0x02, 0x03} give 0x010203, which is 66051.
                return ((uint)bytes[0] << 16) | ((uint)bytes[1] << 8) | ((uint)bytes[2]);
            }
            set
            {
                // Only the low 24 bits are stored. For example, 0x12345678 stores 0x34, 0x56 and
                // 0x78, and the 0x12 byte is dropped, so reading back gives 0x345678.
                bytes[0] = (byte)((value >> 16) & 0xff);
                bytes[1] = (byte)((value >> 8) & 0xff);
                bytes[2] = (byte)((value >> 0) & 0xff);
            }
        }

        public TkU24()
            : base()
        {
        }
    }

    [Comment("Identifies an OLT queue")]
    public class TkOltQueueLabel : TkAutoConstruct
    {
        [Comment("User-defined destination endpoint ID")]
        [MessageField(PackAttributes.UNPACK)]
        public ushort pathEndpoint;
        [Comment("Queue index relative to the destination endpoint")]
        [MessageField(PackAttributes.UNPACK)]
        public ushort queueIndex;

        public override bool Equals(object obj)
        {
            TkOltQueueLabel l = obj as TkOltQueueLabel;
            // Null, or an object of any other type, including another label class, compares
            // unequal.
            if (l == null)
            {
                return (false);
            }

            return (this.pathEndpoint.Equals(l.pathEndpoint) && this.queueIndex.Equals(l.queueIndex));
        }

        public override int GetHashCode()
        {
            // Labels that are equal under Equals have equal fields, so they always produce equal
            // hashes.
            return this.pathEndpoint.GetHashCode() ^ this.queueIndex.GetHashCode();
        }

        public TkOltQueueLabel()
            : base()
        {
        }
    }

    [Comment("Identifies an ONU queue on a port")]
    public class TkOnuPortQueueLabel : TkAutoConstruct
    {
        [Comment("ONU port label")]
        [MessageField(PackAttributes.UNPACK)]
        public TkPortLabel port;
        [Comment("Queue index relative to the port")]
        [MessageField(PackAttributes.UNPACK)]
        public ushort queueIndex;

        public override bool Equals(object obj)
        {
            TkOnuPortQueueLabel l = obj as TkOnuPortQueueLabel;
            if (l == null)
            {
                return (false);
            }

            // The port comparison is delegated to TkPortLabel's own Equals.
            return (this.port.Equals(l.port) && this.queueIndex.Equals(l.queueIndex));
        }

        public override int GetHashCode()
        {
            return this.port.GetHashCode() ^ this.queueIndex.GetHashCode();
        }

        public TkOnuPortQueueLabel()
            : base()
        {
        }
    }

    [Comment("Identifies an ONU queue on a logical link")]
    public class TkOnuLinkQueueLabel : TkAutoConstruct
    {
        [Comment("Logical link MAC address")]
        [MessageField(PackAttributes.UNPACK)]
        public TkMacAddr linkMac;
        [Comment("Queue index relative to the port")]
        [MessageField(PackAttributes.UNPACK)]
        public ushort queueIndex;

        public override bool Equals(object obj)
        {
            TkOnuLinkQueueLabel l = obj as TkOnuLinkQueueLabel;
            if (l == null)
            {
                return (false);
            }

            // Link equality depends on TkMacAddr's Equals override.
            return (this.linkMac.Equals(l.linkMac) && this.queueIndex.Equals(l.queueIndex));
        }

        public override int GetHashCode()
        {
            return this.linkMac.GetHashCode() ^ this.queueIndex.GetHashCode();
        }

        public TkOnuLinkQueueLabel()
            : base()
        {
        }
    }

    [Comment("A label defining something application-wide (OLT-wide)")]
    public class TkAppLabel : TkAutoConstruct
    {
        [Comment("The type of the label")]
        [MessageField(PackAttributes.UNPACK)]
        public TkOltAppID type;
        /// <summary>
        /// The layout always holds eight bytes, whatever the label type.
        /// </summary>
        [Comment("Application-specific data")]
        [TkFixedLength(8)]
        [MessageField(PackAttributes.UNPACK)]
        public readonly TkFixedList<byte> data;

        public TkAppLabel()
            : base()
        {
        }
    }
}
