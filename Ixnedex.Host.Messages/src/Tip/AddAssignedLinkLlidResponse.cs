/*
 * Response to message 648, carrying only the OLT EPON port through GetAssignedLinkLlidRequestBase.
 * Pack, unpack and length all defer to that base and add nothing. After a successful send,
 * AddAssignedLinkLlidRequest.SendResult compares this port with the request's and throws on a
 * mismatch. Clone and the two conversion methods copy the port through its Clone, giving a Get
 * request or a Delete response for the same port.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>This message represents the new up-to-date collection that the above message describes.</summary>
    public class AddAssignedLinkLlidResponse : GetAssignedLinkLlidRequestBase, IMessageResponse, System.ICloneable, System.IEquatable<AddAssignedLinkLlidResponse>
    {
        #region Construction

        /// <summary>Initialize a new instance.</summary>
        public AddAssignedLinkLlidResponse()
        {
        }
        #endregion

        /// <summary>
        /// Same ID as the request, so both share one descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 648; } }

        #region Equality

        /// <summary>Check if another object is equal to this object.</summary>
        public bool Equals(AddAssignedLinkLlidResponse other)
        {
            if (other is null) return false;
            // Equality is whatever the base defines, since this type declares no fields of its
            // own.
            return base.Equals(other);
        }

        #endregion

        #region Pack/Unpack/Length/Clone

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
            int size = base.GetByteLength();
            
            return size;
        }

        public AddAssignedLinkLlidResponse Clone()
        {
            // Copies only OltEponPort.
            AddAssignedLinkLlidResponse dupe = new AddAssignedLinkLlidResponse();
            dupe.OltEponPort = this.OltEponPort.Clone();
            return dupe;
        }

        object System.ICloneable.Clone() { return this.Clone(); }

        #endregion

        /// <summary>
        /// Called by the descriptor's response converter for ID 647. The Delete conversion below
        /// serves ID 649.
        /// </summary>
        public GetAssignedLinkLlidRequest ToGetRequest()
        {
            GetAssignedLinkLlidRequest message = new GetAssignedLinkLlidRequest();
            message.OltEponPort = this.OltEponPort.Clone();

            return message;
        }
        public DeleteAssignedLinkLlidResponse ToDeleteResponse()
        {
            DeleteAssignedLinkLlidResponse message = new DeleteAssignedLinkLlidResponse();
            message.OltEponPort = this.OltEponPort.Clone();

            return message;
        }
    }
}
