/*
 * Response part for reading an ONU port's VLAN settings: a TelbezoOnuPortLabel followed by a
 * variable-length VLAN TLV. Pack writes the label and then the TLV. Unpack reads them in the same
 * order, filling the label in place but replacing the TLV with a freshly unpacked object. The size
 * is the fixed label length plus whatever the current TLV reports, so GetByteLength changes with
 * Config.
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
    public class GetTelbezoOnuPortVlanResponseBase
        : PackableNotifyBase
        , IEquatable<GetTelbezoOnuPortVlanResponseBase>
    {
        private Structures.TelbezoOnuPortLabel targetPort;
        private Structures.TelbezoOnuPortVlanTlv config;

        public GetTelbezoOnuPortVlanResponseBase()
        {
            targetPort = new Structures.TelbezoOnuPortLabel();
            // Config starts as an unknown-kind TLV, so it is never null before a real value is
            // assigned or unpacked.
            config = new Structures.TelbezoOnuPortVlanUnknown();
        }

        public GetTelbezoOnuPortVlanResponseBase(Structures.TelbezoOnuPortLabel targetPort,
            Structures.TelbezoOnuPortVlanTlv config)
            : this()
        {
            TargetPort = targetPort;
            Config = config;
        }

        public Structures.TelbezoOnuPortLabel TargetPort { get { return targetPort; }
            set
            {
                if (value == TargetPort) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        public Structures.TelbezoOnuPortVlanTlv Config { get { return config; }
            set
            {
                if (value == Config) { return; }
                if (value == null) { throw new ArgumentNullException(); }

                config = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Config"));
            }
        }

        public bool Equals(GetTelbezoOnuPortVlanResponseBase other)
        {
            if (other == null) { return false; }

            // Both the port and the TLV must match; Config.Equals decides how two TLVs compare.
            return TargetPort.Equals(other.TargetPort) &&
                Config.Equals(other.Config);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            Config.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { TargetPort.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("TargetPort", e.FailurePath); }

            // StaticUnpack returns a new object, so the runtime type of Config can change on
            // unpack; assigning through the property also raises PropertyChanged, unlike
            // TargetPort, which is filled in place.
            try { Config = Structures.TelbezoOnuPortVlanTlv.StaticUnpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Config", e.FailurePath); }
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += 8;
            // 8 bytes for the label plus the current TLV's own length.
            byteLength += Config.GetByteLength();

            return byteLength;
        }
    }
}
