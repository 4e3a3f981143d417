using System;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get Priority VLAN
    /// 
    /// Link Priority VLAN
    /// </summary>
    public sealed class GetPriorityVlanResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetPriorityVlanResponse>
	{
        private MacAddress link;
        private UInt16 netVid;
        private byte upCos;
        private PriSelect priSelect;
        private byte minPri;
        private byte maxPri;
        private Boolean transmitNonTos;

        /// <summary>
        /// Defaults are a fresh MAC, zero numbers, PriSelect.COS and false. A response built this
        /// way packs without error before any reply arrives.
        /// </summary>
        public GetPriorityVlanResponse()
        {
            link = new MacAddress();
            netVid = 0;
            upCos = 0;
            priSelect = PriSelect.COS;
            minPri = 0;
            maxPri = 0;
            transmitNonTos = false;
        }

        /// <summary>
        /// Link
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }

            // Rejects null for the same reason as the request: Pack, Equals, Clone and
            // ToSetRequest dereference Link without checking.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                link = value;
            }

        }

        /// <summary>
        /// Network VLAN ID
        /// </summary>
        public UInt16 NetVid
        {
            get
            {
                return netVid;
            }

            set
            {
                netVid = value;
            }

        }

        /// <summary>
        /// Upstream COS
        /// </summary>
        public byte UpCos
        {
            get
            {
                return upCos;
            }

            set
            {
                upCos = value;
            }

        }

        /// <summary>
        /// Priority select
        /// </summary>
        public Structures.PriSelect PriSelect
        {
            get
            {
                return priSelect;
            }

            set
            {
                priSelect = value;
            }

        }

        /// <summary>
        /// Min prin
        /// </summary>
        public byte MinPri
        {
            get
            {
                return minPri;
            }

            set
            {
                minPri = value;
            }

        }

        /// <summary>
        /// Max pri
        /// </summary>
        public byte MaxPri
        {
            get
            {
                return maxPri;
            }

            set
            {
                maxPri = value;
            }

        }

        /// <summary>
        /// Transmit non TOS frames
        /// </summary>
        public Boolean TransmitNonTos
        {
            get
            {
                return transmitNonTos;
            }

            set
            {
                transmitNonTos = value;
            }

        }

        /// <summary>
        /// Message ID depends on the type of message. See TIP specification for details.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 125; }
        }

		/// <summary>
		/// Comparing message parts
		/// </summary>
        public Boolean Equals(GetPriorityVlanResponse other)
		{
			if (other == null)
			{
				return false;
			}

            // Compares all seven fields, in wire order. A new field needs a line here as well as
            // in Pack, Unpack, GetByteLength, Clone and ToSetRequest.
            if (!Link.Equals(other.Link)) { return false; }
            if (!NetVid.Equals(other.NetVid)) { return false; }
            if (!UpCos.Equals(other.UpCos)) { return false; }
            if (!PriSelect.Equals(other.PriSelect)) { return false; }
            if (!MinPri.Equals(other.MinPri)) { return false; }
            if (!MaxPri.Equals(other.MaxPri)) { return false; }
            if (!TransmitNonTos.Equals(other.TransmitNonTos)) { return false; }

            return true;
		}	
		
		#region Byte packing methods

        /// <summary>
        /// Write messagepart into BinaryWriter as bytes
        /// </summary>
        /// <param name="writer">Writer that data is written to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is MAC, NetVid, UpCos, PriSelect, MinPri, MaxPri and TransmitNonTos.
            // Unpack must read in exactly this order and at these widths.
            Link.Pack(writer);
            // BinaryWriter writes the UInt16 little-endian, and ReadUInt16 in Unpack reads it back
            // the same way.
            writer.Write(NetVid);
            writer.Write(UpCos);
            // PriSelect is sent as a single byte, so its enum values must fit in 0 to 255.
            writer.Write((byte)PriSelect);
            writer.Write(MinPri);
            writer.Write(MaxPri);
            // BinaryWriter writes a Boolean as one byte, 1 for true and 0 for false.
            writer.Write(TransmitNonTos);

        }

        /// <summary>
        /// Read bytes from BinaryReader and build messagepart. Only works if length of byte array is same as expected. Intended for packed messageparts.
        /// </summary>
        /// <param name="reader">Reader that data is read from</param>
        public override void Unpack(BinaryReader reader)
        {
            Link.Unpack(reader);
            NetVid = reader.ReadUInt16();
            UpCos = reader.ReadByte();
            // The byte is cast without a range check, so an unknown value from the wire becomes an
            // undefined PriSelect rather than an error.
            PriSelect = (PriSelect)reader.ReadByte();
            MinPri = reader.ReadByte();
            MaxPri = reader.ReadByte();
            // ReadBoolean treats any non-zero byte as true.
            TransmitNonTos = reader.ReadBoolean();
        }

        /// <summary>
        /// Length of the packed form of this MessagePart.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // 6 + 2 + 1 + 1 + 1 + 1 + 1 = 13 bytes, matching what Pack writes.
            int length = 0;

            length = length + 6;
            length = length + 2;
            length = length + 1;
            length = length + 1;
            length = length + 1;
            length = length + 1;
            length = length + 1;
            return length;
        }
		#endregion

		#region Clone methods
		
		/// <summary>
		/// Clone Message part
		/// </summary>
		/// <returns>A copy of the message part, rather than a copy of the reference</returns>
        public GetPriorityVlanResponse Clone()
		{
            GetPriorityVlanResponse result = new GetPriorityVlanResponse();

		    // Only the MAC is a reference needing its own copy. The other fields are values and
		    // copy on assignment.
		    result.Link = Link.Clone();
            result.NetVid = NetVid;
            result.UpCos = UpCos;
            result.PriSelect = PriSelect;
            result.MinPri = MinPri;
            result.MaxPri = MaxPri;
            result.TransmitNonTos = TransmitNonTos;

            return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		#region To other messages
		
        /// <summary>
        /// Convert to a request message that can be sent to the OLT, ie. for the purpose of toggling enabled status or making non-ID changes.
        /// </summary>
        public SetPriorityVlanRequest ToSetRequest()
        {
            // Copies every field so the OLT receives the same settings back, unless the caller
            // changes them before sending. The cloned Link keeps the target link.
            SetPriorityVlanRequest result = new SetPriorityVlanRequest();

            result.Link = Link.Clone();
            result.NetVid = NetVid;
            result.UpCos = UpCos;
            result.PriSelect = PriSelect;
            result.MinPri = MinPri;
            result.MaxPri = MaxPri;
            result.TransmitNonTos = TransmitNonTos;

            return result;
        }

        #endregion
    }
}
