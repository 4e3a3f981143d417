namespace Ixnedex.Host.Messages.Tip {
    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    
    /// <summary>
    /// Represents a(n) Get OLT IP Multicast Host Copy response.
    /// </summary>
    [PartDescriptorAttribute]
    public class GetOltIPMulticastHostCopyResponse : GetOltIPMulticastHostCopyResponseBase, IMessageResponse, System.ICloneable, System.IEquatable<GetOltIPMulticastHostCopyResponse> {
        
        /// <summary>
        /// Initializes a new instance of the GetOltIPMulticastHostCopyResponse class.
        /// </summary>
        public GetOltIPMulticastHostCopyResponse() {
        }
        
        /// <summary>
        /// Gets the message ID of the response.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                // This must equal the request's ID so the framework pairs the reply with its
                // request.
                return 0x015C;
            }
        }

        /// <summary>
        /// Determines if this is equivalent to the other GetOltIPMulticastHostCopyResponse.
        /// </summary>
        /// <param name="other">The other GetOltIPMulticastHostCopyResponse to compare with.</param>
        /// <returns>True if this is equivalent to other, otherwise false.</returns>
        public bool Equals(GetOltIPMulticastHostCopyResponse other) {
            if ((object)other == null) {
                return false;
            }

            // Equality compares all base fields, including the eight per-direction settings and
            // Reserved.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this part to the writer.
        /// </summary>
        /// <param name="writer">Binary writer to use.</param>
        public override void Pack(System.IO.BinaryWriter writer) {
            base.Pack(writer);
        }
        
        /// <summary>
        /// Unpacks this part from the reader.
        /// </summary>
        /// <param name="reader">Binary reader to use.</param>
        public override void Unpack(System.IO.BinaryReader reader) {
            base.Unpack(reader);            
        }

        /// <summary>
        /// Gets the number of bytes to pack this part.
        /// </summary>
        /// <returns>Number of bytes to pack this part.</returns>
        public override int GetByteLength() {
            int length = base.GetByteLength();
            return length;
        }
        
        /// <summary>
        /// Clones this GetOltIPMulticastHostCopyResponse.
        /// </summary>
        /// <returns>
        /// The cloned GetOltIPMulticastHostCopyResponse.
        /// </returns>
        public new GetOltIPMulticastHostCopyResponse Clone() {
            GetOltIPMulticastHostCopyResponse clone = new GetOltIPMulticastHostCopyResponse();
            clone.DomainId = this.DomainId;
            // Each structure is cloned, so the copy can be edited without changing this response.
            // DomainId and Reserved are value types and are copied as is.
            clone.GenReport = this.GenReport.Clone();
            clone.GenLeave = this.GenLeave.Clone();
            clone.GenQuery = this.GenQuery.Clone();
            clone.RecvReport = this.RecvReport.Clone();
            clone.RecvLeave = this.RecvLeave.Clone();
            clone.RecvQuery = this.RecvQuery.Clone();
            clone.RecvOther = this.RecvOther.Clone();
            clone.Reserved = this.Reserved;
            return clone;
        }

        /// <summary>
        /// Clones this GetOltIPMulticastHostCopyResponse.
        /// </summary>
        /// <returns>
        /// The cloned GetOltIPMulticastHostCopyResponse.
        /// </returns>
        object System.ICloneable.Clone() {
            return this.Clone();
        }




        /// <summary>
        /// Converts this GetOltIPMulticastHostCopyResponse to a Set OLT IP Multicast Host Copy Request.
        /// </summary>
        /// <returns>The SetOltIPMulticastHostCopyRequest representation of this.</returns>
        public SetOltIPMulticastHostCopyRequest ToSetRequest() {
            // This builds a set request that writes back exactly what was read. It is the basis of
            // read-modify-write editing.
            SetOltIPMulticastHostCopyRequest request = new SetOltIPMulticastHostCopyRequest();
            request.DomainId = this.DomainId;
            request.GenReport = this.GenReport.Clone();
            request.GenLeave = this.GenLeave.Clone();
            request.GenQuery = this.GenQuery.Clone();
            request.RecvReport = this.RecvReport.Clone();
            request.RecvLeave = this.RecvLeave.Clone();
            request.RecvQuery = this.RecvQuery.Clone();
            request.RecvOther = this.RecvOther.Clone();
            // Reserved is carried over unchanged rather than forced to zero.
            request.Reserved = this.Reserved;
            return request;
        }
    }
}
