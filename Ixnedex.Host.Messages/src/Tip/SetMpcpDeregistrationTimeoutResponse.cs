using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The response to the SetMpcpDeregistrationTimeoutRequest.
    /// </summary><remarks>
    /// This is an empty class definition because we want to be able to differentiate
    /// type of messages received by the message router
    ///                 </remarks>
    /// <seealso cref="SetMpcpDeregistrationTimeoutRequest"/>
    public class SetMpcpDeregistrationTimeoutResponse : GetMpcpDeregistrationTimeoutRequestBase, IMessageResponse,
                                                        IEquatable<SetMpcpDeregistrationTimeoutResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetMpcpDeregistrationTimeoutResponse"/> class.
        /// </summary>
        public SetMpcpDeregistrationTimeoutResponse()
        {
        }

        /// <summary>
        /// The reply uses the same ID as the request, 367. The type alone tells the router which is
        /// which.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 367; }
        }

        
        /// <summary>
        /// Determines whether the specified <see cref="SetMpcpDeregistrationTimeoutResponse"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetMpcpDeregistrationTimeoutResponse"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="SetMpcpDeregistrationTimeoutResponse"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetMpcpDeregistrationTimeoutResponse other)
        {
            // A null argument compares unequal. Port equality comes from the base type.
            if (other == null)
                return false;
            // The response carries only the port, inherited from the get-request base, so equality
            // compares only the port.
            return (base.Equals(other));
        }

        /// <summary>
        /// Writes an object to a byte stream via the BinaryWriter parameter
        /// </summary>
        /// <param name="writer">Any byte stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The reply's wire form is the get-request layout, which is just the port.
            base.Pack(writer);
        }

        /// <summary>
        /// Reads an instance the object from a byte stream via the BinaryReader parameter
        /// </summary>
        /// <param name="reader">Any byte stream</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the fields in the same order Pack writes them, taken from the base.
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes in the byte stream representation of this object
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            // The size is the base size alone, since no fields are added.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Returns a new SetMpcpDeregistrationTimeoutResponse whose fields contain the same values (but not references) as this one
        /// </summary>
        public SetMpcpDeregistrationTimeoutResponse Clone()
        {
            // Only the port is copied because the reply holds no wait time.
            SetMpcpDeregistrationTimeoutResponse result = new SetMpcpDeregistrationTimeoutResponse();
            // The port is cloned so the copy and the original do not share a PortLabel.
            result.Port = Port.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            // The explicit ICloneable form forwards to the typed Clone.
            return Clone();
        }

        /// <summary>
        /// Used to convert this SetMpcpDeregistrationTimeoutResponse into a GetMpcpDeregistrationTimeoutRequest for the purpose of
        /// comparing set values to get values.
        /// </summary>
        /// <seealso cref="GetMpcpDeregistrationTimeoutRequest"/>
        public GetMpcpDeregistrationTimeoutRequest ToGetRequest()
        {
            // The reply's port becomes a get request, so the value just set can be read back from
            // the same port.
            GetMpcpDeregistrationTimeoutRequest result = new GetMpcpDeregistrationTimeoutRequest();
            // The port is cloned so the new request is independent of this reply.
            result.Port = Port.Clone();
            return result;
        }
    }
}
