/*
 * Defines the request and response for message 169, which reads the firmware load information of
 * one ONU chosen by MAC address. The request packs only the MAC; the response packs the MAC
 * followed by five version (ushort) and CRC (uint) pairs. Send hands the request and a new empty
 * response to OltCommunication.Send and wraps the result in SendResult. The SendResult constructor
 * throws IDFieldMismatchException when a successful reply carries a different MAC from the one
 * requested. Pack, Unpack and GetByteLength must follow the same field order and sizes.
 */
using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request Message Class

    public sealed class GetOnuLoadInformationRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetOnuLoadInformationRequest>
    {
        /// <summary>
        /// Set in the constructor and guarded against null in the setter, so OnuMac is never null
        /// once an instance is built.
        /// </summary>
        private Utilities.MacAddress onuMac;
        public GetOnuLoadInformationRequest()
        {
            this.onuMac = new Utilities.MacAddress();
        }

        /// <summary>
        /// Chains to the default constructor first, then replaces that MAC through the setter, so a
        /// null argument throws ArgumentNullException.
        /// </summary>
        public GetOnuLoadInformationRequest(Utilities.MacAddress onuMac)
            : this()
        {
            this.OnuMac = onuMac;
        }

        public Utilities.MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.onuMac = value;
            }
        }

        /// <summary>
        /// Implemented explicitly and equal to the response's ID, so a request and its response
        /// report the same message number, 169.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 169; }
        }

        /// <summary>
        /// The three Send overloads differ only in how the timeout is given: none, a TimeSpan, or
        /// milliseconds. Each passes a new default-valued response as the second argument.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuLoadInformationResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuLoadInformationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuLoadInformationResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The MAC comparison runs only when IsSuccess is true. A successful reply for
                // another MAC throws here, so the caller never gets a SendResult for the wrong
                // ONU.
                if (this.IsSuccess && !this.Request.OnuMac.Equals(this.Response.OnuMac))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
            }
            /// <summary>
            /// Hides the base property with the concrete type; the cast throws InvalidCastException
            /// if the base holds some other request type.
            /// </summary>
            public new GetOnuLoadInformationRequest Request
            {
                get { return (GetOnuLoadInformationRequest)base.Request; }
            }
            public new GetOnuLoadInformationResponse Response
            {
                get { return (GetOnuLoadInformationResponse)base.Response; }
            }
        }

        /// <summary>
        /// Two requests are equal when their MACs are equal, since the MAC is the request's only
        /// field.
        /// </summary>
        public bool Equals(GetOnuLoadInformationRequest other)
        {
            if ((object)other == null) return false;
            return this.OnuMac.Equals(other.OnuMac);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OnuMac.Pack(writer);
        }

        /// <summary>
        /// Reads into the existing MacAddress instance rather than replacing it, so OnuMac stays
        /// non-null.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.OnuMac.Unpack(reader);
        }

        /// <summary>
        /// Counts the MAC as a fixed 6 bytes; this must equal what MacAddress.Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 6;
            return byteLength;
        }

        /// <summary>
        /// Calls MacAddress.Clone instead of copying the reference, and assigns through the setter,
        /// so a null clone result would throw.
        /// </summary>
        public new GetOnuLoadInformationRequest Clone()
        {
            GetOnuLoadInformationRequest clone = new GetOnuLoadInformationRequest();
            clone.OnuMac = this.OnuMac.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
    #endregion

    #region Response Message Class

    public sealed class GetOnuLoadInformationResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetOnuLoadInformationResponse>
    {
        private Utilities.MacAddress onuMac;
        /// <summary>
        /// Five version/CRC pairs follow the MAC; all start at zero in the constructor.
        /// </summary>
        private ushort bootVer;
        private uint bootCrc;
        private ushort persVer;
        private uint persCrc;
        private ushort app0Ver;
        private uint app0Crc;
        private ushort app1Ver;
        private uint app1Crc;
        private ushort diagVer;
        private uint diagCrc;

        public GetOnuLoadInformationResponse()
        {
            this.onuMac = new Utilities.MacAddress();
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

        public Utilities.MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                this.onuMac = value;
            }
        }

        public ushort BootVer
        {
            get { return this.bootVer; }
            set { this.bootVer = value; }
        }

        public uint BootCrc
        {
            get { return this.bootCrc; }
            set { this.bootCrc = value; }
        }

        public ushort PersVer
        {
            get { return this.persVer; }
            set { this.persVer = value; }
        }

        public uint PersCrc
        {
            get { return this.persCrc; }
            set { this.persCrc = value; }
        }

        public ushort App0Ver
        {
            get { return this.app0Ver; }
            set { this.app0Ver = value; }
        }

        public uint App0Crc
        {
            get { return this.app0Crc; }
            set { this.app0Crc = value; }
        }

        public ushort App1Ver
        {
            get { return this.app1Ver; }
            set { this.app1Ver = value; }
        }

        public uint App1Crc
        {
            get { return this.app1Crc; }
            set { this.app1Crc = value; }
        }

        public ushort DiagVer
        {
            get { return this.diagVer; }
            set { this.diagVer = value; }
        }

        public uint DiagCrc
        {
            get { return this.diagCrc; }
            set { this.diagCrc = value; }
        }

        ushort IMessagePart.MessageID
        {
            get { return 169; }
        }

        /// <summary>
        /// Compares field by field in packing order and returns false at the first difference; the
        /// MAC is checked first.
        /// </summary>
        public bool Equals(GetOnuLoadInformationResponse other)
        {
            if ((object)other == null) return false;
            if (!this.OnuMac.Equals(other.OnuMac)) return false;
            if (!this.BootVer.Equals(other.BootVer)) return false;
            if (!this.BootCrc.Equals(other.BootCrc)) return false;
            if (!this.PersVer.Equals(other.PersVer)) return false;
            if (!this.PersCrc.Equals(other.PersCrc)) return false;
            if (!this.App0Ver.Equals(other.App0Ver)) return false;
            if (!this.App0Crc.Equals(other.App0Crc)) return false;
            if (!this.App1Ver.Equals(other.App1Ver)) return false;
            if (!this.App1Crc.Equals(other.App1Crc)) return false;
            if (!this.DiagVer.Equals(other.DiagVer)) return false;
            if (!this.DiagCrc.Equals(other.DiagCrc)) return false;
            return true;
        }

        /// <summary>
        /// Writes the MAC, then each version before its CRC. BinaryWriter writes these integers
        /// little-endian, 2 bytes for each ushort and 4 for each uint.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.OnuMac.Pack(writer);
            writer.Write(this.BootVer);
            writer.Write(this.BootCrc);
            writer.Write(this.PersVer);
            writer.Write(this.PersCrc);
            writer.Write(this.App0Ver);
            writer.Write(this.App0Crc);
            writer.Write(this.App1Ver);
            writer.Write(this.App1Crc);
            writer.Write(this.DiagVer);
            writer.Write(this.DiagCrc);
        }

        /// <summary>
        /// Must read in exactly the order Pack writes. A stream shorter than the packed length
        /// makes BinaryReader throw EndOfStreamException, with the fields already read left
        /// changed.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.OnuMac.Unpack(reader);
            this.BootVer = reader.ReadUInt16();
            this.BootCrc = reader.ReadUInt32();
            this.PersVer = reader.ReadUInt16();
            this.PersCrc = reader.ReadUInt32();
            this.App0Ver = reader.ReadUInt16();
            this.App0Crc = reader.ReadUInt32();
            this.App1Ver = reader.ReadUInt16();
            this.App1Crc = reader.ReadUInt32();
            this.DiagVer = reader.ReadUInt16();
            this.DiagCrc = reader.ReadUInt32();
        }

        /// <summary>
        /// 6 for the MAC plus 5 × (2 + 4) for the version/CRC pairs gives 36 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 6;
            byteLength += 2;
            byteLength += 4;
            byteLength += 2;
            byteLength += 4;
            byteLength += 2;
            byteLength += 4;
            byteLength += 2;
            byteLength += 4;
            byteLength += 2;
            byteLength += 4;
            return byteLength;
        }

        public new GetOnuLoadInformationResponse Clone()
        {
            GetOnuLoadInformationResponse clone = new GetOnuLoadInformationResponse();
            clone.OnuMac = this.onuMac.Clone();
            clone.BootVer = this.BootVer;
            clone.BootCrc = this.BootCrc;
            clone.PersVer = this.PersVer;
            clone.PersCrc = this.PersCrc;
            clone.App0Ver = this.App0Ver;
            clone.App0Crc = this.App0Crc;
            clone.App1Ver = this.App1Ver;
            clone.App1Crc = this.App1Crc;
            clone.DiagVer = this.DiagVer;
            clone.DiagCrc = this.DiagCrc;
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
    #endregion

}
