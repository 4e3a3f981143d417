using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set reply. It carries only the OnuPort identifier, because it derives from the Get request
    /// base rather than from a response type.
    /// </summary>
    public class SetOnuPortIngressPolicingResponse : GetOnuPortIngressPolicingRequestBase, IMessageResponse, ICloneable, IEquatable<SetOnuPortIngressPolicingResponse>
    {
        public SetOnuPortIngressPolicingResponse()
        {
        }

        UInt16 IMessagePart.MessageID
        {
            // Must match the request's ID, 0xCC, so that the reply is paired with its request.
            get { return 0xCC;}
        }

        /// <summary>Compares this SetOnuPortIngressPolicingResponse to another object.</summary>
        /// <param name="other">
        /// The <see cref="SetOnuPortIngressPolicingResponse"/> to compare against.
        /// </param>
        /// <returns>
        /// True if the objects are equal and false if they are not equal.
        /// </returns>
        public bool Equals(SetOnuPortIngressPolicingResponse other)
        {
            if(Object.ReferenceEquals(other, null)) { return false; }
            // Equality covers only the base fields, which here means OnuPort.
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
                    }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>Gets the total size of this message, in bytes.</summary>
        /// <returns>The size of this message in bytes.</returns>
        public override Int32 GetByteLength()
        {
            var ret = base.GetByteLength();
            return ret;
        }

        /// <summary>Clones this object.</summary>
        /// <returns>A deep copy of this object.</returns>
        public new SetOnuPortIngressPolicingResponse Clone()
        {
            // Only OnuPort is copied, which is all this reply holds.
            var ret = new SetOnuPortIngressPolicingResponse();
            ret.OnuPort = this.OnuPort.Clone();
            return ret;
        }
        /// <summary>Clones this object.</summary>
        /// <returns>A deep copy of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds a Get request for the same port, so the current policing can be read back after a
        /// set.
        /// </summary>
        public GetOnuPortIngressPolicingRequest ToGetRequest()
        {
            var ret = new GetOnuPortIngressPolicingRequest();
            ret.OnuPort = this.OnuPort.Clone();
            return ret;
        }
    }
}
