/*
 * Response to message 309, carrying back the TELBEZO ONU port label that the request's SendResult
 * compares with the port sent. Unpack reads into the existing label object, and the other members
 * mirror the request.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TelbezoClearMulticastVlansResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<TelbezoClearMulticastVlansResponse>
    {
        private TelbezoOnuPortLabel targetPort;

        public TelbezoClearMulticastVlansResponse()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                // A null label throws ArgumentNullException; the Object cast avoids any overloaded
                // == operator.
                if ((Object)value == null) { throw new ArgumentNullException(); }
                targetPort = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 309; } }

        /// <summary>
        /// Compares by port label only, and null is never equal.
        /// </summary>
        public Boolean Equals(TelbezoClearMulticastVlansResponse other)
        {
            if ((Object)other == null) { return false; }

            return TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// The wire form is the label alone.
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
        
        public TelbezoClearMulticastVlansResponse Clone()
        {
            TelbezoClearMulticastVlansResponse rtn = new TelbezoClearMulticastVlansResponse();
            // The new response receives a cloned label rather than this one's instance.
            rtn.TargetPort = TargetPort.Clone();
            return rtn;
        }

        Object System.ICloneable.Clone() { return Clone(); }
    }
}
