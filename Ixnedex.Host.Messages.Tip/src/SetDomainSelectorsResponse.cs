using Utilities;
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Decodable from: 0x0 - 0xFFFF, Name = DomainID, Description = Domain ID (user-defined), FullName = Ixnedex.Host.Messages.Tip.SetDomainSelectorsResponse.DomainID, Access = Public</summary>
    /// <summary>Ixnedex Tip Set Domain Selectors Response</summary>
    public sealed class SetDomainSelectorsResponse : PackableBase, IMessageResponse , IEquatable<SetDomainSelectorsResponse>
    {
        /// <summary>Create a new SetDomainSelectorsResponse intialized to default values</summary>
        public SetDomainSelectorsResponse()
            : base()
        {
            this.domainID = (ushort)0;
        }
        /// <summary>
        /// Shares 498 with SetDomainSelectorsRequest, so the request and its reply use the same
        /// message ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 498; } }
        private ushort domainID;
        ///<summary>Property for Domain ID (user-defined)</summary>
        ///<remarks>No bounds checking is performed.</remarks>
        public ushort DomainID
        {
            get { return domainID; }
            set
            {
                domainID = value;
            }
        }
        /// <summary>
        /// Determines if two SetDomainSelectorsResponse are equal based on their field values
        /// </summary>
        public bool Equals(SetDomainSelectorsResponse other)
        {
            if (other == null)
                return false;
            return
              this.DomainID.Equals(other.DomainID)
              ;
        }
        ///<summary>Serialize to the given BinaryWriter</summary>
        public override void Pack(BinaryWriter writer)
        {
            // The reply carries only DomainID, always 2 bytes, matching GetByteLength below.
            writer.Write(this.DomainID);
        }
        ///<summary>Deserialize from the given BinaryReader</summary>
        public override void Unpack(BinaryReader reader)
        {
            this.DomainID = reader.ReadUInt16();
        }
        /// <summary>
        /// Gets the byte length of the message when packed.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2; //DomainID
            return length;
        }
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        public SetDomainSelectorsResponse Clone()
        {
            SetDomainSelectorsResponse result = new SetDomainSelectorsResponse();
            result.DomainID = this.DomainID;
            return result;
        }
        #region ICloneable
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        Object ICloneable.Clone()
        {
            return this.Clone();// ICloneable ret val can't be covariant
        }
        #endregion

        ///<summary>Extract values this response has in common with a Tip.GetDomainSelectors request</summary>
        public GetDomainSelectorsRequest ToGetRequest()
        {
            // Only DomainID carries over, since the Get request has no other field; the result can
            // be used to read back the selectors just set.
            var result = new GetDomainSelectorsRequest();
            result.DomainID = this.DomainID;
            return result;
        }
        ///<summary>Extract values this response has in common with a Tip.DeleteDomainSelectors response</summary>
        public DeleteDomainSelectorsResponse ToDeleteResponse()
        {
            // The Delete response also holds only DomainID, so this copy loses nothing.
            var result = new DeleteDomainSelectorsResponse();
            result.DomainID = this.DomainID;
            return result;
        }

    }

}
