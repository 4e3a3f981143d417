/*
 * Represents the empty reply to set message 0x00ed, laid out as a get configuration request. It
 * has no fields of its own, so packing, length and equality all come from
 * GetTelbezoConfigurationRequestBase. ToGetRequest yields an empty get request for the
 * descriptor's response converter.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    
    public class SetTelbezoConfigurationResponse : GetTelbezoConfigurationRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezoConfigurationResponse>
    {
        public SetTelbezoConfigurationResponse(){}
        /// <summary>
        /// Same ID as the request it answers, reachable only through IMessagePart.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (0x00ed); } }
        public Boolean Equals(SetTelbezoConfigurationResponse other)
        {
            if (other == null) return false;
            return base.Equals(other); // nothing to check for this message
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
        
        public SetTelbezoConfigurationResponse Clone()
        {
            SetTelbezoConfigurationResponse clone = new SetTelbezoConfigurationResponse();
            return clone; // nothing to change on clone
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Returns a new GetTelbezoConfigurationRequest with nothing set, since there is no field
        /// to carry over.
        /// </summary>
        public GetTelbezoConfigurationRequest ToGetRequest()
        {
            GetTelbezoConfigurationRequest result = new GetTelbezoConfigurationRequest();
            return result;
        }
    }
}
