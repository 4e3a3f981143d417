/*
 * Defines the empty reply to a DisableOlt request. It has no fields, packs and unpacks nothing,
 * reports a byte length of zero and uses message ID 0x0009, the same ID as the request. Any two
 * non-null instances are equal, and Clone returns a fresh instance.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class DisableOltResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IHasByteLength, ICloneable, IEquatable<DisableOltResponse>
    {
        public DisableOltResponse()
        {
            
        }                       
        
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x0009;
            }
        }               
        
        
        public bool Equals(DisableOltResponse other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
        }
        public override void Unpack(BinaryReader reader)
        {
        }
        /// <summary>
        /// Zero, matching Pack and Unpack, which write and read no bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int size = 0;
            
            return size;
        }
        
        public DisableOltResponse Clone()
        {
            DisableOltResponse copy = new DisableOltResponse();
            return copy;
        }
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
