/*
 * Holds the reply to message 531, which carries an Entries list; packing, length and equality are
 * left to the base class. Clone and ToSetRequest both copy Entries through Entries.Clone(), so the
 * new object gets that result instead of this response's own list reference. ToSetRequest turns a
 * read result into a SetAutonomousMessageGenerationRequest that is ready to send.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;

    using OltCommunicationLib;

    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    using Utilities;

    public class GetAutonomousMessageGenerationResponse : GetAutonomousMessageGenerationResponseBase, IMessageResponse, IEquatable<GetAutonomousMessageGenerationResponse>
    {
        /// <summary>
        /// GetAutonomousMessageGenerationRequest.TrySend creates one of these empty and passes it
        /// to OltCommunication.Send together with the request.
        /// </summary>
        public GetAutonomousMessageGenerationResponse()
            : base()
        { }

        ushort IMessagePart.MessageID { get { return 531; } }

        public bool Equals(GetAutonomousMessageGenerationResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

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
            int res = base.GetByteLength();
            return res;
        }

        public GetAutonomousMessageGenerationResponse Clone()
        {
            GetAutonomousMessageGenerationResponse res = new GetAutonomousMessageGenerationResponse();
            res.Entries = this.Entries.Clone();
            return res;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public SetAutonomousMessageGenerationRequest ToSetRequest()
        {
            SetAutonomousMessageGenerationRequest res = new SetAutonomousMessageGenerationRequest();
            res.Entries = this.Entries.Clone();
            
            return res;
        }
    }
}
