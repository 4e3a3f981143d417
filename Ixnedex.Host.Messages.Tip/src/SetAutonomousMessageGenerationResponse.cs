/*
 * Empty reply to message 532. It has no fields: Pack and Unpack touch no bytes, GetByteLength
 * returns 0, any two non-null instances are equal, and Clone and ToGetRequest only build new empty
 * objects, which the set descriptor's response converter relies on.
 */
using System;
using System.IO;
using Utilities.Extensions;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public  sealed  class SetAutonomousMessageGenerationResponse : PackableBase, IMessageResponse, IMessagePart, IHasByteLength, ICloneable, IEquatable<SetAutonomousMessageGenerationResponse>
    {
        ushort IMessagePart.MessageID { get { return 532; } }

        public bool Equals(SetAutonomousMessageGenerationResponse other)
        {
            // No fields to compare, so any non-null instance equals any other.
            if (Object.ReferenceEquals(other, null)) return false;
       
            return true;
        }
        #region IBytePackable
        public override void Pack(BinaryWriter writer)

        {
        }

        public override void Unpack(BinaryReader reader)

        {
        }

        #endregion // IBytePackable 


        #region IHasByteLength
        public Int32 GetByteLength()
        {
            Int32 ttl = 0;
            return ttl;
        }
        #endregion // IHasByteLength
        #region SetAutonomousMessageGenerationResponse
        public SetAutonomousMessageGenerationResponse Clone()
        {
            SetAutonomousMessageGenerationResponse result = new SetAutonomousMessageGenerationResponse();
            return result;
        }

        Object ICloneable.Clone() { return this.Clone(); }
        #endregion // SetAutonomousMessageGenerationResponse
        #region ToGetRequest
        /// <summary>
        /// Nothing is copied, since both this reply and the get request are empty.
        /// </summary>
        public GetAutonomousMessageGenerationRequest ToGetRequest()
        {
            GetAutonomousMessageGenerationRequest result = new GetAutonomousMessageGenerationRequest();
            return result;
        }
        #endregion // ToGetRequest
    }
}
