/*
 * Holds the 0x7D reply: the Link it answers for plus NetVid, UpCos, PriSelect, MinPri, MaxPri and
 * TransmitNonTos, which GetPriorityVlanRequest fills during a send. Serialization and equality are
 * left to the base class. Clone and ToSetRequest copy all seven fields into new messages, so a
 * configuration that was read can be handed back as a SetPriorityVlanRequest.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0x7D - Response Message
    /// </summary>
    public class GetPriorityVlanResponse : GetPriorityVlanResponseBase, IMessageResponse, IEquatable<GetPriorityVlanResponse>
    {
        #region Constructors

        public GetPriorityVlanResponse()
            : base()
        {
        }

        #endregion //Constructors

        #region Properties

        ushort IMessagePart.MessageID { get { return 0x7D; } }

        #endregion

        #region Other Functions

        /// <summary>
        /// A null argument gives false; any other instance is compared by the base class.
        /// </summary>
        public bool Equals( GetPriorityVlanResponse other )
        {
            if( other == null ) return false;
            return base.Equals( other );
        }

        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
        }

        public override void Unpack( BinaryReader reader )
        {
            base.Unpack( reader );
        }

        public override int GetByteLength()
        {
            var length = base.GetByteLength();

            return length;
        }

        /// <summary>
        /// Link is copied with Clone(), while the six other fields are assigned directly.
        /// </summary>
        public GetPriorityVlanResponse Clone()
        {
            var result = new GetPriorityVlanResponse();

            result.Link = this.Link.Clone();
            result.NetVid = this.NetVid;
            result.UpCos = this.UpCos;
            result.PriSelect = this.PriSelect;
            result.MinPri = this.MinPri;
            result.MaxPri = this.MaxPri;
            result.TransmitNonTos = this.TransmitNonTos;

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies every field into a SetPriorityVlanRequest, so the values that were read go back
        /// unchanged; for example, NetVid 100 and MaxPri 7 appear as 100 and 7 in the Set request.
        /// </summary>
        public SetPriorityVlanRequest ToSetRequest()
        {
            var request = new SetPriorityVlanRequest();

            request.Link = this.Link.Clone();
            request.NetVid = this.NetVid;
            request.UpCos = this.UpCos;
            request.PriSelect = this.PriSelect;
            request.MinPri = this.MinPri;
            request.MaxPri = this.MaxPri;
            request.TransmitNonTos = this.TransmitNonTos;

            return request;
        }

        #endregion
    }
}
