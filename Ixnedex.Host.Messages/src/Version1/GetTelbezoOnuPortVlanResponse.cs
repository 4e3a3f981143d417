/*
 * Holds the reply to message 272, whose target port and VLAN configuration live in the base class,
 * which also does the packing. Clone and ToSetRequest both take the two values through their Clone
 * methods. ToSetRequest produces a set request that writes the same configuration back.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetTelbezoOnuPortVlanResponse : GetTelbezoOnuPortVlanResponseBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoOnuPortVlanResponse>
    {
        public GetTelbezoOnuPortVlanResponse() : base() { }
        
        UInt16 IMessagePart.MessageID
        { get { return 272; } }

        public bool Equals(GetTelbezoOnuPortVlanResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;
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

        public override int GetByteLength()
        {
            int L = base.GetByteLength();
            return L;
        }

        public GetTelbezoOnuPortVlanResponse Clone()
        {
            GetTelbezoOnuPortVlanResponse other = new GetTelbezoOnuPortVlanResponse();
            other.TargetPort = TargetPort.Clone();
            other.Config = (TelbezoOnuPortVlanTlv)Config.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Used by the descriptor's response converter. The port and configuration are taken
        /// through their Clone methods rather than assigned by reference.
        /// </summary>
        public SetTelbezoOnuPortVlanRequest ToSetRequest()
        {
            SetTelbezoOnuPortVlanRequest other = new SetTelbezoOnuPortVlanRequest();
            other.TargetPort = TargetPort.Clone();
            other.Config = (TelbezoOnuPortVlanTlv)Config.Clone();
            return other;
        }
    }
}
