/*
 * Describes the DBA sub-messages of one vendor's extended frames: the base reads dbCode, whose
 * value picks the SetReq, SetResp, GetResp or GetReq class, and codes without a tagged class go to
 * telbezoVendorExtendedDbaGetReqDefault as raw bytes. SetReq and GetResp share the HasData
 * count-and-QueueSet layout, SetResp puts an ack byte before the same pair, and GetReq adds
 * nothing.
 */
using AutoPacker;
using System.IO;
using Utilities;

namespace MiroRa
{
    public class QueueSet : PackedClass
    {
        public ReportBitMap reportBitMap;
        /// <summary>
        /// Reads one bitmap byte, then for each of the 8 entries in q reads a little-endian ushort
        /// only if bit i is set, and stores 0 otherwise. Example: bitmap 0x05 fills q[0] and q[2],
        /// leaves the other six at 0 and consumes 5 bytes.
        /// </summary>
        public override void Unpack(BinaryReader b)
        {
            reportBitMap = (ReportBitMap)b.ReadByte();
            for (int i = 0; i < q.Length; i++)
            {
                if ((reportBitMap & (ReportBitMap)(1 << i)) != 0)
                    q[i] = b.ReadUInt16();
                else
                    q[i] = 0;
            }
        }
        public ushort[] q = new ushort[8];
    }

    [TelbezoVendorExtendedClassifier(TelbezoOpCode.Dba)]
    public class TelbezoVendorExtendedDbaBase : TelbezoVendorExtendedBase
    {
        [MessageField(0x20BC)]
        [ClassifiedBy(typeof(TelbezoVendoreExtendedDbaClassifierAttribute))]
        public TelbezoDbaCode dbCode;
    }

    [TelbezoVendoreExtendedDbaClassifier()]
    public class telbezoVendorExtendedDbaGetReqDefault : TelbezoVendorExtendedDbaBase
    {
        [MessageField(0x220FC)]
        public byte[] val = new byte[0];
    }

    public class TelbezoVendorExtendedDbaHasData : TelbezoVendorExtendedDbaBase
    {
        [MessageField(0x120BC)]
        [AutoPacker.CountFieldExtended(-1)]
        public byte numQSets;

        [MessageField(0x20BC)]
        public QueueSet[] qSets = new QueueSet[0];
    }
    public class TelbezoVendorExtendedDbaHasNoData : TelbezoVendorExtendedDbaBase
    {
    }

    [TelbezoVendoreExtendedDbaClassifier(TelbezoDbaCode.SetRequest)]
    public class TelbezoVendorExtendedDbaSetReq : TelbezoVendorExtendedDbaHasData
    {
    }

    [TelbezoVendoreExtendedDbaClassifier(TelbezoDbaCode.SetResp)]
    public class TelbezoVendorExtendedDbaSetResp : TelbezoVendorExtendedDbaBase
    {
        [MessageField(0x20BC)]
        public byte ack;

        [MessageField(0x120BC)]
        [AutoPacker.CountFieldExtended(-1)]
        public byte numQSets;

        [MessageField(0x20BC)]
        public QueueSet[] qSets = new QueueSet[0];
    }

    [TelbezoVendoreExtendedDbaClassifier(TelbezoDbaCode.GetResp)]
    public class TelbezoVendorExtendedDbaGetResp : TelbezoVendorExtendedDbaHasData
    {
    }

    [TelbezoVendoreExtendedDbaClassifier(TelbezoDbaCode.GetRequest)]
    public class TelbezoVendorExtendedDbaGetReq : TelbezoVendorExtendedDbaHasNoData
    {
    }
}
