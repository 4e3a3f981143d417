using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response to message 9. It carries no fields, and an acknowledgement alone signals the
    /// outcome.
    /// </summary>
    public class DisableOltResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DisableOltResponse>
    {
        public DisableOltResponse()
        {
        }

        /// <summary>
        /// Must equal the request's id of 9 so the pair is matched.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 9; } }
        #region Class extensions

        #endregion

        #region IEquatable<DisableOltResponse> Members

        /// <summary>
        /// Computes if the current response message is the same as the response provided.
        ///  Only the fields necessary to identify a response are compared.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DisableOltResponse other)
        {
            if (other == null) return false;
            // With no fields, any two non-null responses are equal.
            return
                true;
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Will pack all the object's fields and store them to the provided binary buffer.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Will reads all of the items from the binary buffer and set the matching fields, in order.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }
        #endregion

        public virtual int GetByteLength()
        {
            // Zero because Pack writes nothing.
            int byteCount = 0;
            return byteCount;
        }

        #region ICloneable<DisableOltResponse> Members

        /// <summary>
        /// Creates and returns a copy of the response.
        /// </summary>
        /// <returns>The clone</returns>
        public DisableOltResponse Clone()
        {
            return new DisableOltResponse
            {
            };
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
