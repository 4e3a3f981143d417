using System;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// 
    /// This class represents the Get Olt Load Information
    /// response used to send information about the currently
    /// active OLT software images to the host.
    /// </summary>
    public sealed class GetOltLoadInformationResponse : PackableBase, IMessageResponse, IEquatable<GetOltLoadInformationResponse>
    {
        #region Properties


        /// <summary>
        /// Each software image has a 16-bit version and a 32-bit CRC. The fields go boot, pers,
        /// app0, app1, diag, matching the wire order in Pack and Unpack.
        /// </summary>
        private UInt16 bootVer;
        public UInt16 BootVer
        {
            get
            {
                return bootVer;
            }
            set
            {
                bootVer = value;
            }
        }


        private UInt32 bootCrc;
        public UInt32 BootCrc
        {
            get
            {
                return bootCrc;
            }
            set
            {
                bootCrc = value;
            }
        }


        private UInt16 persVer;
        public UInt16 PersVer
        {
            get
            {
                return persVer;
            }
            set
            {
                persVer = value;
            }
        }


        private UInt32 persCrc;
        public UInt32 PersCrc
        {
            get
            {
                return persCrc;
            }
            set
            {
                persCrc = value;
            }
        }


        private UInt16 app0Ver;
        public UInt16 App0Ver
        {
            get
            {
                return app0Ver;
            }
            set
            {
                app0Ver = value;
            }
        }


        private UInt32 app0Crc;
        public UInt32 App0Crc
        {
            get
            {
                return app0Crc;
            }
            set
            {
                app0Crc = value;
            }
        }


        private UInt16 app1Ver;
        public UInt16 App1Ver
        {
            get
            {
                return app1Ver;
            }
            set
            {
                app1Ver = value;
            }
        }


        private UInt32 app1Crc;
        public UInt32 App1Crc
        {
            get
            {
                return app1Crc;
            }
            set
            {
                app1Crc = value;
            }
        }


        private UInt16 diagVer;
        public UInt16 DiagVer
        {
            get
            {
                return diagVer;
            }
            set
            {
                diagVer = value;
            }
        }


        private UInt32 diagCrc;
        public UInt32 DiagCrc
        {
            get
            {
                return diagCrc;
            }
            set
            {
                diagCrc = value;
            }
        }

        #endregion Properties

    /// <summary>
    /// All fields start at zero, so a response that was never filled in reads as version 0 and CRC
    /// 0.
    /// </summary>
    public GetOltLoadInformationResponse()
    {
        this.bootVer = 0;
	    this.bootCrc = 0;
	    this.persVer = 0;
	    this.persCrc = 0;
	    this.app0Ver = 0;
	    this.app0Crc = 0;
	    this.app1Ver = 0;
	    this.app1Crc = 0;
	    this.diagVer = 0;
	    this.diagCrc = 0;
	}

	#region >> Message Part

	/// <summary>
	/// Same ID as the request. The request and the reply share message 168.
	/// </summary>
	UInt16 IMessagePart.MessageID
	{
	    get { return 168; }
	}
	#endregion
#region IEquatable<GetOltLoadInformationResponse> Members

    /// <summary>
    /// Compares an object to determine if they are equal.</summary>
    /// <param name="other">
    /// The object to be compared.</param>
    /// <returns>
    /// True if the objects match and false if they don't match.</returns>

    public bool Equals(GetOltLoadInformationResponse other)
    {
        if ((Object)other == null)
        {
            return false;
        }
        // Equal only when all ten version and CRC fields match. A new field must be added to this
        // chain, to Pack, to Unpack, to GetByteLength and to Clone.
        if (BootVer.Equals(other.BootVer))
            if (BootCrc.Equals(other.BootCrc))
                if (PersVer.Equals(other.PersVer))
                    if (PersCrc.Equals(other.PersCrc))
                        if (App0Ver.Equals(other.App0Ver))
                            if (App0Crc.Equals(other.App0Crc))
                                if (App1Ver.Equals(other.App1Ver))
                                    if (App1Crc.Equals(other.App1Crc))
						                if (DiagVer.Equals(other.DiagVer))
							                if (DiagCrc.Equals(other.DiagCrc))
								                return true;
        return false;
    }

    #endregion
    #region >> Packing

    /// <summary>
    /// Packs a message into a byte array to be sent via UART or UDP.
    /// </summary>
    /// <param name="writer">
    /// The object used to write the byte array for the message.</param>

    public override void Pack(BinaryWriter writer)
    {
        // The field order is the wire format and must match Unpack exactly. Byte order is
        // BinaryWriter's little-endian.
        writer.Write((UInt16)BootVer);
        writer.Write((UInt32)BootCrc);
        writer.Write((UInt16)PersVer);
        writer.Write((UInt32)PersCrc);
        writer.Write((UInt16)App0Ver);
        writer.Write((UInt32)App0Crc);
        writer.Write((UInt16)App1Ver);
        writer.Write((UInt32)App1Crc);
        writer.Write((UInt16)DiagVer);
        writer.Write((UInt32)DiagCrc);

    }
    #endregion
    #region >> Unpacking

    /// <summary>
    /// Unpacks a response from a byte array received from the OLT.
    /// </summary>
    /// <param name="reader">
    /// The object used to decompose the original byte array.</param>

    public override void Unpack(BinaryReader reader)
    {
        // Reads 30 bytes. EndOfStreamException is thrown if the reply is shorter.
        BootVer = (UInt16)reader.ReadUInt16();
        BootCrc = (UInt32)reader.ReadUInt32();
        PersVer = (UInt16)reader.ReadUInt16();
        PersCrc = (UInt32)reader.ReadUInt32();
        App0Ver = (UInt16)reader.ReadUInt16();
        App0Crc = (UInt32)reader.ReadUInt32();
        App1Ver = (UInt16)reader.ReadUInt16();
        App1Crc = (UInt32)reader.ReadUInt32();
        DiagVer = (UInt16)reader.ReadUInt16();
        DiagCrc = (UInt32)reader.ReadUInt32();
    }
    #endregion

    /// <summary>
    /// Five 2-byte versions plus five 4-byte CRCs, 5×2 + 5×4 = 30 bytes, equal to what Pack writes.
    /// </summary>
    public  int GetByteLength()
    {
        int length = 0;
        length += 2; //size of BootVer
        length += 4; //size of BootCrc
        length += 2; //size of PersVer
        length += 4; //size of PersCrc
        length += 2; //size of App0Ver
        length += 4; //size of App0Crc
        length += 2; //size of App1Ver
        length += 4; //size of App1Crc
        length += 2; //size of DiagVer
        length += 4; //size of DiagCrc
        return length;
    }
		
		/// <summary>
		/// All fields are value types, so this copy shares no state with the original.
		/// </summary>
		public   GetOltLoadInformationResponse Clone()
		{
			GetOltLoadInformationResponse o = new GetOltLoadInformationResponse();
			o.BootVer = BootVer;
			o.BootCrc = BootCrc;
			o.PersVer = PersVer;
			o.PersCrc = PersCrc;
			o.App0Ver = App0Ver;
			o.App0Crc = App0Crc;
			o.App1Ver = App1Ver;
			o.App1Crc = App1Crc;
			o.DiagVer = DiagVer;
			o.DiagCrc = DiagCrc;
			
			return o;
		}
		
		Object ICloneable.Clone()
		{
			return Clone();
		}
}

}
