/*
 * Represents the reply to set message 0x0269, which reuses the get request's layout and so carries
 * only TargetOnu. Pack, Unpack and GetByteLength defer to that base, and after a successful send
 * SendResult compares this TargetOnu with the request's. ToGetRequest lets the descriptor's
 * response converter turn a reply into a get request for the same TargetOnu.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    
    public class SetTelbezo21SipParametersResponse : GetTelbezo21SipParametersRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezo21SipParametersResponse>
    {
        public SetTelbezo21SipParametersResponse(){}
        UInt16 IMessagePart.MessageID { get { return (0x0269); } }
        public Boolean Equals(SetTelbezo21SipParametersResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer); 
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader); 
        }
        public override Int32 GetByteLength()
        {
            Int32 result = base.GetByteLength();
            return result;
        }
        
        /// <summary>
        /// Only TargetOnu is copied, through its own Clone, since it is the sole field.
        /// </summary>
        public SetTelbezo21SipParametersResponse Clone()
        {
            SetTelbezo21SipParametersResponse clone = new SetTelbezo21SipParametersResponse();
            clone.TargetOnu = TargetOnu.Clone();
            return clone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
        public GetTelbezo21SipParametersRequest ToGetRequest()
        {
            GetTelbezo21SipParametersRequest result = new GetTelbezo21SipParametersRequest();
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }
    }
}
