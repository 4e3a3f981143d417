/*
 * Models the body of an MLDv2 report: a reserved byte, the checksum, a reserved word, the record
 * count and the records. Pack writes RecordCount as stored, then every entry in Records. Adding
 * records after construction therefore needs RecordCount updated too. Unpack reads exactly
 * RecordCount records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// MLDv2 Report
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerMldV2Report : FlLayerMldV2Data
    {
        public Byte Reserved0 { get; set; }
        UInt16 checksum;
        /// <summary>
        /// Checksum overrides the base data member, so code working with FlLayerMldV2Data can set
        /// the checksum here.
        /// </summary>
        public override UInt16 Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }
        public UInt16 Reserved1 { get; set; }
        public UInt16 RecordCount { get; set; }
        public List<FlMldV2Record> Records { get; private set; }
        public FlLayerMldV2Report() : base()
        {
            Records = new List<FlMldV2Record>();
        }

        public FlLayerMldV2Report(BinaryReader b) : this()
        {
            Unpack(b);
        }

        public FlLayerMldV2Report(params FlMldV2Record[] recs) : this()
        {
            // The count is taken from the array, so a report built this way packs consistently.
            RecordCount = (UInt16)recs.Length;
            Records.AddRange(recs);
        }

        public override void Pack(BinaryWriter b)
        {
            b.Write(Reserved0);
            b.Write(Checksum);
            b.Write(Reserved1);
            b.Write(RecordCount);
            foreach (var rec in Records)
            {
                rec.Pack(b);
            }
        }

        public override void Unpack(BinaryReader b)
        {
            // Clearing first lets a second Unpack replace the records instead of appending to
            // them.
            Records.Clear();

            Reserved0 = b.ReadByte();
            Checksum = b.ReadUInt16();
            Reserved1 = b.ReadUInt16();
            RecordCount = b.ReadUInt16();
            // With a count of 0, no records are read.
            for (int i = 0; i < RecordCount; i++)
            {
                Records.Add(new FlMldV2Record(b));
            }
        }
    }
}
