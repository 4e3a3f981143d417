using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using System;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Delete TELBEZO ONU classification rules response message
    /// </summary>
    /// <remarks>
    /// Delete TELBEZO ONU classification rules response message. Up to 32 rules can be supported for a
    /// port. Rules also need to be allocated in a nested sorted way in order to pass the entity’s
    /// logic test in sorting the rules. Please refer to chapter 60 of IEEE 802.3ah specification
    /// for rules attributes and referred forwarding actions and notification. When user creates
    /// the classification rule table (TargetPort.Port == 0), any existing low-level
    /// classification rule table previously created on that port shall be automatically deleted.
    /// </remarks>
     public class DeleteTelbezoOnuClassificationResponse :
         GetTelbezoOnuClassificationRequestBase,
         IMessageResponse,
         System.ICloneable,
         System.IEquatable<DeleteTelbezoOnuClassificationResponse>
    {
        /// <summary>
        /// Default DeleteTelbezoOnuClassificationResponse Constructor
        /// </summary>
        public DeleteTelbezoOnuClassificationResponse() { }

        #region IMessagePart.MessageID Getter
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Must equal the request's ID, 311, so the response matches its request.
                return 311;
            }
        }
        #endregion

        #region System.IEquatable<DeleteTelbezoOnuClassificationResponse> Methods
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(DeleteTelbezoOnuClassificationResponse other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }
        #endregion

        #region PackableBase Methods
        /// <summary>Packs this instance into a BinaryWriter.</summary>
        /// <param name="writer">The BinaryWriter to write this value into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>Unpacks a BinaryReader into this instance.</summary>
        /// <param name="reader">The BinaryReader to read a value from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Methods
        /// <summary>
        /// GetByteLength method
        /// </summary>
        /// <returns>The Length of the packed object</returns>
        public override int GetByteLength()
        {
            int length = 0;
            length += base.GetByteLength();
            return length;
        }
        #endregion

        #region System.ICloneable Method
        /// <summary>
        /// Deep clones the object
        /// </summary>
        /// <returns>A deep clone of the object</returns>
        public DeleteTelbezoOnuClassificationResponse Clone()
        {
            DeleteTelbezoOnuClassificationResponse clone = new DeleteTelbezoOnuClassificationResponse();
            // The label is cloned so the copy shares no mutable state with this response.
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Create Request from Response Methods
        /// <summary>
        /// Creates a new GetTelbezoOnuClassificationRequest from this instance.
        /// <remarks>
        /// Confirm that the request/response class hierarchy makes this function reasonable.
        /// </remarks>
        /// </summary>
        /// <returns>A GetTelbezoOnuClassificationRequest which matches this instance.</returns>
        public GetTelbezoOnuClassificationRequest ToGetRequest()
        {
            GetTelbezoOnuClassificationRequest request = new GetTelbezoOnuClassificationRequest();
            // A get request for the same port, so the rules that remain after the delete can be
            // read back.
            request.TargetPort = this.TargetPort.Clone();
            return request;
        }
        #region Explicit Request/Response Switching
         /// <summary>
         /// Creates a new AddTelbezoOnuClassificationResponse from this instance.
         /// <remarks>
         /// Confirm that the request/response class hierarchy makes this function reasonable.
         /// </remarks>
         /// </summary>
         public AddTelbezoOnuClassificationResponse ToAddResponse()
         {
             AddTelbezoOnuClassificationResponse response = new AddTelbezoOnuClassificationResponse();
             // The add response also holds only the port label, so that label is all that carries
             // over.
             response.TargetPort = this.TargetPort.Clone();
             return response;
         }
         #endregion
         #endregion
    }
}
