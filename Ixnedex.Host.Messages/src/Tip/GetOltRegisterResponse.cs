/*
 * Adds the message ID 70, typed equality, cloning and conversion to a set request on top of
 * GetOltRegisterResponseBase. The base class holds Reg and Val and defines their 8-byte wire
 * layout.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltRegisterResponse : GetOltRegisterResponseBase, IMessageResponse, IEquatable<GetOltRegisterResponse>
    {
        public GetOltRegisterResponse()
            : base()
        {
        }
        
        
        
        ushort IMessagePart.MessageID
        {
            // Same ID as GetOltRegisterRequest, which pairs the two.
            get { return 70; }
        }
        
        
        public new bool Equals(GetOltRegisterResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            
            
            // After the null check, the base class compares both Reg and Val.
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
        
        /// <summary>
        /// Always 8: 4 bytes each for Reg and Val.
        /// </summary>
        public override int GetByteLength()
        {
            var bytes = base.GetByteLength();
            return bytes;
        }
        
        public GetOltRegisterResponse Clone()
        {
            var toRet = new GetOltRegisterResponse();
            
            {
                // Reg and Val are the only state, so the copy is complete.
                toRet.Reg = Reg;
            
                toRet.Val = Val;
            }
            
            return toRet;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Builds a SetOltRegisterRequest carrying the same Reg and Val. The descriptor's response
        /// converter uses it.
        /// </summary>
        public SetOltRegisterRequest ToSetRequest()
        {
            var toRet = new SetOltRegisterRequest();
            
            {
                toRet.Reg = Reg;
            
                toRet.Val = Val;
            }
            
            return toRet;
        }
        
        
    }
}
