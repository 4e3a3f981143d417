using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// src message object. This is the raw message structure.
    /// </summary>
    public class SetOltEponStrobesParametersResponse : GetOltEponStrobesParametersRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltEponStrobesParametersResponse>
    {
        #region IMessagePart Members

        /// <summary>
        /// The 16 bit ID code for the message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Same ID as the request; the Set reply carries only Port, which SendResult compares
            // against the request.
            get { return (ushort)MessageID.SetOltEponStrobesParameters; }
        }

        #endregion

        /// <summary>
        /// Construction Constructor
        /// </summary>
        public SetOltEponStrobesParametersResponse() : base()
        {
        }
        
        #region IEquatable<SetOltEponStrobesParametersResponse> Members

        /// <summary>
        /// Determines whether the specified <see cref="SetOltEponStrobesParametersResponse"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="other">The <see cref="SetOltEponStrobesParametersResponse"/> to compare with the current <see cref="object"/>.</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
        public bool Equals(SetOltEponStrobesParametersResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // Only Port is compared, since that is the only field.
            return base.Equals(other);
        }

        #endregion

        /// <summary>
        /// Pack the object to a byte array.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
        }

        /// <summary>
        /// Unpack the object from a byte array.
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="MessageUnpackException">If there is a problem decoding the data</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack( reader );
        }

        /// <summary>
        /// Returns the byte length of the object once packed.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        public override int GetByteLength()
        {
            int returnValue = base.GetByteLength();
            return returnValue;
        }      

        /// <summary>
        /// Create a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public SetOltEponStrobesParametersResponse Clone()
        {
            SetOltEponStrobesParametersResponse returnValue = new SetOltEponStrobesParametersResponse();
            // Port is cloned so the copy and the original never share one PortLabel.
            returnValue.Port = Port.Clone();
            return returnValue;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this response object to a request object.
        /// </summary>
        /// <returns>A request object.</returns>
        public GetOltEponStrobesParametersRequest ToGetRequest()
        {
            // Turns a Set reply into a Get request for the same port, so the values can be read
            // back.
            GetOltEponStrobesParametersRequest returnValue = new GetOltEponStrobesParametersRequest();
            returnValue.Port = Port.Clone();
            return returnValue;
        }
    }   
}
