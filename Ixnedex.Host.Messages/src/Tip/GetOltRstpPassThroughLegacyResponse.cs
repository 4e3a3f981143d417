/*
 * Holds the 0xF0 reply, with a Target and a Param, that a GetOltRstpPassThroughLegacyRequest fills
 * during a send. Serialization and equality come from the base class, while Clone and ToSetRequest
 * build new messages from clones of both fields, so that values read in a Get can be sent back as
 * a Set request.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ID: 0xF0 - Response Message
    /// </summary>
    public class GetOltRstpPassThroughLegacyResponse : GetOltRstpPassThroughLegacyResponseBase, IMessageResponse, IEquatable<GetOltRstpPassThroughLegacyResponse>
    {
        #region Constructors

        public GetOltRstpPassThroughLegacyResponse()
            : base()
        {
        }

        #endregion //Constructors

        #region Properties

        ushort IMessagePart.MessageID { get { return 0xF0; } }

        #endregion

        #region Other Functions

        /// <summary>
        /// A null argument gives false; any other instance is compared by the base class.
        /// </summary>
        public bool Equals( GetOltRstpPassThroughLegacyResponse other )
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
        /// Both fields are copied with Clone() rather than assigned.
        /// </summary>
        public GetOltRstpPassThroughLegacyResponse Clone()
        {
            var result = new GetOltRstpPassThroughLegacyResponse();

            result.Target = this.Target.Clone();
            result.Param = this.Param.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Turns a read into a write by cloning Target and Param into a
        /// SetOltRstpPassThroughLegacyRequest.
        /// </summary>
        public SetOltRstpPassThroughLegacyRequest ToSetRequest()
        {
            var request = new SetOltRstpPassThroughLegacyRequest();

            request.Target = this.Target.Clone();
            request.Param = this.Param.Clone();

            return request;
        }

        #endregion
    }
}
