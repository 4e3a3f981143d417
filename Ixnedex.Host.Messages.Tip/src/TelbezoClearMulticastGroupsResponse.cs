/*
 * Response to message 308, carrying back one TELBEZO ONU port label. The link fills a fresh
 * instance through Unpack, which reads into the existing label, and the request's SendResult then
 * compares this port with the one sent.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TelbezoClearMulticastGroupsResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<TelbezoClearMulticastGroupsResponse>
    {
        private TelbezoOnuPortLabel targetPort;

        public TelbezoClearMulticastGroupsResponse()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                // The Object cast makes this a reference test, and a null label throws
                // ArgumentNullException.
                if ((Object)value == null) { throw new ArgumentNullException(); }
                targetPort = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 308; } }

        /// <summary>
        /// Compares the port label only; a null other gives false.
        /// </summary>
        public Boolean Equals(TelbezoClearMulticastGroupsResponse other)
        {
            if ((Object)other == null) { return false; }

            return TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// Serialized form is just the label, matching the request's layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }
        
        public Int32 GetByteLength()
        {
            Int32 rtn = 0;
            rtn += TargetPort.GetByteLength();
            return rtn;
        }
        
        public TelbezoClearMulticastGroupsResponse Clone()
        {
            TelbezoClearMulticastGroupsResponse rtn = new TelbezoClearMulticastGroupsResponse();
            // The copy's label comes from the label's Clone, so it is a separate object.
            rtn.TargetPort = TargetPort.Clone();
            return rtn;
        }

        Object System.ICloneable.Clone() { return Clone(); }
    }
}
