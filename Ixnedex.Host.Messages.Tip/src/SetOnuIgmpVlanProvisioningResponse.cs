// This source file was generated.

#pragma warning disable 1591

using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This reply to message 212 echoes only the target ONU, which SendResult compares with the
    /// request.
    /// </summary>
    public sealed class SetOnuIgmpVlanProvisioningResponse : PackableBase, IMessageResponse, IEquatable<SetOnuIgmpVlanProvisioningResponse>, ICloneable
    {
        private MacAddress onu;

        
        /// <summary>Initializes a new instance with default field values.
        /// <para>.
        /// </para></summary>
        public SetOnuIgmpVlanProvisioningResponse()
        {
            onu = new MacAddress();
        }

        
        /// <summary>Target ONU.<para>.</para></summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set { if (value == null) throw new ArgumentNullException(); this.onu = value; }
        }
        
        ushort IMessagePart.MessageID { get { return 212; } }
        
        /// <summary>Indicates whether this instance and the other packable object are equal.</summary>
        /// <param name="other">The packable object to compare to this instance.</param>
        /// <returns>true if this and other are equal; false otherwise.</returns>
        public bool Equals(SetOnuIgmpVlanProvisioningResponse other)
        {
            if ((object)other == null) { return false; }
            return Onu.Equals(other.Onu);
        }
        
        /// <summary>
        /// The wire form is just the 6-byte ONU, so GetByteLength is always 6.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Onu.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            this.Onu.Unpack(reader);
        }
        
        public int GetByteLength()
        {
            int length = 0;
            length += 6;  //ByteLength of Onu
            return length;
        }
        
        public SetOnuIgmpVlanProvisioningResponse Clone()
        {
            SetOnuIgmpVlanProvisioningResponse copy = new SetOnuIgmpVlanProvisioningResponse();
            // The ONU is cloned so the copy and the original do not share one MacAddress.
            copy.Onu = this.Onu.Clone();
            return copy;
        }
        object ICloneable.Clone() { return Clone(); }
        
        /// <summary>
        /// This builds a get request for the same ONU, so the new settings can be read back.
        /// </summary>
        public GetOnuIgmpVlanProvisioningRequest ToGetRequest()
        {
            GetOnuIgmpVlanProvisioningRequest ret = new GetOnuIgmpVlanProvisioningRequest();
            ret.Onu = this.Onu.Clone();
            return ret;
        }
    }
}
