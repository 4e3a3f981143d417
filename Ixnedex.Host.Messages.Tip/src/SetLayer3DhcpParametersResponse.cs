/*
 * Represents the reply to message 167, which carries no payload. Pack and Unpack touch no bytes,
 * GetByteLength is 0, and any two non-null instances compare equal.
 * SetLayer3DhcpParametersRequest.Send creates one of these to receive the reply, and ToGetRequest
 * yields a new GetLayer3DhcpParametersRequest.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetLayer3DhcpParametersResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetLayer3DhcpParametersResponse>
    {
        public SetLayer3DhcpParametersResponse()
        {
        }
        ushort IMessagePart.MessageID
        {
            get
            {
            return 167;
            }
        }

        public bool Equals(SetLayer3DhcpParametersResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // With no fields to compare, any non-null instance matches.
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
        }
        public override void Unpack(BinaryReader reader)
        {
        }
        public int GetByteLength()
        {
            int currSize = 0;
            return currSize;
        }
        public SetLayer3DhcpParametersResponse Clone()
        {
            SetLayer3DhcpParametersResponse rtnValue = new SetLayer3DhcpParametersResponse();
            return rtnValue;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// There are no values to copy, so the result is a default-constructed request.
        /// </summary>
        public GetLayer3DhcpParametersRequest ToGetRequest()
        {
            GetLayer3DhcpParametersRequest rtnValue = new GetLayer3DhcpParametersRequest();
            return rtnValue;
        }
    }
}
