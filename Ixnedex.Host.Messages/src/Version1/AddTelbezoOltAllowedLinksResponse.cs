/*
 * Response to message 0x127, which declares no fields of its own and takes its packing, length and
 * equality from GetTelbezoOltAllowedLinksRequestBase. Its conversion methods return new, empty
 * Get-request and Delete-response objects.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class AddTelbezoOltAllowedLinksResponse : GetTelbezoOltAllowedLinksRequestBase, IMessageResponse, ICloneable, IEquatable<AddTelbezoOltAllowedLinksResponse>
    {
        // Constructors
        public AddTelbezoOltAllowedLinksResponse()
        {
        }
        
        // MessageID
        ushort IMessagePart.MessageID { get { return 0x127; } }
        
        // Methods
        public bool Equals(AddTelbezoOltAllowedLinksResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            // Equality is decided entirely by the base class.
            return base.Equals(other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // Adds nothing to the base layout, so the packed form is the base class's.
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            
            return byteLength;
        }
        
        public AddTelbezoOltAllowedLinksResponse Clone()
        {
            // Returns a newly constructed response; no state is copied from this instance.
            var clone = new AddTelbezoOltAllowedLinksResponse();
            
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        // Conversion Methods
        public GetTelbezoOltAllowedLinksRequest ToGetRequest()
        {
            // The new request is built without copying anything from this response.
            var request = new GetTelbezoOltAllowedLinksRequest();
            return request;
        }

        public DeleteTelbezoOltAllowedLinksResponse ToDeleteResponse()
        {
            // This conversion also builds a fresh object and copies nothing.
            var response = new DeleteTelbezoOltAllowedLinksResponse();
            return response;
        }
    }
}
