/*
 * Shared base for ICMPv6 neighbor discovery messages that carry a list of options. Subclasses call
 * PackOptions and UnpackOptions after writing or reading their own fixed fields. They also
 * implement GetLayerLength, usually by adding GetOptionsLength to their fixed size. The checksum
 * comes from packing a pseudo-header for the given IPv6 layer and then this message into one
 * big-endian buffer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace FrameLib
{
    public abstract class FlLayerIcmpV6DataNDBase : FlLayerIcmpV6DataBase
    {
        #region Properties

        [Editor(typeof(Utilities.CustomUiTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<FlIcmpV6NdOptionBase> Options { get; set; }

        #endregion

        #region Constructor

        public FlLayerIcmpV6DataNDBase()
            : base()
        {
            Options = new List<FlIcmpV6NdOptionBase>();
        }
        #endregion

        public void AddOption(FlIcmpV6NdOptionBase newOption)
        {
            Options.Add(newOption);
        }

        public void ClearOptions()
        {
            Options.Clear();
        }

        #region Pack/Unpack

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
        }

        protected void PackOptions(BinaryWriter b)
        {
            foreach (FlIcmpV6NdOptionBase opt in Options)
            {
                opt.Pack(b);
            }
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
        }

        protected void UnpackOptions(BinaryReader b)
        {
            // Keeps going while more than four bytes remain in the underlying stream, so it relies
            // on that stream ending where the message ends.
            while ((b.BaseStream.Position + 4) < b.BaseStream.Length)
            {
                // PeekChar looks at the type without moving the position, so the option
                // constructor reads the type byte again.
                FlIcmpV6NdOptionType t = (FlIcmpV6NdOptionType)((byte)(b.PeekChar()));
                if (IsNdOption(t))
                {
                    AddOption(FlIcmpV6NdOptionBase.UnpackOption(b, t));
                }
            }
        }
        #endregion

        public override string ToString()
        {
            return Utilities.ClassPrinter.WriteObject(this, true);
        }

        public override void FillDynamicFields(FlLayerIpv6 ipv6)
        {
            CalculateChecksum(ipv6);
        }

        public override ushort CalculateChecksum(FlLayerIpv6 ipv6)
        {
            ushort chksum = 0;
            // Zeroing first keeps the previous checksum out of the sum, because Pack writes the
            // Checksum field into the buffer.
            Checksum = 0;

            System.IO.MemoryStream mem = new System.IO.MemoryStream();
            Utilities.BigEndianBinaryWriter wrt = new Utilities.BigEndianBinaryWriter(mem);

            PackPseudoHeader(ipv6, wrt);
            this.Pack(wrt);
            // Reuses the routine named for the IPv4 header checksum, applied over pseudo-header
            // and message together.
            chksum = Utilities.IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(mem.ToArray());

            Checksum = chksum;
            return chksum;
        }

        protected ushort GetOptionsLength()
        {
            // This local is a byte total, not a checksum: two prefix options give 64.
            ushort chksum = 0;
            foreach (FlIcmpV6NdOptionBase n in Options)
            {
                chksum = (ushort)(chksum + (ushort)n.GetLengthInBytes());
            }
            return chksum;
        }

        protected abstract override UInt16 GetLayerLength();
    }
}
