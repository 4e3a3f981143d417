using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The response to the SetHostOamDebugRequest.
    /// </summary><remarks>
    /// This is an empty class definition because we want to be able to differentiate
    /// type of messages received by the message router
    ///                 </remarks>
    /// <seealso cref="SetHostOamDebugRequest"/>
    public class SetHostOamDebugResponse : GetHostOamDebugRequestBase, IMessageResponse,
                                           IEquatable<SetHostOamDebugResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetHostOamDebugResponse"/> class.
        /// </summary>
        public SetHostOamDebugResponse()
        {
        }

        /// <summary>
        /// Same ID 265 as the request. The router tells them apart by type.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 265; }
        }

        
        /// <summary>
        /// Determines whether the specified <see cref="SetHostOamDebugResponse"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetHostOamDebugResponse"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="SetHostOamDebugResponse"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetHostOamDebugResponse other)
        {
            // Null compares unequal. Only LinkMac is compared, through the base type.
            if (other == null)
                return false;
            // The reply holds only the link MAC, so only that field is compared.
            return (base.Equals(other));
        }

        /// <summary>
        /// Writes an object to a byte stream via the BinaryWriter parameter
        /// </summary>
        /// <param name="writer">Any byte stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is the get-request layout, which is just the link MAC.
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
        /// Returns a new SetHostOamDebugResponse whose fields contain the same values (but not references) as this one
        /// </summary>
        public SetHostOamDebugResponse Clone()
        {
            // Only the MAC is copied because the reply carries no debug flag.
            SetHostOamDebugResponse result = new SetHostOamDebugResponse();
            // The MAC is cloned so the copy and the original do not share it.
            result.LinkMac = LinkMac.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            // The explicit ICloneable form forwards to the typed Clone.
            return Clone();
        }

        /// <summary>
        /// Used to convert this SetHostOamDebugResponse into a GetHostOamDebugRequest for the purpose of
        /// comparing set values to get values.
        /// </summary>
        /// <seealso cref="GetHostOamDebugRequest"/>
        public GetHostOamDebugRequest ToGetRequest()
        {
            // Builds the get request that reads back the debug state for the same link.
            GetHostOamDebugRequest result = new GetHostOamDebugRequest();
            // The MAC is cloned so the new request stays independent.
            result.LinkMac = LinkMac.Clone();
            return result;
        }
    }
}
