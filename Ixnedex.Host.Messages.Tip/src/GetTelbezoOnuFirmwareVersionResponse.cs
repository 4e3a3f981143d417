namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    /// <summary>
    /// Class to represent the get TELBEZO ONU firmware version response
    /// </summary>
    public sealed class GetTelbezoOnuFirmwareVersionResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoOnuFirmwareVersionResponse>
    {
        /// <summary>
        /// Network order original value of onuMac
        /// </summary>
        private MacAddress onuMac;

        /// <summary>
        /// Network order original value of param
        /// </summary>
        private TelbezoOnuFirmwareVersionParams param;

        /// <summary>
        /// Initializes a new instance of the GetTelbezoOnuFirmwareVersionResponse class.
        /// </summary>
        public GetTelbezoOnuFirmwareVersionResponse()
        {
            // Both fields start non-null and the setters reject null, so the members below never
            // need null checks.
            this.onuMac = new MacAddress();
            this.param = new TelbezoOnuFirmwareVersionParams();
        }

        /// <summary>
        /// Gets or sets target ONU MAC address
        /// </summary>
        public MacAddress OnuMac
        {
            get
            {
                return this.onuMac;
            }

            set
            {
                // Null is refused because the request's SendResult and the Pack, Equals and Clone
                // methods dereference OnuMac.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
            }
        }

        /// <summary>
        /// Gets or sets param
        /// </summary>
        public TelbezoOnuFirmwareVersionParams Param
        {
            get
            {
                return this.param;
            }

            set
            {
                // Null is refused because Pack, Unpack, Equals and Clone dereference Param
                // unguarded.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.param = value;
            }
        }

        /// <summary>
        /// Gets the ID for this Message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This ID has to match GetTelbezoOnuFirmwareVersionRequest and its descriptor, 0x00E9.
                return 0x00E9;
            }
        }

        /// <summary>
        /// Returns false if value differs from this in any way
        /// </summary>
        /// <param name="other">object to check against this</param>
        /// <returns>true if this and other are equal, false otherwise</returns>
        public bool Equals(GetTelbezoOnuFirmwareVersionResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // The other argument's properties are never null, because its setters reject null.
            return this.OnuMac.Equals(other.OnuMac) && this.Param.Equals(other.Param);
        }

        /// <summary>
        /// Converts this object to bytes.
        /// </summary>
        /// <param name="writer">writer to pack this object into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is MAC then Param, and Unpack must read in the same order.
            this.OnuMac.Pack(writer);
            this.Param.Pack(writer);
        }

        /// <summary>
        /// Decodes an object from the binary decode.
        /// </summary>
        /// <param name="reader">reader with the object to decode</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpack decodes into the existing objects, so earlier references see the new values.
            this.OnuMac.Unpack(reader);
            this.Param.Unpack(reader);
        }

        /// <summary>
        /// Gets this size of this object in bytes
        /// </summary>
        /// <returns>the size of this object in bytes</returns>
        public int GetByteLength()
        {
            int total = 0;

            // The MAC is 6 bytes. With an 8-byte Param, for example, the total is 14.
            total += 6;

            total += this.Param.GetByteLength();

            return total;
        }

        /// <summary>
        /// Gets a deep copy of this object.
        /// </summary>
        /// <returns>a deep copy of this object</returns>
        public GetTelbezoOnuFirmwareVersionResponse Clone()
        {
            GetTelbezoOnuFirmwareVersionResponse message = new GetTelbezoOnuFirmwareVersionResponse();
            // Both parts are cloned so that the copy shares no mutable state with this message.
            message.OnuMac = this.OnuMac.Clone();
            message.Param = this.Param.Clone();

            return message;
        }

        /// <summary>
        /// Gets a deep copy of this object.
        /// </summary>
        /// <returns>a deep copy of this object</returns>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
