using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The reply to SetWdmModeRequest. It reuses the get-request base class and carries no payload
    /// of its own.
    /// </summary>
    public class SetWdmModeResponse : GetWdmModeRequestBase, IMessageResponse, IEquatable<SetWdmModeResponse>
    {
        #region Constructor

        public SetWdmModeResponse()
            :base()
        {
        }
        #endregion

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            // This ID must match SetWdmModeRequest, which is 414.
            get { return 414; }
        }

        #endregion

        #region IEquatable<SetWdmModeResponse>members
        /// <summary>
        /// Indicates whether the current SetWdmModeResponse is equal to another object of the same type.
        /// </summary>
        /// <param name="other">A SetWdmModeResponse to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(SetWdmModeResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }
        #endregion

        #region Byte Handling
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable Members
      
        public SetWdmModeResponse Clone()
        {
            // There is no state to copy.
            SetWdmModeResponse retval = new SetWdmModeResponse();
            return retval;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Message Structure Members

        /// <summary>
        /// Generates and returns a new GetWdmModeRequest corresponding the information contained in this message.
        /// </summary>
        /// <returns>The corresponding GetWdmModeRequest message.</returns>
        public GetWdmModeRequest ToGetRequest()
        {
            // The matching get request has no fields, so a new instance is equivalent.
            GetWdmModeRequest retval = new GetWdmModeRequest();
            return retval;
        }

        #endregion
    }
}
