/*
 * Holds the reply to TIP message 0x0133 by deriving from the Get request base type. Its byte
 * layout, length and field equality therefore all come from that base, and this class adds only
 * the message ID, a typed Clone and the conversion. ToGetRequest turns it into a Get request for
 * the same port and is what the descriptor's response converter calls.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>TIP Message 0x0133</summary>
    public partial class SetTelbezoPortMulticastStrippingResponse : GetTelbezoPortMulticastStrippingRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezoPortMulticastStrippingResponse>
    {
        /// <summary>Default constructor</summary>        
        public SetTelbezoPortMulticastStrippingResponse()
        {
        }
		
        #region IMessage implementation

        /// <summary>
        /// Reports the Set message's ID 0x0133, even though the fields come from a Get base type.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)(0x0133); } }
		
        #endregion

        #region IEquatable<SetTelbezoPortMulticastStrippingResponse> implementation

        public bool Equals(SetTelbezoPortMulticastStrippingResponse other)
        {
            if (other == null) { return false; }
            
            // The field-by-field comparison is left to the base class.
            if (!base.Equals(other))
                return false; 
            
            return true;
        }

        #endregion

        #region IPackable implementation

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The class declares no fields of its own, so packing, unpacking and length all defer
            // to the base and stay in step with each other.
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength

        public override int GetByteLength()
        {
            int length = 0;
			
            // For example, the result equals whatever the base returns for its TargetPort layout.
            length += base.GetByteLength();
			
			return length;
        }
        #endregion

        #region ICloneable

        /// <summary>
        /// Creates a deep copy of this instance
        /// </summary>
        /// <returns>The clone instance</returns>
        public new SetTelbezoPortMulticastStrippingResponse Clone()
        {
            // Hides the base Clone with a version typed to this class; ICloneable.Clone below
            // returns this same result.
            SetTelbezoPortMulticastStrippingResponse clone = new SetTelbezoPortMulticastStrippingResponse();
			
            // Copies only TargetPort, through the label's own Clone.
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            
			return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IMessageResponse
		
        public GetTelbezoPortMulticastStrippingRequest ToGetRequest()
        {
            GetTelbezoPortMulticastStrippingRequest clone = new GetTelbezoPortMulticastStrippingRequest();

            // The new Get request receives a cloned label rather than this response's instance, so
            // later changes to one do not reach the other.
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            
			return clone;
        }
		
		#endregion
		
    }
}
