using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Primary Message Class

    /// <summary>
    /// Response from \ref SetTelbezo21H248UserTidInformationRequest "Set TELBEZO 2.1 H248 User TID Information Request".<br />
    /// 
    /// <h3>Response Structure</h3>
    /// The request structure is as follows:
    /// <var>Target Port</var>: \ref Ixnedex::Host::Messages::Tip::Structures::TelbezoOnuPortLabel21 "TELBEZO ONU Port in Label Format"<br />
    /// 
    /// <h3>Display Name</h3>Set TELBEZO 2.1 H248 User TID Information<br />
    /// <h3>Category</h3>\ref Ixnedex::Host::Messages::Tip::Categories::Telbezo "TELBEZO"<br />
    /// <h3>ID Fields</h3>\ref Ixnedex::Host::Messages::Tip::Fields::GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor "Target Port"<br />
    /// <h3>Related Messages</h3>
    /// <ul>
    /// <li>\ref Ixnedex::Host::Messages::Tip::GetTelbezo21H248UserTidInformationRequest "Get TELBEZO 2.1 H248 User TID Information Request"</li>
    /// <li>\ref Ixnedex::Host::Messages::Tip::GetTelbezo21H248UserTidInformationResponse "Get TELBEZO 2.1 H248 User TID Information Response"</li>
    /// <li>\ref Ixnedex::Host::Messages::Tip::SetTelbezo21H248UserTidInformationRequest "Set TELBEZO 2.1 H248 User TID Information Request"</li>
    /// </ul>
    /// </summary>
    public class SetTelbezo21H248UserTidInformationResponse : GetTelbezo21H248UserTidInformationRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezo21H248UserTidInformationResponse>
    {
        /// <summary>
        /// Default constructor.<br />
        /// </summary>
        public SetTelbezo21H248UserTidInformationResponse()
        {
        }

        /// <summary>
        /// This message ID.<br />
        /// </summary>
        ushort IMessagePart.MessageID { get { return 613; } }


        /// <summary>
        /// Returns if the message is equal to another message value.<br />
        /// </summary>
        ///
        /// <param name="other">Message to compare for equality.</param>
        public bool Equals(SetTelbezo21H248UserTidInformationResponse other)
        {
            // The cast to object makes this a reference null check.
            if ((object)other == null) { return false; }

            // The response has no fields beyond the port, so the base comparison is enough.
            return base.Equals(other);
        }


        /// <summary>
        /// Packs the state into a binary writer.<br />
        /// </summary>
        /// <param name="writer">Binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the port alone, as written by the base class.
            base.Pack(writer);
        }


        /// <summary>
        /// Unpacks the binary representation into this instance.<br />
        /// </summary>
        /// <param name="reader">Binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        /// <summary>
        /// Gets the expected length in bytes.<br />
        /// </summary>
        public override int GetByteLength()
        {
            // This must match Pack. Both use the base class with nothing added.
            int len = base.GetByteLength();
            return len;
        }


        /// <summary>
        /// Clones the message.<br />
        /// </summary>
        public SetTelbezo21H248UserTidInformationResponse Clone()
        {
            SetTelbezo21H248UserTidInformationResponse copy = new SetTelbezo21H248UserTidInformationResponse();
            // The port is cloned so the copy does not share a mutable label with this message.
            copy.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return copy;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Returns the \ref GetTelbezo21H248UserTidInformationRequest to this message.<br />
        /// </summary>
        public GetTelbezo21H248UserTidInformationRequest ToGetRequest()
        {
            // This builds the Get request that would read back what was just set for the same
            // port.
            GetTelbezo21H248UserTidInformationRequest result = new GetTelbezo21H248UserTidInformationRequest();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return result;
        }
    }

    #endregion
}
