/*
 * Carries the reply to a link cross-connect query. Its fields, TargetLink and CrossConnected, come
 * from AddLinkCrossConnectRequestBase along with their packing, unpacking and length, and the
 * overrides here only delegate to the base. Besides cloning, it can build an
 * AddLinkCrossConnectRequest or a DeleteLinkCrossConnectRequest from its own values, which the
 * GetLinkCrossConnect descriptor offers as response converters.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using OltCommunicationLib;

using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to a request for the cross connect setting of a link.
    /// When a response is received, if <see cref="AddLinkCrossConnectRequestBase.CrossConnected"/>
    /// indicates 'add', you should prepare for an <see cref="AddLinkCrossConnectRequest"/>,
    /// otherwise prepare for a <see cref="DeleteLinkCrossConnectRequest"/>.
    /// </summary>
    public class GetLinkCrossConnectResponse : AddLinkCrossConnectRequestBase,
        IMessageResponse,
        IEquatable<GetLinkCrossConnectResponse>,
        ICloneable
    {


        /// <summary>
        /// Initializes a new instance of the <see cref="GetLinkCrossConnectResponse"/> class.
        /// </summary>
        public GetLinkCrossConnectResponse()
            : base()
        {
        }

        #region IMessagePart Members

        /// <summary>
        /// The TIP Message 
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Matches the ID 63 the descriptor registers for this message.
            get { return 63; }
        }

        #endregion

        #region IEquatable<GetLinkCrossConnectResponse> Members


        public bool Equals(GetLinkCrossConnectResponse other)
        {
            if ((object)other == null)
                return false;

            // No fields are added here, so equality is whatever the base comparison decides for
            // the shared fields.
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the base layout unchanged; Unpack and GetByteLength below
            // delegate the same way.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion

        public GetLinkCrossConnectResponse Clone()
        {
            GetLinkCrossConnectResponse it = new GetLinkCrossConnectResponse();
            // Each field is set from its own Clone rather than by assigning the same reference.
            it.TargetLink = this.TargetLink.Clone();
            it.CrossConnected = this.CrossConnected.Clone();
            return it;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public AddLinkCrossConnectRequest ToAddRequest()
        {
            AddLinkCrossConnectRequest request = new AddLinkCrossConnectRequest();
            // Same field copy as Clone but into the Add request type; ToDeleteRequest differs only
            // in the target type, so CrossConnected is passed on whichever is chosen.
            request.TargetLink = this.TargetLink.Clone();
            request.CrossConnected = this.CrossConnected.Clone();
            return request;
        }

        public DeleteLinkCrossConnectRequest ToDeleteRequest()
        {
            DeleteLinkCrossConnectRequest request = new DeleteLinkCrossConnectRequest();
            request.TargetLink = this.TargetLink.Clone();
            request.CrossConnected = this.CrossConnected.Clone();
            return request;
        }
    }
}
