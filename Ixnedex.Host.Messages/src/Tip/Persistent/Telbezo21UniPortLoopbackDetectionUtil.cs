/*
 * Keeps a local copy of one port's loopback-detection setting and synchronizes it with the device
 * over a stored OltCommunication. Get sends a Get request for TargetPort and, on success, copies
 * the returned port and mode into this object. Set sends the current port and mode and, on
 * success, adopts only the returned port. The object also packs and unpacks the same
 * label-then-4-byte-mode layout as the Get response, leaving the connection out.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class Telbezo21UniPortLoopbackDetectionUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21UniPortLoopbackDetectionUtil>
    {
        /// <summary>
        /// Null when the parameterless constructor is used; Get and Set send over whatever
        /// connection is stored at the time they are called.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabelBase targetPort;
        private Telbezo21UniPortLoopbackDetectionMode value;

        public Telbezo21UniPortLoopbackDetectionUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            targetPort = new TelbezoOnuPortLabel21();
            value = Telbezo21UniPortLoopbackDetectionMode.Deactivated;
        }

        public Telbezo21UniPortLoopbackDetectionUtil() : this(null)
        {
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



        #region Methods
        /// <summary>
        /// Swaps the connection used by later Get and Set calls without touching TargetPort or
        /// Value.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Throws on a failed exchange instead of returning the result.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request receives this object's label itself, not a copy. On failure nothing here
        /// changes and the result carries the error. On success both properties are overwritten,
        /// and each raises PropertyChanged only if its value differs.
        /// </summary>
        public GetTelbezo21UniPortLoopbackDetectionRequest.SendResult TryGet()
        {
            var request = new GetTelbezo21UniPortLoopbackDetectionRequest();
            request.TargetPort = this.TargetPort;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                this.TargetPort = result.Response.TargetPort;
                this.Value = result.Response.Value;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// On success only TargetPort is copied back; Value stays as it was sent.
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionRequest.SendResult TrySet()
        {
            var request = new SetTelbezo21UniPortLoopbackDetectionRequest();
            request.TargetPort = this.TargetPort;
            request.Value = this.Value;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                this.TargetPort = result.Response.TargetPort;
            }
            return result;
        }

        #endregion Methods



        /// <summary>
        /// The copy shares the same connection object but gets its own cloned label.
        /// </summary>
        public Telbezo21UniPortLoopbackDetectionUtil Clone()
        {
            var other = new Telbezo21UniPortLoopbackDetectionUtil(olt);
            other.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            other.Value = Value;
            return other;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The connection plays no part in equality; only the port and the mode are compared.
        /// </summary>
        public bool Equals(Telbezo21UniPortLoopbackDetectionUtil other)
        {
            if (other == null) return false;
            return TargetPort.Equals(other.TargetPort) && Value.Equals(other.Value);
        }

        /// <summary>
        /// Same layout as the Get response: the label, then the mode as 4 bytes; the connection is
        /// not written.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            writer.Write((UInt32)Value);
        }

        /// <summary>
        /// Replaces the label with one read from the stream. A label failure is rethrown with its
        /// field path, while any failure reading the mode is reported as Value.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
            try { Value = (Telbezo21UniPortLoopbackDetectionMode)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Value"); }
        }
    }
}
