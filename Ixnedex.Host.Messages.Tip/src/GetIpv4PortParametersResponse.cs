/*
 * Reply to message 519: the LNP port, its IPv4 source address Sa and a 64-bit Reserved word, with
 * binary packing, field-by-field equality, deep cloning and conversion into a 520 Set request.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetIpv4PortParametersResponse : PackableBase, IMessageResponse, IEquatable<GetIpv4PortParametersResponse>
    {
        /// <summary>
        /// The two reference fields are created in the constructor and their setters refuse null,
        /// so Pack, Unpack, Equals and Clone can use them without checks.
        /// </summary>
        private PortLabel lnpPort;
        private Utilities.IpAddress sa;
        private UInt64 reserved;

		     public GetIpv4PortParametersResponse()
        {
			lnpPort = new PortLabel();
			sa = new Utilities.IpAddress();
			reserved = 0;
        }


        /// <summary>
        /// Target OLT LNP port
        /// </summary>
        public PortLabel LnpPort 
        {
            get
            {
                return lnpPort;
            }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.lnpPort = value;
			}
		}

        /// <summary>
        /// IPv4 source address
        /// </summary>
        public Utilities.IpAddress Sa 
        {
            get
            {
                return sa;
            }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				this.sa = value;
			}
		}

        /// <summary>
        /// Reserved -- set to 0
        /// </summary>
        public UInt64 Reserved 
        {
            get
            {
                return reserved;
            }
			set
			{
				this.reserved = value;
			}
		}

		ushort IMessagePart.MessageID
        {
            get
            {
                return 519;
            }
        }

		public bool Equals(GetIpv4PortParametersResponse other)
        {
            if(other == null)
            {
                return false;
            }

            return (this.LnpPort.Equals(other.LnpPort) &&
                        this.Sa.Equals(other.Sa) &&
                        this.Reserved.Equals(other.Reserved) &&
						true);
        }

        /// <summary>
        /// Writes the port, then the address, then the 8 bytes of Reserved; Unpack reads in this
        /// same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
			LnpPort.Pack(writer);
			Sa.Pack(writer);
			writer.Write(Reserved);
        }

        /// <summary>
        /// The port and the address are filled in place, while Reserved is replaced with a fresh
        /// value.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
			LnpPort.Unpack(reader);
			Sa.Unpack(reader);
			Reserved = reader.ReadUInt64();
        }



        /// <summary>
        /// Adds the port's size, 4 for the IPv4 Sa address and 8 for the UInt64. For example, a
        /// port that packs to 3 bytes gives 3 + 4 + 8 = 15.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
			length += LnpPort.GetByteLength();
			length += 4;
			length += 8;
            return length;
        }

        #region Conversion

        public GetIpv4PortParametersResponse Clone()
        {
			GetIpv4PortParametersResponse result = new GetIpv4PortParametersResponse();
			result.LnpPort = LnpPort.Clone();
			result.Sa = Sa.Clone();
			result.Reserved = Reserved;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Copies all three fields, cloning the two objects, so the Set request can be edited
        /// without changing this reply.
        /// </summary>
        public SetIpv4PortParametersRequest ToSetRequest()
        {
			SetIpv4PortParametersRequest result = new SetIpv4PortParametersRequest();
			result.LnpPort = LnpPort.Clone();
			result.Sa = Sa.Clone();
			result.Reserved = Reserved;
            return result;
        }

    }
}
