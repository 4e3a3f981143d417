/*
 * Multicast label whose only public fields are a length and a type. The constructor presets both,
 * and it is written and read through SendingUtil.Default.
 */
using System.IO;
using AutoPacker;

namespace OltMessages
{
    public class HxMulticastLabelNone : HxMulticastLabel
    {
        public byte length;
        // HxMulticastLabelTypes
        public HxMulticastLabelTypes type;
        public HxMulticastLabelNone()
            : base()
        {
            this.length = 2;
            this.type = HxMulticastLabelTypes.None;
        }
        /* --------------------------- Method Overrides ------------------------ */
        public override bool Equals(object obj)
        {
            // Returns false for null or any other label class; otherwise the labels are equal when
            // length and type match.
            HxMulticastLabelNone b = obj as HxMulticastLabelNone;
            if (b == null) return false;
            return b.length == this.length &&
                b.type == this.type;
        }
        /* --------------------------- General Functions ------------------------ */
        public override void Pack(BinaryWriter bw)
        {
            // since this struct doesn't have any ubyte[,] it's okay to use the sendingutil
            SendingUtil.Default.WritePublicFields(this, bw);
        }
        public override int GetHashCode()
        {
            // Uses the base hash taken from ToString. Neither this class nor its base overrides
            // ToString, so that text is the type name and all None labels share one hash code.
            return base.GetHashCode();
        }
        /* --------------------------- Static ------------------------ */
        public static HxMulticastLabelNone GetHxMulticastLabelNone(BinaryReader b)
        {
            HxMulticastLabelNone ret = new HxMulticastLabelNone();
            // The constructor's preset length and type are the values in place before SendingUtil
            // fills ret from the reader.
            SendingUtil.Default.ReadPublicFields(ret, b);
            return ret;
        }
    }
}
