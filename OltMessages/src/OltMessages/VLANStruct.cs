/*
 * Holds a 16-bit VLAN tag in id and exposes its parts: ID is the low 12 bits and Cos the top 3,
 * and each setter keeps the other bits. For example, VLANStruct(100, 5) sets ID to 0x064, then Cos
 * 5 adds 0xA000, giving 0xA064.
 */
using System;
using OltMessages;
using AutoPacker;

namespace OltMessages
{
    public class VLANStruct : PackedClass
    {
        public ushort id;
        public VLANStruct(int id, int cos)
        {
            ID = (ushort)id;
            Cos = (byte)cos;
        }

        public VLANStruct()
        {
            
        }

        public VLANStruct(ushort vlanTag)
        {
            this.id = vlanTag;
        }

        public UInt16 ID
        {
            get
            {
                return (UInt16)(id & 0xfff);
            }
            set
            {
                // Keeps the top four bits, so bit 12, which neither ID nor Cos covers, survives.
                id = (ushort)((id & 0xf000) | value);
            }
        }

        public byte Cos
        {
            get
            {
                return (byte)(id >> 13);
            }
            set
            {
                ushort cos = value;
                id = (ushort)((id & 0x1fff) | (cos << 13));
            }
        }

        public UInt16 EntireTag
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
    }
}
