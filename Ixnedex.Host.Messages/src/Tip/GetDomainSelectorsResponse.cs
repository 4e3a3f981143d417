using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message type: TIP
    /// Manage domain selector values independently
    /// </summary>
    [Serializable]
    public class GetDomainSelectorsResponse : GetDomainSelectorsResponseBase, IMessageResponse
    {
        //
        // Methods and Properties
        //

        public GetDomainSelectorsResponse()
            : base()
        {
        }


        UInt16 IMessagePart.MessageID
        {
            // Same ID as the request; the pair shares one message ID.
            get { return 497; }
        }


        public bool Equals(GetDomainSelectorsResponse other)
        {
            // Return true if the fields match.
            if (((Object)other) == null)
                return false;

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The base class should know how to pack itself.
            base.Pack(writer);

        }

        public override void Unpack(BinaryReader reader)
        {
            // The base class should know how to unpack itself.
            base.Unpack(reader);

        }

        public override int GetByteLength()
        {
            // The base class knows its own length.
            int length = base.GetByteLength();


            return length;
        }

        /// <summary>
        /// Create a copy of this GetDomainSelectorsResponse object.
        /// </summary>
        /// <returns></returns>
        public GetDomainSelectorsResponse Clone()
        {
            var clone = new GetDomainSelectorsResponse();

            // Assign each field.
            clone.DomainID = this.DomainID;
            // The list is cloned so changing the copy's selectors never alters this response.
            clone.SelectorValues = this.SelectorValues.Clone();

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #region ToXRequest: Convert this response object into its request analog

        /// <summary>
        /// Build a new request object from the fields in this response object.
        /// This is a convenience method to cut down on the boilerplate code
        /// required for a read-modify-write pattern. The read returns a response,
        /// this method allows that response to be turned into a new request containing
        /// some identifier fields and the same data fields.
        /// </summary>
        public SetDomainSelectorsRequest ToSetRequest()
        {
            // DomainID is kept so the write goes to the same domain that was read.
            var request = new SetDomainSelectorsRequest();

            // ID fields
            request.DomainID = this.DomainID;

            // data fields
            request.SelectorValues = this.SelectorValues.Clone();
            
            return request;
        }
        
        /// <summary>
        /// Build a new request object from the fields in this response object.
        /// This is a convenience method to cut down on the boilerplate code
        /// required for a read-modify-write pattern. The read returns a response,
        /// this method allows that response to be turned into a new request containing
        /// some identifier fields and the same data fields.
        /// </summary>
        public DeleteDomainSelectorsRequest ToDeleteRequest()
        {
            // The delete request also carries the selector list, so it names which selector values
            // to remove from this domain.
            var request = new DeleteDomainSelectorsRequest();

            // ID fields
            request.DomainID = this.DomainID;

            // data fields
            request.SelectorValues = this.SelectorValues.Clone();
            
            return request;
        }
        
        #endregion
    }
}
