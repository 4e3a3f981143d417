  /*
   * Defines the request and reply for reading an ONU PHY register over MDIO, each packing its
   * fields in a fixed binary order. A caller builds a GetPhyAddressableOnuMdioRequest with an ONU
   * MAC address, a PHY address and a register number, then calls one of its Send overloads. Each
   * overload pairs the request with a fresh, empty GetPhyAddressableOnuMdioResponse for
   * OltCommunication.Send to fill in. The SendResult wrapper then checks that the reply echoes the
   * request's three identifying fields and throws on the first one that differs. Both classes
   * report the same message ID, and each can be turned into the matching SetPhyAddressableOnuMdio
   * message.
   */
  using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get PHY Addressable ONU MDIO Read request.
    /// Sent by the host to read a PHY register of an ONU over MDIO.
    /// </summary>
    public sealed class GetPhyAddressableOnuMdioRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetPhyAddressableOnuMdioRequest>
    {
        /// <summary>
        /// onu is never null: the constructor starts it as a new MacAddress and the Onu setter
        /// rejects null, so Pack, Equals and Clone use it without checks.
        /// </summary>
        private MacAddress onu;        
        private byte phyAddr;        
        private UInt16 reg;

        /// <summary>
        /// Sets a zero PHY address and register and a new MacAddress; Clone starts from this and
        /// then overwrites every field.
        /// </summary>
        public GetPhyAddressableOnuMdioRequest()
        {
            this.onu = new MacAddress();           
            this.phyAddr = 0;            
            this.reg = 0;
        }

        /// <summary>
        /// The : this() call runs first, so onu already holds a valid MacAddress before the setters
        /// run. If onu is null, the Onu setter throws ArgumentNullException and no instance reaches
        /// the caller.
        /// </summary>
        public GetPhyAddressableOnuMdioRequest(MacAddress onu, byte phyAddr, UInt16 reg)
            : this()
        {
            this.Onu = onu;
            this.PhyAddr = phyAddr;
            this.Reg = reg;
        }        

        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    this.onu = value;
                }
            }
        }

        public byte PhyAddr
        {
            get { return this.phyAddr; }
            set
            {                
                this.phyAddr = value;                
            }
        }

        public UInt16 Reg
        {
            get { return this.reg; }
            set
            {                
                this.reg = value;                
            }
        }        

        /// <summary>
        /// Explicit implementation; the response class returns the same
        /// GetPhyAddressableOnuMdioRead ID, so the request and its reply share one message number.
        /// </summary>
        ushort IMessagePart.MessageID          
        {
            get { return (ushort)Ixnedex.Host.Messages.Tip.Messages.GetPhyAddressableOnuMdioRead; }
        }        

        /// <summary>
        /// Each overload passes an empty response for OltCommunication.Send to fill and wraps the
        /// outcome in SendResult, whose constructor may throw IDFieldMismatchException; the
        /// overloads differ only in how a timeout is given.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetPhyAddressableOnuMdioResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetPhyAddressableOnuMdioResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetPhyAddressableOnuMdioResponse(), timeoutMs));
        }

        /// <summary>
        /// Typed view of the send outcome that also validates the reply against the request.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checks run only on success, because only then is Response compared. Onu, PhyAddr
                // and Reg are compared in that order and the first mismatch throws: for example,
                // Reg 2 answered with Reg 3 gives "Reg value was 2, is now 3". Mask and Val are
                // not compared because the request has no such fields.
                if (this.IsSuccess)
                {
                    if (!this.Request.Onu.Equals(this.Response.Onu))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", this.Request.Onu, this.Response.Onu));
                    }
                    if (!this.Request.PhyAddr.Equals(this.Response.PhyAddr))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! PhyAddr value was {0}, is now {1}", this.Request.PhyAddr, this.Response.PhyAddr));
                    }
                    if (!this.Request.Reg.Equals(this.Response.Reg))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Reg value was {0}, is now {1}", this.Request.Reg, this.Response.Reg));
                    }                    
                }
            }

            /// <summary>
            /// new hides the base property; the cast relies on the base result holding the
            /// GetPhyAddressableOnuMdioRequest that Send passed in, and any other type would throw
            /// InvalidCastException.
            /// </summary>
            public new GetPhyAddressableOnuMdioRequest Request
            {
                get { return (GetPhyAddressableOnuMdioRequest)base.Request; }
            }

            public new GetPhyAddressableOnuMdioResponse Response
            {
                get { return (GetPhyAddressableOnuMdioResponse)base.Response; }
            }
        }

        /// <summary>
        /// Value equality over Onu, PhyAddr and Reg that returns false at the first differing
        /// field; a null argument gives false rather than throwing.
        /// </summary>
        public bool Equals(GetPhyAddressableOnuMdioRequest other)
        {
            // Test null references first
            if(object.ReferenceEquals(other, null))
            {
              return false;
            }
      
            if(!this.Onu.Equals(other.Onu)) {
                return false;
            }
            if(!this.PhyAddr.Equals(other.PhyAddr)) {
                return false;
            }
            if(!this.Reg.Equals(other.Reg)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wire layout is Onu as MacAddress packs it (counted as 6 bytes by GetByteLength), then
        /// the 1-byte PhyAddr, then Reg as 2 bytes in BinaryWriter's little-endian order; Unpack
        /// must read in this same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write((byte)this.PhyAddr);
            writer.Write((UInt16)this.Reg);
        }

        /// <summary>
        /// Unpacks into the existing Onu instance instead of replacing it, and reads the fields in
        /// Pack's order.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            this.PhyAddr = reader.ReadByte();
            this.Reg = reader.ReadUInt16();
        }

        /// <summary>
        /// Sums the field sizes in Pack order, 6 for Onu + 1 for PhyAddr + 2 for Reg, giving 9; it
        /// must change together with Pack if a field is added.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 1;
            length += 2;
            return length;
        }

        /// <summary>
        /// Copies each field into a new request, using MacAddress's own Clone for Onu.
        /// </summary>
        public GetPhyAddressableOnuMdioRequest Clone()
        {
            GetPhyAddressableOnuMdioRequest result = new GetPhyAddressableOnuMdioRequest();
            result.Onu = this.Onu.Clone();
            result.PhyAddr = this.PhyAddr;
            result.Reg = this.Reg;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }       

        /// <summary>
        /// Builds a SetPhyAddressableOnuMdioResponse carrying only Onu, PhyAddr and Reg; any other
        /// fields of the result keep what its constructor sets.
        /// </summary>
        public SetPhyAddressableOnuMdioResponse ToSetResponse()
        {
            SetPhyAddressableOnuMdioResponse result = new SetPhyAddressableOnuMdioResponse();
            result.Onu = this.Onu.Clone();
            result.PhyAddr = this.PhyAddr;
            result.Reg = this.Reg;
            return result;
        }
    }

    /// <summary>
    /// Get PHY Addressable ONU MDIO Read response.
    /// Carries the register value read from the ONU PHY.
    /// </summary>
    public sealed class GetPhyAddressableOnuMdioResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetPhyAddressableOnuMdioResponse>
    {
        /// <summary>
        /// Onu, PhyAddr and Reg must equal the request's values for SendResult to accept the reply;
        /// Mask and Val are carried only by the response.
        /// </summary>
        private MacAddress onu;
        private byte phyAddr;
        private UInt16 reg;
        private UInt16 mask;
        private UInt16 val;

        public GetPhyAddressableOnuMdioResponse()
        {
            this.onu = new MacAddress();            
            this.phyAddr = 0;            
            this.reg = 0;            
            this.mask = 0;            
            this.val = 0;
        }

        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    this.onu = value;
                }
            }
        }

        public byte PhyAddr
        {
            get { return this.phyAddr; }
            set
            {               
                this.phyAddr = value;                
            }
        }

        public UInt16 Reg
        {
            get { return this.reg; }
            set
            {                
                this.reg = value;                
            }
        }

        public UInt16 Mask
        {
            get { return this.mask; }
            set
            {                
                this.mask = value;                
            }
        }

        public UInt16 Val
        {
            get { return this.val; }
            set
            {                
                this.val = value;                
            }
        }

        ushort IMessagePart.MessageID          
        {
            get { return (ushort)Ixnedex.Host.Messages.Tip.Messages.GetPhyAddressableOnuMdioRead; }
        }        

        /// <summary>
        /// Compares all five fields, unlike SendResult, which checks only the three shared with the
        /// request.
        /// </summary>
        public bool Equals(GetPhyAddressableOnuMdioResponse other)
        {
            // Test null references first
            if(object.ReferenceEquals(other, null))
            {
              return false;
            }
      
            if(!this.Onu.Equals(other.Onu)) {
                return false;
            }
            if(!this.PhyAddr.Equals(other.PhyAddr)) {
                return false;
            }
            if(!this.Reg.Equals(other.Reg)) {
                return false;
            }
            if(!this.Mask.Equals(other.Mask)) {
                return false;
            }
            if(!this.Val.Equals(other.Val)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same leading layout as the request's Pack, followed by Mask and Val as 2 bytes each;
        /// Unpack reads them back in this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
            writer.Write((byte)this.PhyAddr);
            writer.Write((UInt16)this.Reg);
            writer.Write((UInt16)this.Mask);
            writer.Write((UInt16)this.Val);
        }

        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
            this.PhyAddr = reader.ReadByte();
            this.Reg = reader.ReadUInt16();
            this.Mask = reader.ReadUInt16();
            this.Val = reader.ReadUInt16();
        }

        /// <summary>
        /// 6 + 1 + 2 + 2 + 2 = 13 bytes, matching the five writes in Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6;
            length += 1;
            length += 2;
            length += 2;
            length += 2;
            return length;
        }

        public GetPhyAddressableOnuMdioResponse Clone()
        {
            GetPhyAddressableOnuMdioResponse result = new GetPhyAddressableOnuMdioResponse();
            result.Onu = this.Onu.Clone();
            result.PhyAddr = this.PhyAddr;
            result.Reg = this.Reg;
            result.Mask = this.Mask;
            result.Val = this.Val;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }       

        /// <summary>
        /// Copies all five fields, including Mask and Val, so the read result can be reused as a
        /// Set request for the same Onu, PhyAddr and Reg.
        /// </summary>
        public SetPhyAddressableOnuMdioRequest ToSetRequest()
        {
            SetPhyAddressableOnuMdioRequest result = new SetPhyAddressableOnuMdioRequest();
            result.Onu = this.Onu.Clone();
            result.PhyAddr = this.PhyAddr;
            result.Reg = this.Reg;
            result.Mask = this.Mask;
            result.Val = this.Val;
            return result;
        }
    }
}
