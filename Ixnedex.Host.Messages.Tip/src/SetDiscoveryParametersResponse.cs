/*
 * Models the reply to a set-discovery-parameters request, which carries only the port the request
 * targeted. Its wire form, length, equality and cloning all come down to the port, and
 * ToGetRequest builds a get request for the same port.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetDiscoveryParametersResponse : PackableBase, IMessageResponse, IEquatable<SetDiscoveryParametersResponse>
    {
        private PortLabel port;

        public SetDiscoveryParametersResponse()
            : base()
        {
            // Starts with a new PortLabel so Port is never null; the setter rejects null
            // afterwards.
            port = new PortLabel();
        }


        public PortLabel Port
        {
            get { return port; }
            set
            {
                if(value == null)
                {
                    throw new ArgumentNullException();
                }
                port = value;
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return 0x16D; }
        }


        #region IEquatable<SetDiscoveryParametersResponse> Members

        /// <summary>
        /// Only the port takes part in equality; a null argument returns false.
        /// </summary>
        public bool Equals(SetDiscoveryParametersResponse other)
        {
            if((Object)other == (Object)null) { return false; }
            if(!Port.Equals(other.Port)) { return false; }
            return true;
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public int GetByteLength()
        {
            int totalSize = 0;
            totalSize += Port.GetByteLength();
            return totalSize;
        }

        #endregion

        #region ICloneable Members

        public SetDiscoveryParametersResponse Clone()
        {
            var clone = new SetDiscoveryParametersResponse();
            clone.Port = Port.Clone();
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Builds the get request for the same port, assigning Port.Clone() instead of sharing the
        /// reference.
        /// </summary>
        public GetDiscoveryParametersRequest ToGetRequest()
        {
            var result = new GetDiscoveryParametersRequest();
            result.Port = Port.Clone();
            return result;
        }
    }
}
