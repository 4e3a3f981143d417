using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary> Response variant of SetPath </summary>
    public class SetPathResponse : SetPathResponseBase, IMessageResponse, IEquatable<SetPathResponse>
    {
        #region - Constructor -

        /// <summary> Default constructor for SetPathResponse </summary>
        public SetPathResponse()
        {
        }
        #endregion

        #region - IMessagePart Explicit Static Properties -

        /// <summary>
        /// Must match the request's message ID, 376 (0x0178).
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)(376);
            }
        }
        #endregion


        #region - Explicit IEquatable Members -

        public bool Equals(SetPathResponse other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }
        #endregion


        #region - Pack/Unpack -

        public override void Pack(System.IO.BinaryWriter writer)
        {

            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {

            base.Unpack(reader);
        }
        #endregion


        #region - ByteLength Accessor -

        public override int GetByteLength()
        {
            var result = base.GetByteLength();
            return result;
        }
        #endregion

        #region - Clone -

        /// <summary> Perform a deep copy of the object </summary>
        /// <returns> A copy of this object </returns>
        public SetPathResponse Clone()
        {
            // The response carries only the Id, so that is all there is to copy.
            var result = new SetPathResponse();
            result.Id = Id;
            return result;
        }


        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region - Converters -

        /// <summary> Convert this SetResponse to a GetRequest </summary>
        /// <returns> Same content as this </returns>
        public GetPathRequest ToGetRequest()
        {
            // A Get request needs only the path ID, taken from this response.
            var result = new GetPathRequest();

            result.Id = Id;

            return result;
        }
        #endregion
    }
}
