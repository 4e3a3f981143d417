/*
 * Holds the body of an IGMPv3 membership report: a reserved byte, the checksum, a reserved word, a
 * record count and the list of group records. Pack writes these fields and then each record.
 * Unpack reads the count and then that many records. RecordCount is kept apart from Records. The
 * array constructor sets it from the array's length, but later changes to Records do not update
 * it, and Pack writes whatever value RecordCount holds.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
    0                   1                   2                   3
    0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 
   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
   |     Type      |    Reserved   |           Checksum            |
   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
   |           Reserved            |  Number of Group Records (M)  |
   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
   |                                                               |
   .                                                               .
   .                        Group Record [1]                       .
   .                                                               .
   |                                                               |
   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
   |                                                               |
   .                                                               .
   .                        Group Record [2]                       .
   .                                                               .
   |                                                               |
   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
   |                               .                               |
   .                               .                               .
   |                               .                               |
   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
   |                                                               |
   .                                                               .
   .                        Group Record [M]                       .
   .                                                               .
   |                                                               |
   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    */

    #endregion

    [TypeDescriptionProvider(typeof (CustomTypeDescriptionProvider))]
    public class FlLayerIgmpV3Report : FlLayerIgmpV3Data
    {
        /// <summary>
        /// Reserved, should be zero
        /// </summary>
        public byte Reserved0 { get; set; }

        /// <summary>
        /// Checksum across entire message
        /// </summary>
        private ushort checksum;

        /// <summary>
        /// The override reads and writes the same private field that Pack and Unpack use directly,
        /// so a checksum set through the property is the one that gets packed.
        /// </summary>
        public override ushort Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }

        /// <summary>
        /// Reserved, should be zero
        /// </summary>
        public ushort Reserved1 { get; set; }

        /// <summary>
        /// Number of group records(M)
        /// </summary>
        public ushort RecordCount { get; set; }

        /// <summary>
        /// List of records
        /// </summary>
        [Editor(typeof (CustomUiTypeEditor), typeof (UITypeEditor))]
        public List<FlIgmpV3Record> Records { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlLayerIgmpV3Report()
            : this(new FlIgmpV3Record[0])
        {
        }

        /// <summary>
        /// Constructor with list of records
        /// </summary>
        /// <param name="records"></param>
        public FlLayerIgmpV3Report(FlIgmpV3Record[] records)
        {
            Records = new List<FlIgmpV3Record>();
            // The cast keeps only the low 16 bits of the length, so an array of 65,536 records
            // would give a count of 0. An empty array, as passed by the default constructor, gives
            // 0.
            RecordCount = (ushort) records.Length;
            Records.AddRange(records);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlLayerIgmpV3Report(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #region Overrides

        /// <summary>
        /// Output starts at the reserved byte. The Type byte shown first in the layout is not
        /// written by this method.
        /// </summary>
        public override void Pack(BinaryWriter b)
        {
            b.Write(Reserved0);
            b.Write(checksum);
            b.Write(Reserved1);
            b.Write(RecordCount);

            foreach (FlIgmpV3Record r in Records)
            {
                r.Pack(b);
            }
        }

        public override void Unpack(BinaryReader b)
        {
            // Clearing first keeps records from an earlier unpack from mixing with the new ones.
            Records.Clear();

            Reserved0 = b.ReadByte();
            checksum = b.ReadUInt16();
            Reserved1 = b.ReadUInt16();
            RecordCount = b.ReadUInt16();
            // The count comes from the wire, and each FlIgmpV3Record reads its own bytes from b in
            // turn. A count of 0 reads no records and leaves b just past the fixed fields.
            for (int i = 0; i < RecordCount; ++i)
            {
                Records.Add(new FlIgmpV3Record(b));
            }
        }

        #endregion
    }
}
