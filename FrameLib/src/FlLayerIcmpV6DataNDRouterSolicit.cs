/*
 * Router solicitation message. After the base fields it packs a 32-bit reserved value and then its
 * options, and it unpacks in the same order. Its length is the base length plus 4 for the reserved
 * word plus every option's byte size; with one prefix option that is baseLength + 36.
 */
using System;
using System.IO;

namespace FrameLib
{
    public class FlLayerIcmpV6DataNDRouterSolicit : FlLayerIcmpV6DataNDBase
    {
        #region Properties

        public uint Reserved { get; set; }
        #endregion

        #region Constructor

        public FlLayerIcmpV6DataNDRouterSolicit()
            : base()
        {
            this.Type = FlIcmpV6MessageType.RouterSolicitation;
        }

        public FlLayerIcmpV6DataNDRouterSolicit(BinaryReader b) : this()
        {
            Unpack(b);
        }

        #endregion

        #region Pack/Unpack

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Reserved);
            PackOptions(b);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Reserved = b.ReadUInt32();
            UnpackOptions(b);
        }

        public override string ToString()
        {
            return Utilities.ClassPrinter.WriteObject(this, true);
        }

        protected override UInt16 GetLayerLength()
        {
            ushort chksum = 0;
            chksum = (ushort)(chksum + (ushort)((base.baseLength + 4))); //4 for reserved
            chksum = (ushort)(chksum + (ushort)(GetOptionsLength()));
            return chksum;
        }
        #endregion
    }
}
