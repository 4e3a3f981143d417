using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Used to configure the policing policy of an ONU ethernet port
    /// </summary>
    public class SetTelbezoPolicingResponse: GetTelbezoPolicingRequestBase, IMessageResponse
    {
        /// <summary>
        /// Creates a new <see cref="SetTelbezoPolicingResponse"/> instance.
        /// </summary>
        public SetTelbezoPolicingResponse()
            : base()
        {
        }

        #region IMessagePart Members

        /// <summary>
        /// Gets the Ixnedex message ID of the <see cref="SetTelbezoPolicingResponse"/>.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 271; } }

        #endregion

        #region IPackable<SetTelbezoPolicingResponse> Members

        /// <summary>
        /// Determines if the given object is equal to the current object.
        /// </summary>
        public bool Equals(SetTelbezoPolicingResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals( other );
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Packs the structure into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the structure into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Parses a structure out of the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to unpack the structure from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the structure once packed into a byte array.
        /// </summary>
        /// <returns>The length of the structure, in bytes, once packed into a byte array.</returns>
        public override int GetByteLength()
        {
			int _length = base.GetByteLength();
			return _length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a copy of the structure.
        /// </summary>
        /// <returns>A copy of the structure.</returns>
        public SetTelbezoPolicingResponse Clone()
        {
            // Only the target port is copied, because the response carries nothing else.
            SetTelbezoPolicingResponse _copy = new SetTelbezoPolicingResponse();
            _copy.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
            return _copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Builds a Get request for the same port, so the applied policing can be read back.
        /// </summary>
        public GetTelbezoPolicingRequest ToGetRequest()
        {
            Messages.Tip.GetTelbezoPolicingRequest ret = new Messages.Tip.GetTelbezoPolicingRequest();
            ret.TargetPort = (TelbezoOnuPortLabelBase) TargetPort.Clone();
            return ret;
        }
        
    }
}
