/*
 * Holds an 8-bit presence bitmap and eight 16-bit thresholds, one per queue, and converts them to
 * and from text and a compact binary form. Parse reads text such as "0x05:10,0,30", padding or
 * trimming the thresholds to eight, and ToString writes all eight back in that form. Pack and
 * Unpack carry only the thresholds whose bitmap bit is set, in index order, so the binary length
 * depends on the bitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;

namespace Utilities.Fields
{
    public class ConditionalQueueSet : IHasByteLength, ICloneable, IPackable, IEquatable<ConditionalQueueSet>
    {
        /// <summary>
        /// Holds eight entries, indexed 0 to 7 to match bits 0 to 7 of ReportBitmap; Parse and
        /// Clone replace the array but keep that length.
        /// </summary>
        private ushort[] queueThresholds = new ushort[8];

        public static ConditionalQueueSet Parse(string str)
        {
            string[] split = str.Split(new char[] { ':', ',' });
            string bitmapStr = split[0];
            if (bitmapStr.StartsWith("0x"))
            {
                bitmapStr = bitmapStr.Substring(2);
            }
            byte bitmap = byte.Parse(bitmapStr, NumberStyles.HexNumber);
            // Every field after the first is a decimal threshold; e.g. "0x05:10,0,30" gives bitmap
            // 5 and thresholds 10, 0, 30, followed by five zeros from the padding below.
            List<ushort> queueThresholds = split.Skip(1).Select(s => ushort.Parse(s)).ToList();

            while (queueThresholds.Count < 8)
                queueThresholds.Add(0);

            while (queueThresholds.Count > 8)
                queueThresholds.RemoveAt(queueThresholds.Count - 1);

            return new ConditionalQueueSet()
            {
                ReportBitmap = bitmap,
                queueThresholds = queueThresholds.ToArray()
            };
        }

        public byte ReportBitmap { get; set; }

        public ushort GetQueueThreshold(int idx)
        {
            return queueThresholds[idx];
        }

        public void SetQueueThreshold(int idx, ushort threshold)
        {
            queueThresholds[idx] = threshold;
        }

        public bool GetIsQueuePresent(int idx)
        {
            // Tests bit idx of the bitmap; e.g. bitmap 0x05 marks queues 0 and 2 as present.
            return (ReportBitmap & (1 << idx)) != 0;
        }

        public void SetIsQueuePresent(int idx, bool isPresent)
        {
            if (isPresent)
                ReportBitmap |= (byte)(1 << idx);
            else
                ReportBitmap &= (byte)~(1 << idx);
        }

        #region IPackable Members

        public void Pack(System.IO.BinaryWriter b)
        {
            b.Write(ReportBitmap);
            Enumerable.Range(0, 8)
                .Where(GetIsQueuePresent)
                .ForEach(i => b.Write(queueThresholds[i]));
        }

        public void Unpack(System.IO.BinaryReader b)
        {
            ReportBitmap = b.ReadByte();
            // The bitmap is read first so it decides which thresholds follow; thresholds of absent
            // queues keep their current values.
            Enumerable.Range(0, 8)
                .Where(GetIsQueuePresent)
                .ForEach(i => queueThresholds[i] = b.ReadUInt16());
        }
        #endregion

        #region ICloneable Members

        public ConditionalQueueSet Clone()
        {
            return new ConditionalQueueSet()
            {
                ReportBitmap = ReportBitmap,
                queueThresholds = (ushort[])queueThresholds.Clone()
            };
        }

        public override string ToString()
        {
            return string.Format("0x{0:X2}:{1}",
                ReportBitmap,
                string.Join(",", queueThresholds.Select(q => q.ToString()).ToArray())
                );
        }
        #endregion

        #region IEquatable<ConditionalQueueSet> Members

        public bool Equals(ConditionalQueueSet other)
        {
            return other != null && other.ReportBitmap == ReportBitmap && other.queueThresholds.SequenceEqual(queueThresholds);
        }
        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IHasByteLength Members

        int IHasByteLength.GetByteLength()
        {
            // One byte plus two per set bit; bitmap 0x05 gives 5 bytes.
            return 1 //report bitmap
                + (2 * Enumerable.Range(0, 8).Count(GetIsQueuePresent)); //values
        }
        #endregion
    }
}
