using System;
using System.IO;
using Utilities;
using MessageFramework = Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Primary Message Class

    /// <summary>
    /// Response from \ref SetBaseLlidRequest "Set Base LLID Request".<br />
    /// 
    /// <h3>Response Structure</h3>
    /// The request structure is as follows:
    /// <var>Default</var>: \ref Utilities::PortLabel "Interface"<br />
    /// 
    /// <h3>Display Name</h3>Set Base LLID<br />
    /// <h3>Category</h3>\ref Ixnedex::Host::Messages::Tip::Categories::OltManagement "OLT Management"<br />
    /// <h3>ID Fields</h3>\ref Ixnedex::Host::Messages::Tip::Fields::GetBaseLlid_IDField_DefaultFieldDescriptor "Default"<br />
    /// <h3>Related Messages</h3>
    /// <ul>
    /// <li>\ref Ixnedex::Host::Messages::Tip::GetBaseLlidRequest "Get Base LLID Request"</li>
    /// <li>\ref Ixnedex::Host::Messages::Tip::GetBaseLlidResponse "Get Base LLID Response"</li>
    /// <li>\ref Ixnedex::Host::Messages::Tip::SetBaseLlidRequest "Set Base LLID Request"</li>
    /// </ul>
    /// </summary>
    public class SetBaseLlidResponse : GetBaseLlidRequestBase, MessageFramework.IMessageResponse, ICloneable, IEquatable<SetBaseLlidResponse>
    {
        /// <summary>
        /// Default constructor.<br />
        /// </summary>
        public SetBaseLlidResponse()
        {
        }

        /// <summary>
        /// This message ID.<br />
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID { get { return 652; } }


        /// <summary>
        /// Returns if the message is equal to another message value.<br />
        /// </summary>
        ///
        /// <param name="other">Message to compare for equality.</param>
        public bool Equals(SetBaseLlidResponse other)
        {
            // The cast to object makes this a reference null check.
            if ((object)other == null) { return false; }

            // The only field is the interface, which the base class compares.
            return base.Equals(other);
        }


        /// <summary>
        /// Packs the state into a binary writer.<br />
        /// </summary>
        /// <param name="writer">Binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the 8-byte interface alone.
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
            // This must match Pack. It is 8 bytes, taken from the base class.
            int len = base.GetByteLength();
            return len;
        }


        /// <summary>
        /// Clones the message.<br />
        /// </summary>
        public SetBaseLlidResponse Clone()
        {
            SetBaseLlidResponse copy = new SetBaseLlidResponse();
            // The interface is cloned so the copy is independent of this message.
            copy.Default = Default.Clone();
            return copy;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Returns the \ref GetBaseLlidRequest to this message.<br />
        /// </summary>
        public GetBaseLlidRequest ToGetRequest()
        {
            // This builds the Get request that reads back the LLID for the same interface.
            GetBaseLlidRequest result = new GetBaseLlidRequest();
            result.Default = Default.Clone();
            return result;
        }
    }

    #endregion
}
