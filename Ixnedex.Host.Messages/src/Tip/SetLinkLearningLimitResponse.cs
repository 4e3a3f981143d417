using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The response to the SetLinkLearningLimitRequest.
    /// </summary><remarks>
    /// This is an empty class definition because we want to be able to differentiate
    /// type of messages received by the message router
    ///                 </remarks>
    /// <seealso cref="SetLinkLearningLimitRequest"/>
    public class SetLinkLearningLimitResponse : GetLinkLearningLimitRequestBase, IMessageResponse,
						IEquatable<SetLinkLearningLimitResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetLinkLearningLimitResponse"/> class.
        /// </summary>
        public SetLinkLearningLimitResponse()
        {
        }

        /// <summary>
        /// Same ID 541 as the request. The router tells them apart by type.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 541; }
        }

        
        /// <summary>
        /// Determines whether the specified <see cref="SetLinkLearningLimitResponse"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetLinkLearningLimitResponse"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="SetLinkLearningLimitResponse"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetLinkLearningLimitResponse other)
        {
            // Null compares unequal. Only the link is compared, through the base type.
            if (other == null)
                return false;
            // The reply holds only the link, so equality compares the link alone.
            return (base.Equals(other));
        }

        /// <summary>
        /// Writes an object to a byte stream via the BinaryWriter parameter
        /// </summary>
        /// <param name="writer">Any byte stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is the get-request layout, which is just the link.
            base.Pack(writer);
        }

        /// <summary>
        /// Reads an instance the object from a byte stream via the BinaryReader parameter
        /// </summary>
        /// <param name="reader">Any byte stream</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads fields in the base's order, matching Pack.
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes in the byte stream representation of this object
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            // The base size alone, since no fields are added.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Returns a new SetLinkLearningLimitResponse whose fields contain the same values (but not references) as this one
        /// </summary>
        public SetLinkLearningLimitResponse Clone()
        {
            // Only the link is copied because the reply carries no limit.
            SetLinkLearningLimitResponse result = new SetLinkLearningLimitResponse();
            // The MAC is cloned so the copy and the original do not share it.
            result.Link = Link.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            // The explicit ICloneable form forwards to the typed Clone.
            return Clone();
        }

        /// <summary>
        /// Used to convert this SetLinkLearningLimitResponse into a GetLinkLearningLimitRequest for the purpose of
        /// comparing set values to get values.
        /// </summary>
        /// <seealso cref="GetLinkLearningLimitRequest"/>
        public GetLinkLearningLimitRequest ToGetRequest()
        {
            // Builds the get request that reads back the limit for the same link.
            GetLinkLearningLimitRequest result = new GetLinkLearningLimitRequest();
            // The link is cloned so the new request stays independent.
            result.Link = Link.Clone();
            return result;
        }
    }
}
