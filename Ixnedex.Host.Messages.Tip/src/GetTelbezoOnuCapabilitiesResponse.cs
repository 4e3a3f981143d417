namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    /// <summary>
    /// Class to represent the get TELBEZO ONU capabilities response
    /// </summary>
    public sealed class GetTelbezoOnuCapabilitiesResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoOnuCapabilitiesResponse>
    {
        /// <summary>
        /// Network order original value of targetMac
        /// </summary>
        private MacAddress targetMac;

        /// <summary>
        /// Network order original value of param
        /// </summary>
        private TelbezoOnuCapabilitiesParams param;

        /// <summary>
        /// Initializes a new instance of the GetTelbezoOnuCapabilitiesResponse class.
        /// </summary>
        public GetTelbezoOnuCapabilitiesResponse()
        {
            // Both fields start non-null and the setters reject null, so Equals, Pack, Unpack and
            // Clone can dereference them without checks.
            this.targetMac = new MacAddress();
            this.param = new TelbezoOnuCapabilitiesParams();
        }

        /// <summary>
        /// Gets or sets target MAC address
        /// </summary>
        public MacAddress TargetMac
        {
            get
            {
                return this.targetMac;
            }

            set
            {
                // Null is refused here because every other member dereferences this field
                // unguarded.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetMac = value;
            }
        }

        /// <summary>
        /// Gets or sets param
        /// </summary>
        public TelbezoOnuCapabilitiesParams Param
        {
            get
            {
                return this.param;
            }

            set
            {
                // Null is refused here because Pack, Unpack, Equals and Clone dereference Param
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
                // This ID has to match the one in GetTelbezoOnuCapabilitiesDescriptor.MessageID; the
                // request type for this exchange is not shown in this file.
                return 0x00E8;
            }
        }

        /// <summary>
        /// Returns false if value differs from this in any way
        /// </summary>
        /// <param name="other">object to check against this</param>
        /// <returns>true if this and other are equal, false otherwise</returns>
        public bool Equals(GetTelbezoOnuCapabilitiesResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // The other argument's properties are never null, because its setters reject null.
            return this.TargetMac.Equals(other.TargetMac) && this.Param.Equals(other.Param);
        }

        /// <summary>
        /// Converts this object to bytes.
        /// </summary>
        /// <param name="writer">writer to pack this object into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is MAC first, then Param. Unpack reads in the same order, and
            // changing one without the other misaligns every field.
            this.TargetMac.Pack(writer);
            this.Param.Pack(writer);
        }

        /// <summary>
        /// Decodes an object from the binary decode.
        /// </summary>
        /// <param name="reader">reader with the object to decode</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpack fills the existing objects in place, so any reference obtained earlier from
            // TargetMac or Param sees the decoded values.
            this.TargetMac.Unpack(reader);
            this.Param.Unpack(reader);
        }

        /// <summary>
        /// Gets this size of this object in bytes
        /// </summary>
        /// <returns>the size of this object in bytes</returns>
        public int GetByteLength()
        {
            int total = 0;

            // A MAC address always takes 6 bytes. With a 10-byte Param, for example, the total is
            // 16.
            total += 6;

            total += this.Param.GetByteLength();

            return total;
        }

        /// <summary>
        /// Gets a deep copy of this object.
        /// </summary>
        /// <returns>a deep copy of this object</returns>
        public GetTelbezoOnuCapabilitiesResponse Clone()
        {
            GetTelbezoOnuCapabilitiesResponse message = new GetTelbezoOnuCapabilitiesResponse();
            // Each part is cloned so that the copy shares no mutable state with this message.
            message.TargetMac = this.TargetMac.Clone();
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
