using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents a response to a Set Telbezo MxU Manage Global Parameter IPv6 Request.
    /// </summary>
    public class SetTelbezoMxuManageGlobalParameterIPv6Response : GetTelbezoMxuManageGlobalParameterIPv6RequestBase, IMessageResponse, IEquatable<SetTelbezoMxuManageGlobalParameterIPv6Response>
    {
        /// <summary>
        /// The response derives from the Get request base, so it holds only the LinkMac key that a
        /// Get request would send.
        /// </summary>
        public SetTelbezoMxuManageGlobalParameterIPv6Response()
        {

        }


        #region IMessagePart members
        /// <summary>
        /// This matches the Set request's message ID, so the reply is paired with the request by
        /// the same code.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0273; } }
        #endregion

        
        #region Equality
        public bool Equals(SetTelbezoMxuManageGlobalParameterIPv6Response other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }
        #endregion

        
        #region IBytePackable members
        /// <summary>Packs this message instance into the BinaryWriter in network byte order.</summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>Unpacks a message from the BinaryReader, assuming it is in network byte order.</summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>Returns the maximum number of bytes that a message instance will need to be packed into.</summary>
        public override int GetByteLength()
        { 
            int size = base.GetByteLength();
            return size;
        }
        
        /// <summary>
        /// Only LinkMac is cloned because it is the only field this response type carries.
        /// </summary>
        public SetTelbezoMxuManageGlobalParameterIPv6Response Clone()
        {
            var clone = new SetTelbezoMxuManageGlobalParameterIPv6Response();
            clone.LinkMac = LinkMac.Clone();
            return clone; 
        }

        object System.ICloneable.Clone() { return Clone(); }
        #endregion


        #region Convert To Request
        /// <summary>
        /// Turns the reply into a Get request for the same unit, so the value just set can be
        /// queried back.
        /// </summary>
        public GetTelbezoMxuManageGlobalParameterIPv6Request ToGetRequest()
        {
            var req = new GetTelbezoMxuManageGlobalParameterIPv6Request();
            
            req.LinkMac = LinkMac.Clone();
            return req;
        }
        #endregion
    }
}
