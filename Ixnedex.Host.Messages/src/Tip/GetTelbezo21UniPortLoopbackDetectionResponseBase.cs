/*
 * Holds the shared content of the loopback-detection Get response: a port label of variable length
 * followed by the detection mode as a 4-byte unsigned integer. Derived message classes reuse its
 * properties, Pack, Unpack, GetByteLength and Equals. Both property setters raise PropertyChanged
 * only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezo21UniPortLoopbackDetectionResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21UniPortLoopbackDetectionResponseBase>
    {
        private TelbezoOnuPortLabelBase targetPort;
        private Telbezo21UniPortLoopbackDetectionMode value;

        public GetTelbezo21UniPortLoopbackDetectionResponseBase()
        {
            // Defaults to a TELBEZO 2.1 label so TargetPort is never null, even before Unpack runs.
            targetPort = new TelbezoOnuPortLabel21();
            value = Telbezo21UniPortLoopbackDetectionMode.Deactivated;
        }

        /// <summary>
        /// Assigns through the properties after the defaults are set, so a null label raises
        /// ArgumentNullException.
        /// </summary>
        public GetTelbezo21UniPortLoopbackDetectionResponseBase(TelbezoOnuPortLabelBase targetPort, Telbezo21UniPortLoopbackDetectionMode value) : this()
        {
            TargetPort = targetPort;
            Value = value;
        }

        #region Properties
        /// <summary>
        /// Target TELBEZO 2.1 ONU port label
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                if (value == TargetPort) return;
                // Rejecting null keeps Pack, Equals and GetByteLength from dereferencing a missing
                // label.
                if (value == null) throw new System.ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// State of the loopback detection feature
        /// </summary>
        public Telbezo21UniPortLoopbackDetectionMode Value
        {
            get { return value; }
            set
            {
                if (value == Value) return;
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        #endregion Properties

        public bool Equals(GetTelbezo21UniPortLoopbackDetectionResponseBase other)
        {
            if (other == null) return false;
            // Label equality is whatever the label type's Equals defines; the mode compares by
            // enum value.
            return TargetPort.Equals(other.TargetPort) && Value.Equals(other.Value);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            writer.Write((UInt32)Value);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Only MessageUnpackException is caught here, and it is rethrown with the field name
            // plus the inner FailurePath, so a nested failure reports its full path; other
            // exceptions pass through unchanged.
            try
            {
                // StaticUnpack returns a label object that replaces the default one, rather than
                // reading into the existing label.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
            // Any failure reading the mode, such as fewer than 4 bytes left, becomes a
            // MessageUnpackException for Value; the number is cast to the enum without a range
            // check.
            try { Value = (Telbezo21UniPortLoopbackDetectionMode)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Value"); }
        }

        /// <summary>
        /// The label's length depends on its type, so the label is asked for it; a label reporting
        /// 8 bytes gives 12 in total.
        /// </summary>
        public virtual int GetByteLength()
        {
            int bytecount = 0;
            bytecount += TargetPort.GetByteLength();
            bytecount += 4;
            return bytecount;
        }
    }
}
