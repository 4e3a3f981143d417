using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response to message 38. It carries only the Link identifier inherited from the Add response
    /// base.
    /// </summary>
    public class DeleteOltStaticBridgingEntryResponse : AddOltStaticBridgingEntryResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteOltStaticBridgingEntryResponse>
    {
        public DeleteOltStaticBridgingEntryResponse()
        {
        }

        ushort IMessagePart.MessageID { get { return 38; } }
        #region Class extensions

        #endregion

        #region IEquatable<DeleteOltStaticBridgingEntryResponse> Members

        /// <summary>
        /// Computes if the current response message is the same as the response provided.
        ///  Only the fields necessary to identify a response are compared.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DeleteOltStaticBridgingEntryResponse other)
        {
            if (other == null) return false;
            // Compares only the base fields, which make up the whole response.
            return
                base.Equals(other);
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Will pack all the object's fields and store them to the provided binary buffer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Will reads all of the items from the binary buffer and set the matching fields, in order.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }

        #region ICloneable<DeleteOltStaticBridgingEntryResponse> Members

        /// <summary>
        /// Creates and returns a copy of the response.
        /// </summary>
        /// <returns>The clone</returns>
        public DeleteOltStaticBridgingEntryResponse Clone()
        {
            // Only Link is copied, since it is the only field the response holds.
            return new DeleteOltStaticBridgingEntryResponse
            {
                Link = this.Link.Clone(),
            };
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Create an AddOltStaticBridgingEntryResponse using the same settings as this response.
        /// </summary>
        /// <returns>A new AddOltStaticBridgingEntryResponse</returns>
        public AddOltStaticBridgingEntryResponse ToAddResponse()
        {
            // Produces an Add response with the same link, mirroring the request conversion.
            return new AddOltStaticBridgingEntryResponse()
            {
                Link = this.Link.Clone(),
            };
        }
    }
}
