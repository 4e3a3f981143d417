using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOltMpcpDeregistrationTimeoutResponse : GetOltMpcpDeregistrationTimeoutResponseBase,
                                                          IMessageResponse, IMessagePart, IBytePackable,
                                                          IPackable, IHasByteLength,
                                                          ICloneable, IEquatable<GetOltMpcpDeregistrationTimeoutResponse>
    {
        public GetOltMpcpDeregistrationTimeoutResponse() : base()
        { }

        #region IMessageResponse Members

        ushort IMessagePart.MessageID
        {
            get { return GetOltMpcpDeregistrationTimeoutResponse.MessageID; }
        }

        #endregion

        #region IEquatable<GetOltMpcpDeregistrationTimeoutResponse> Members

        public bool Equals(GetOltMpcpDeregistrationTimeoutResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region Message Operations

        /// <summary>
        /// Packs the object into a byte array using the passed BinaryWriter. This function is used by
        /// the OltCommunicationLib to construct a GetOltMpcpDeregistrationTimeoutResponse
        /// </summary>
        /// <param name="writer">the BinaryWriter used to pack the object</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from a byte array using the passed BinaryReader. This function is used by
        /// the OltCommunicationLib to deconstruct a GetOltMpcpDeregistrationTimeoutResponse
        /// </summary>
        /// <param name="reader">the BinaryReader used to unpack the object</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of the object when packed.
        /// </summary>
        /// <returns>the byte length of the object when packed</returns>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();

            return byteLength;
        }

        public GetOltMpcpDeregistrationTimeoutResponse Clone()
        {
            GetOltMpcpDeregistrationTimeoutResponse clone = new GetOltMpcpDeregistrationTimeoutResponse();
            // WaitTime is the only field copied, so it is the only field the response carries.
            clone.WaitTime = this.WaitTime;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Creates a GetOltMpcpDeregistrationTimeoutRequest (the object that should be sent in an SetOltMpcpDeregistrationTimeoutResponse), containing the same data as the response.
        /// </summary>
        /// <returns>A SetOltMpcpDeregistrationTimeoutRequest with the same data, to be sent with the TrySend() or Send() method</returns>
        public SetOltMpcpDeregistrationTimeoutRequest ToSetRequest()
        {
            SetOltMpcpDeregistrationTimeoutRequest setRequest = new SetOltMpcpDeregistrationTimeoutRequest();
            // The timeout that was read is carried over unchanged, so sending this request writes
            // the same value back.
            setRequest.WaitTime = this.WaitTime;
            return setRequest;
        }
    }
}
