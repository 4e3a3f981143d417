using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// No documentation was provided for this message.
    /// </summary>
    public class GetPhyAddressableOnuMdioResponse : GetPhyAddressableOnuMdioResponseBase, IMessageResponse , ICloneable, IEquatable<GetPhyAddressableOnuMdioResponse>
    {
    
    
        /// <summary>
        /// Must match the request's 0x8f so the OLT pairs this reply with
        /// GetPhyAddressableOnuMdioRequest.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x8f; } }
        
        /// <summary>
        /// Compares this instance to another and returns a value indicating whether they are equal.
        /// </summary>
        /// <param name="other">The other instance of the Response to compare to.</param>
        /// <returns>Returns true if both instances are the same.</returns>
        public bool Equals(GetPhyAddressableOnuMdioResponse other)
        {
            if (other == null) return false;
            // Equality, packing and length all come from the base class, which holds every wire
            // field.
            return base.Equals(other);
        }
        
        /// <summary>
        /// Packs the message's fields into binary stream of data for transmission.
        /// </summary>
        /// <param name="writer">The BinaryWriter that services the backing stream to which to write data.</param>
        override public void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        /// <summary>
        /// Unpacks the message's fields from a binary stream of data for transmission.
        /// </summary>
        /// <param name="reader">The BinaryReader that services the backing stream from which to read data.</param>
        override public void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
                
        override public int GetByteLength()
        {
            int length = 0;
            length += base.GetByteLength();
            return length;
        }

        public GetPhyAddressableOnuMdioResponse Clone()
        {
            GetPhyAddressableOnuMdioResponse rhs = new GetPhyAddressableOnuMdioResponse();
            // The ONU is cloned so the two objects do not share one MacAddress; Mask and Val are
            // copied along with the ID fields.
            rhs.Onu = this.Onu.Clone();
            rhs.PhyAddr = this.PhyAddr;
            rhs.Reg = this.Reg;
            rhs.Mask = this.Mask;
            rhs.Val = this.Val;
            return rhs;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        
        /// <summary>
        /// Creates an instance of the "Request" counterpart of this message, intended to "send" the command to the agent.
        /// </summary>
        /// <returns>An object of the corresponding Request for this Response.</returns>
        public Ixnedex.Host.Messages.Tip.SetPhyAddressableOnuMdioRequest ToSetRequest()
        {
            // Carries the read-back Mask and Val into a Set request, so a value just read can be
            // written back without change or edited first.
            var retval = new Ixnedex.Host.Messages.Tip.SetPhyAddressableOnuMdioRequest();
            retval.Onu = this.Onu.Clone();
            retval.PhyAddr = this.PhyAddr;
            retval.Reg = this.Reg;
            retval.Mask = this.Mask;
            retval.Val = this.Val;
            return retval;
        }
    }
}
