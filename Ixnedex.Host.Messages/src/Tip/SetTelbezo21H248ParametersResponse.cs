using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region SetTelbezo21H248ParametersResponse

    /// <summary>
    /// This message is sent by the OLT in response to a <c>SetTelbezo21H248ParametersRequest</c> message.
    /// </summary>
    public class SetTelbezo21H248ParametersResponse : GetTelbezo21H248ParametersRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezo21H248ParametersResponse>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public SetTelbezo21H248ParametersResponse() : base()
        {   }
        
        #region Methods
        
        
        /// <summary>
        /// This is the same ID as the set request, 0x0263, so the pair is matched under one message
        /// ID.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x0263; } }

        /// <summary>
        /// Returns true if these object's current values are the same.
        /// </summary>
        /// <param name="other">The value to compare.</param>
        public Boolean Equals(SetTelbezo21H248ParametersResponse other)
        {
            if (((object)other == null))
                return false;
            return base.Equals(other);
        }

        #region Packing
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion // packing

        #region Unpacking
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion // unpacking

        /// <summary>
        /// Returns the byte length of this object after packing.
        /// </summary>
        /// <returns>Length in byte.</returns>
        public override int GetByteLength()
        {
            int len_ = base.GetByteLength();
            return len_;
        }

        /// <summary>
        /// Returns a Copy of the object that it is called on.
        /// </summary>
        public SetTelbezo21H248ParametersResponse Clone()
        {
            // The MAC is cloned so the copy and this message do not share the address object.
            SetTelbezo21H248ParametersResponse clone_ = new SetTelbezo21H248ParametersResponse();
            clone_.TargetOnu = this.TargetOnu.Clone();
            return clone_;
        }

        /// <summary>
        /// Returns a Copy of the object that it is called on.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Returns the corresponding request to this response.
        /// </summary>
        /// <returns>The request message object corresponding to this response.</returns>
        public GetTelbezo21H248ParametersRequest ToGetRequest()
        {
            // A set response holds only the ONU MAC, so it converts to a get request for that same
            // ONU.
            GetTelbezo21H248ParametersRequest request_ = new GetTelbezo21H248ParametersRequest();
            request_.TargetOnu = this.TargetOnu.Clone();
            return request_;
        }
        #endregion // methods
    }

    #endregion // SetTelbezo21H248ParametersResponse
}
