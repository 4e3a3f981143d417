using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to a Add PPPoE Entries Request
    /// </summary>
    public class AddPppoeEntriesResponse : GetPppoeEntriesRequestBase, IMessageResponse, IEquatable<AddPppoeEntriesResponse>, ICloneable
    {
        /// <summary>
        /// Default constructor for a Response to a Add PPPoE Entries Request
        /// </summary>
        public AddPppoeEntriesResponse() : base()
        {
        }
        #region IMessagePart Members

        /// <summary>
        /// Same ID as AddPppoeEntriesRequest, 560 (0x0230).
        /// </summary>
        ushort IMessagePart.MessageID 
        {
            get
            {
                return (ushort)(2 << 8 | 48);
            }
        }
        #endregion

        #region Generated Equals

        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(AddPppoeEntriesResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality rests on DestID alone, which is the same value the request's SendResult
            // checks against.
            return base.Equals(other);
        }
        #endregion

        #region Generated Pack

        /// <summary>
        /// Packs the current message part into an instance of <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the message part into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The response body on the wire is just the 2-byte DestID.
            base.Pack(writer); // Base type fields
        }
        #endregion

        #region Generated Unpack

        /// <summary>
        /// Extracts the current message part from an instance of type <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> that contains the information of the message part.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader); // Base type fields
        }
        #endregion

        #region Generated GetByteLength

        /// <summary>
        /// Returns the number of bytes required to pack the current message part.
        /// </summary>
        /// <returns>The number of bytes required to pack the current message part.</returns>
        public override int GetByteLength()
        {
            int ret = base.GetByteLength(); // Base fields
            return ret;
        }
        #endregion

        #region Generated Clone

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public AddPppoeEntriesResponse Clone()
        {
            AddPppoeEntriesResponse ret = new AddPppoeEntriesResponse();
            ret.DestID = this.DestID;
            // Only DestID needs copying; the response holds no entries.
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region Generated ToXRequest

        /// <summary>
        /// Creates a new object that is the appropriate Request type for the current Response object.
        /// </summary>
        public GetPppoeEntriesRequest ToGetRequest()
        {
            // Builds a Get request aimed at the same DestID, for example to read the table back
            // after adding to it.
            GetPppoeEntriesRequest ret = new GetPppoeEntriesRequest();
            ret.DestID = this.DestID;
            return ret;
        }
        #endregion
    }
}
