using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to DeleteOnuIPMulticastGroupsRequest
    /// </summary>
    public sealed class DeleteOnuIPMulticastGroupsResponse : PackableBase, IMessageResponse, System.ICloneable, System.IEquatable<DeleteOnuIPMulticastGroupsResponse>
    {
        /// <summary>
        /// This response only echoes the ONU, and its setter refuses null.
        /// </summary>
        private MacAddress onu;
        
        /// <summary>
        /// Constructs a new DeleteOnuIPMulticastGroupsResponse
        /// </summary>
        public DeleteOnuIPMulticastGroupsResponse()
            : base()
        {
            this.onu = new MacAddress();
        }
        
        /// <summary>
        /// Target ONU
        /// </summary>
        /// <remarks>
        /// Internal Name: OnuId
        /// </remarks>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                else
                {
                    this.onu = value;
                }
            }
        }
        
        /// <summary>
        /// The shared ID 496 pairs this response with DeleteOnuIPMulticastGroupsRequest.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 496; } }
        
        /// <summary>
        /// Pack this object instance into the specified writer
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The wire form is just the 6-byte ONU address, which matches what GetByteLength
            // reports.
            this.Onu.Pack(writer);
        }
        /// <summary>
        /// Unpack this object instance from the specified reader
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.Onu.Unpack(reader);
        }
        /// <summary>
        /// Gets the number of bytes that Pack will write
        /// </summary>
        /// <returns>Number of bytes that Pack will write</returns>
        public int GetByteLength()
        {
            int length = 0;
            
            length += 6;
            
            return length;
        }
        
        /// <summary>
        /// Creates a copy of this object instance
        /// </summary>
        /// <returns>Copy of this object instance</returns>
        public DeleteOnuIPMulticastGroupsResponse Clone()
        {
            // The ONU is cloned so the copy does not share the mutable address object with the
            // original.
            DeleteOnuIPMulticastGroupsResponse result = new DeleteOnuIPMulticastGroupsResponse();
            result.Onu = this.Onu.Clone();
            return result;
        }
        object System.ICloneable.Clone() { return this.Clone(); }
        
        #region MessageMethods
        /// <summary>
        /// Converts this response to the associated Get ONU IP Multicast Groups request
        /// </summary>
        /// <returns>Associated request message</returns>
        public GetOnuIPMulticastGroupsRequest ToGetRequest()
        {
            // Only the ONU carries over, because the Get request has no group list.
            GetOnuIPMulticastGroupsRequest result = new GetOnuIPMulticastGroupsRequest();
            result.Onu = this.Onu.Clone();
            return result;
        }
        /// <summary>
        /// Converts this response to the associated Add ONU IP Multicast Groups response
        /// </summary>
        /// <returns>Associated response message</returns>
        public AddOnuIPMulticastGroupsResponse ToAddResponse()
        {
            AddOnuIPMulticastGroupsResponse result = new AddOnuIPMulticastGroupsResponse();
            result.Onu = this.Onu.Clone();
            return result;
        }
        
        /// <summary>
        /// The ONU is the only content, so two responses are equal exactly when their addresses are
        /// equal.
        /// </summary>
        public bool Equals(DeleteOnuIPMulticastGroupsResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            return this.Onu.Equals(other.Onu);
        }
        #endregion MessageMethods
    }
}
