using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Record class for IGMPv3 messages
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIgmpV3Record : IPackable
    {
        //
        // Properties
        //
        /// <summary>
        /// Gets/sets the record type
        /// </summary>
        public FlIgmpV3RecordType RecordType { get; set; }

        /// <summary>
        /// Gets/set the aux data length
        /// </summary>
        public byte AuxDataLength { get; set; }

        /// <summary>
        /// Gets/sets the source list length
        /// </summary>
        public ushort SourceCount { get; set; }

        /// <summary>
        /// Gets/sets the multicast group
        /// </summary>
        public IpAddress Group { get; set; }

        /// <summary>
        /// Gets/sets the list of multicast source addresses
        /// </summary>
        [Editor(typeof(CustomUiTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<IpAddress> Sources { get; private set; }

        /// <summary>
        /// Gets/sets the record's auxillary data
        /// </summary>
        public List<byte> AuxData { get; set; }


        //
        // Methods
        //

        /// <summary>
        /// Creates a default instance of FlFrameIgmpV3Record
        /// </summary>
        public FlIgmpV3Record()
            : this(FlIgmpV3RecordType.ModeIsInclude, new IpAddress(), new IpAddress[0], new byte[0])
        {
        }


        /// <summary>
        /// Creates an instance of FlFrameIgmpV3Record by setting all properties explicitly
        /// </summary>
        /// <param name="type"></param>
        /// <param name="grp"></param>
        /// <param name="sources"></param>
        /// <param name="auxData"></param>
        public FlIgmpV3Record(FlIgmpV3RecordType type, IpAddress grp, IpAddress[] sources, byte[] auxData)
        {
            RecordType = type;
            Group = grp;
            // The counts are taken from the arrays here but are not kept in step with later
            // changes to Sources or AuxData.
            AuxDataLength = (byte)(auxData.Length / 4);
            AuxData = new List<byte>();
            AuxData.AddRange(auxData);
            SourceCount = (ushort)sources.Length;
            // The list is copied, so later changes to the passed array do not affect this record.
            Sources = new List<IpAddress>(sources);
        }


        /// <summary>
        /// Creates an instance of FlFrameIgmpV3Record by unpacking from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public FlIgmpV3Record(BinaryReader b)
            : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Packs an instance of FlFrameIgmpV3Record into a BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        public void Pack(BinaryWriter b)
        {
            b.Write((byte)RecordType);
            b.Write(AuxDataLength);
            // SourceCount is written as it is stored, not from Sources.Count, so the two must
            // match or the packed record will not parse back.
            b.Write(SourceCount);
            Group.Pack(b);
            foreach (var src in Sources)
            {
                src.Pack(b);
            }
            // AuxData is written as raw bytes; AuxDataLength is written separately and is not
            // checked against AuxData.
            b.Write(AuxData.ToArray());
        }


        /// <summary>
        /// Unpacks (inflates) an instance of FlFrameIgmpV3Record from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public void Unpack(BinaryReader b)
        {
            // Lists are cleared before reading so that unpacking into an existing record does not
            // add entries to the old ones.
            Sources.Clear();

            RecordType = (FlIgmpV3RecordType)b.ReadByte();
            AuxDataLength = b.ReadByte();
            SourceCount = b.ReadUInt16();
            Group.Unpack(b);
            // Each source is a 4-byte address; for example SourceCount 3 reads 12 bytes after the
            // group.
            for (int i = 0; i < SourceCount; i++)
            {
                Sources.Add(new IpAddress(b));
            }
            AuxData.Clear();
            // AuxDataLength is read as it appears in the packet; it counts 32-bit words, so the byte
            // count is four times that value.
            AuxData.AddRange(b.ReadBytes(AuxDataLength * 4));
        }


        /// <summary>
        /// Gets a string printing all properties and values in this instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
