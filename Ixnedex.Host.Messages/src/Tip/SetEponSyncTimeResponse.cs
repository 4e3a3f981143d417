using System;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Generated Class
    /// </summary>
    public class SetEponSyncTimeResponse : GetEponSyncTimeRequestBase , IMessageResponse , IMessagePart , IBytePackable , IPackable , IHasByteLength , ICloneable , IEquatable<SetEponSyncTimeResponse>
    {
        /// <summary>
        /// The response carries only the Target ID field, taken from the Get request base.
        /// </summary>
        public SetEponSyncTimeResponse() : base()
        {
        }
        
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // This must equal the request's ID 544.
                return 544;
            }
        }
        
        
        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetEponSyncTimeResponse other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }
        
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        
        
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        
        public override int GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }
        
        
        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        public SetEponSyncTimeResponse Clone()
        {
            SetEponSyncTimeResponse copy = new SetEponSyncTimeResponse();
            // Target is the only field, and it is cloned rather than shared.
            copy.Target = this.Target.Clone();
            return copy;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Converts this response into the appropriate request type.
        /// </summary>
        public GetEponSyncTimeRequest ToGetRequest()
        {
            // Converts into a Get request, which can read back the sync time for the same target.
            GetEponSyncTimeRequest request = new GetEponSyncTimeRequest();
            request.Target = this.Target.Clone();
            return request;
        }
    }
}
