using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {

    /// <summary>
    /// Allows host to define VLAN type other than 0x8100 for ONU.
    /// </summary>
    /// <remarks>Generated from message schema defined at message id 0xa3</remarks>
    public sealed class GetOnuAdditionalVlanEthertypeResponse : PackableBase, IMessageResponse, IEquatable<GetOnuAdditionalVlanEthertypeResponse>{

        /// <summary>
        /// The byte order below is the wire format: ONU (6), AltEthType (2), UseUp (1), UseDown
        /// (1), for 10 bytes in all.
        /// </summary>
        private MacAddress onu;
        
        private System.UInt16 altEthType;
        
        private Boolean useUp;
        
        private Boolean useDown;
        
        
        /// <summary>
        /// Initializes a new instance of the GetOnuAdditionalVlanEthertypeResponse class.
        /// </summary>
        public GetOnuAdditionalVlanEthertypeResponse() : base() {
            // Onu starts as a fresh address so Unpack can fill it in place. The other fields start
            // at 0 and false until they are unpacked or set.
            this.onu = new MacAddress();
            this.altEthType = default(System.UInt16);
            this.useUp = default(Boolean);
            this.useDown = default(Boolean);
        }


        /// <summary>
        /// Gets or sets ONU in question
        /// </summary>
        public MacAddress Onu {
            get {
                return onu;
            }
            set {
                // Non-null is required, because Pack, Equals and Clone call into Onu directly.
                if(value == null) {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }
        /// <summary>
        /// Gets or sets Alternate VLAN type (in addition to 0x8100) that ONU will recognize as VLAN
        /// </summary>
        public System.UInt16 AltEthType {
            get {
                return altEthType;
            }
            set {
                altEthType = value;
            }
        }
        /// <summary>
        /// Gets or sets Use this VLAN type to tag upstream
        /// </summary>
        public Boolean UseUp {
            get {
                return useUp;
            }
            set {
                useUp = value; 
            }
        }
        /// <summary>
        /// Gets or sets Use this VLAN type to tag downstream
        /// </summary>
        public Boolean UseDown {
            get {
                return useDown;
            }
            set {
                useDown = value; 
            }
        }
        /// <inheritdoc /> 
        ushort IMessagePart.MessageID {
            get {
                return 163;
            }
        }

        /// <inheritdoc />
        public bool Equals(GetOnuAdditionalVlanEthertypeResponse other) {
            if((object)other == null) {
                return false;
            }
            // Equal only when the ONU, the ethertype and both direction flags all match.
            return Onu.Equals(other.Onu) && AltEthType.Equals(other.AltEthType) && UseUp == other.UseUp && UseDown == other.UseDown;
        }

        /// <inheritdoc />
        public override void Pack(System.IO.BinaryWriter writer) {
            Onu.Pack(writer);
            // BinaryWriter writes a UInt16 little-endian, low byte first, so 0x88A8 goes out as A8
            // 88. Each bool is written as a single 0 or 1 byte.
            writer.Write(AltEthType);
            writer.Write(UseUp);
            writer.Write(UseDown);
        }

        /// <inheritdoc />
        public override void Unpack(System.IO.BinaryReader reader) {
            Onu.Unpack(reader);
            // Reads in exactly the order Pack writes. ReadBoolean treats any nonzero byte as true.
            AltEthType = reader.ReadUInt16();
            UseUp = reader.ReadBoolean();
            UseDown = reader.ReadBoolean();
        }

        /// <inheritdoc />
        public int GetByteLength() {
            // 6 + 2 + 1 + 1 = 10 bytes. This must change along with Pack and Unpack.
            int length = 0;
            length += 6; // For Onu
            length += 2; // For AltEthType
            length += 1; // For UseUp
            length += 1; // For UseDown

            return length;
        }

        /// <inheritdoc />
        public GetOnuAdditionalVlanEthertypeResponse Clone() {
            GetOnuAdditionalVlanEthertypeResponse message;
            message = new GetOnuAdditionalVlanEthertypeResponse();
            message.Onu = (MacAddress)this.Onu.Clone();
            message.AltEthType = this.AltEthType;
            message.UseUp = this.UseUp;
            message.UseDown = this.UseDown;
            return message;
        }

        /// <inheritdoc />
        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Returns a version of the set request that has the
        /// same value as the response.
        /// </summary>
        public SetOnuAdditionalVlanEthertypeRequest ToSetRequest() {
            // Copies every field, so the device's current settings can be edited and sent back as
            // message 164. The ONU address is cloned so the two messages do not share it.
            SetOnuAdditionalVlanEthertypeRequest message;
            message = new SetOnuAdditionalVlanEthertypeRequest();
            message.Onu = (MacAddress)this.Onu.Clone();
            message.AltEthType = this.AltEthType;
            message.UseUp = this.UseUp;
            message.UseDown = this.UseDown;
            return message;
        }

    }
}
