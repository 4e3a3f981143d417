/*
 * Request part for reading the VLAN settings of an ONU port: it carries only a
 * TelbezoOnuPortLabel, packs and unpacks it in place, and reports a fixed size. The label is
 * created in the default constructor and the setter rejects null, so Pack, Unpack and Equals can
 * always call into it.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Version = Ixnedex.Host.MessageFramework.Version;

using Structures = Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetTelbezoOnuPortVlanRequestBase
        : PackableNotifyBase
        , IEquatable<GetTelbezoOnuPortVlanRequestBase>
    {
        private Structures.TelbezoOnuPortLabel targetPort;

        public GetTelbezoOnuPortVlanRequestBase()
        {
            targetPort = new Structures.TelbezoOnuPortLabel();
        }

        public GetTelbezoOnuPortVlanRequestBase(Structures.TelbezoOnuPortLabel targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

        public Structures.TelbezoOnuPortLabel TargetPort { get { return targetPort; }
            set
            {
                // Assigning the same object raises no change event; null throws, keeping
                // TargetPort non-null.
                if (value == TargetPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        public bool Equals(GetTelbezoOnuPortVlanRequestBase other)
        {
            if (other == null) { return false; }

            return TargetPort.Equals(other.TargetPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // A nested failure is rethrown naming TargetPort, with the inner failure path kept.
            try { TargetPort.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("TargetPort", e.FailurePath); }
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;

            // The port label is counted as a fixed 8 bytes, which must agree with what
            // TelbezoOnuPortLabel.Pack writes.
            byteLength += 8;

            return byteLength;
        }
    }
}
