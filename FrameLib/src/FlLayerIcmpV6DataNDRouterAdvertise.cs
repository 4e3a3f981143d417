namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    public class FlLayerIcmpV6DataNDRouterAdvertise : FlLayerIcmpV6DataNDBase
    {
        /// <summary>
        /// Holds the flag byte: M is bit 7, O is bit 6, H is bit 5 and preference is bits 4 and 3.
        /// </summary>
        private byte flags;

        public Byte CurrentHopLimit { get; set; }
        public FlIcmpV6OnOff ManagedConfigFlag 
        {
            get { return (FlIcmpV6OnOff)((flags & 0x80) >> 7); }
            // Clears only bit 7 and then writes the low bit of the value there, leaving the other
            // flags as they are.
            set { flags = ((Byte)((flags & ~0x80) | (((Byte)value << 7) & 0x80))); }
        }

        public FlIcmpV6OnOff OtherInfoFlag 
        {
            get { return (FlIcmpV6OnOff)((flags & 0x40) >> 6); }
            set { flags = (Byte)((flags & ~0x40) | (((Byte)value << 6) & 0x40)); }
        }

        public FlIcmpV6OnOff HomeAddressFlag
        {
            get { return (FlIcmpV6OnOff)((flags & 0x20) >> 5); }
            set { flags = (Byte)((flags & ~0x20) | (((Byte)value << 5) & 0x20)); }
        }

        public FLICMPv6NDRouterPrefValues PreferenceFlag
        {
            get { return (FLICMPv6NDRouterPrefValues)((flags & 0x18) >> 3); }
            // Preference is two bits wide, so only values 0 to 3 survive the mask.
            set { flags = (Byte)((flags & ~0x18) | (((Byte)value << 3) & 0x18)); }
        }
        /// <summary>
        /// Fixed field bytes after the base: hop limit 1, flags 1, lifetime 2, reachable time 4 and
        /// retransmit time 4, twelve in all.
        /// </summary>
        private static UInt16 FIELD_BYTES = 0x0C;

        public UInt16 RouterLifetime { get; set; }
        public UInt32 ReachableTime { get; set; }
        public UInt32 RetransmitTime { get; set; }

        public FlLayerIcmpV6DataNDRouterAdvertise()
            : this(0, FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, 0, 0, 0)
        {            
        }

        /// <summary>
        /// The preference and home address flags are not parameters and stay zero.
        /// </summary>
        public FlLayerIcmpV6DataNDRouterAdvertise(Byte hopLimit, FlIcmpV6OnOff mFlag, FlIcmpV6OnOff oFlag, UInt16 rLife, UInt32 reachTime, UInt32 reTxTime)
        {
            this.Type = FlIcmpV6MessageType.RouterAdvertisement;
            this.CurrentHopLimit = hopLimit;
            this.ManagedConfigFlag = mFlag;
            this.OtherInfoFlag = oFlag;
            this.RouterLifetime = rLife;
            this.ReachableTime = reachTime;
            this.RetransmitTime = reTxTime;
        }

        public FlLayerIcmpV6DataNDRouterAdvertise(BinaryReader b) : this()
        {
            this.Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.CurrentHopLimit);
            b.Write(this.flags);
            b.Write(this.RouterLifetime);
            b.Write(this.ReachableTime);
            b.Write(this.RetransmitTime);
            this.PackOptions(b);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            this.CurrentHopLimit = b.ReadByte();
            // The whole flag byte is kept, so reserved bits survive a round trip.
            this.flags = b.ReadByte();
            this.RouterLifetime = b.ReadUInt16();
            this.ReachableTime = b.ReadUInt32();
            this.RetransmitTime = b.ReadUInt32();
            this.UnpackOptions(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        protected override UInt16 GetLayerLength()
        {
            UInt16 length = 0;
            // For example, a 4-byte base gives 4 + 12 = 16 bytes before any options.
            length += (UInt16)(this.baseLength + FIELD_BYTES);
            length += this.GetOptionsLength();

            return length;
        }
    }
}
