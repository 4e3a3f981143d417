/*
 * Keeps a local, change-notifying copy of the multicast SLA settings for one queue label and moves
 * them between this object and the OLT through the Set and Get request messages. TrySet copies the
 * current values into a Set request and sends it over the stored connection, taking only Target
 * back on success. TryGet sends only Target and, on success, overwrites every property, including
 * Enabled, from the reply. Set and Get call the Try forms and turn a failed result into an
 * exception. Pack and Unpack write and read the same nine values in one fixed order.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class MulticastSlaForSharedVlanUtil :
        PackableNotifyBase,
        ICloneable,
        IEquatable<MulticastSlaForSharedVlanUtil>
    {
        /// <summary>
        /// Connection that every send goes through. It is null after the parameterless constructor,
        /// and TrySet and TryGet hand it straight to TrySend, so set it first with
        /// ReInitializeOltConnection.
        /// </summary>
        OltCommunicationLib.OltCommunication olt;
        /// <summary>
        /// Never null: the constructor creates an empty label and the Target setter rejects null.
        /// </summary>
        OltQueueLabel target;
        uint minBw;
        uint maxBw;
        DelayMode delay;
        ushort maxBurst;
        uint tdmRate;
        uint tdmGrantLen;
        ushort reserved;
        bool enabled;

        #region Constructors
        /// <summary>
        /// Fields are assigned directly rather than through the properties, so building an object
        /// raises no PropertyChanged events.
        /// </summary>
        public MulticastSlaForSharedVlanUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            target = new OltQueueLabel();
            minBw = (uint)0;
            maxBw = (uint)0;
            delay = DelayMode.Tolerant;
            maxBurst = (ushort)0;
            tdmRate = (uint)0;
            tdmGrantLen = (uint)0;
            reserved = (ushort)0;
            enabled = (bool)false;
        }
        /// <summary>
        /// Leaves the connection null. The object can still be packed, unpacked, cloned and
        /// compared, but it needs ReInitializeOltConnection before Set or Get.
        /// </summary>
        public MulticastSlaForSharedVlanUtil()
            : this((OltCommunicationLib.OltCommunication)null)
        {
        }
        #endregion
        #region Message Field Properties

        public OltQueueLabel Target
        {
            get { return target; }
            set
            {
                // Compares references, not values. Assigning the same instance does nothing, while
                // an equal but distinct label still replaces the field and raises the event.
                if ((object)value == (object)Target)
                    return;
                // Checked after the identity test, so null is always rejected, because the current
                // Target is never null.
                if ((object)value == null)
                    throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        /// <summary>Minimum guaranteed bandwidth (Kbps)</summary>
        public uint MinBw
        {
            get { return minBw; }
            // Each value setter skips both the store and the event when the value is unchanged, so
            // setting MinBw to 1000 twice raises one PropertyChanged.
            set
            {
                if (value == MinBw)
                    return;
                minBw = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinBw"));
            }
        }
        /// <summary>Maximum allowed bandwidth (Kbps)</summary>
        public uint MaxBw
        {
            get { return maxBw; }
            set
            {
                if (value == MaxBw)
                    return;
                maxBw = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxBw"));
            }
        }
        /// <summary>Delay sensitivity</summary>
        public DelayMode Delay
        {
            get { return delay; }
            set
            {
                if (value == Delay)
                    return;
                delay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Delay"));
            }
        }
        /// <summary>Maximum burst size (KBytes)</summary>
        public ushort MaxBurst
        {
            get { return maxBurst; }
            set
            {
                if (value == MaxBurst)
                    return;
                maxBurst = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxBurst"));
            }
        }
        /// <summary>TDM rate (x 250 us)</summary>
        public uint TdmRate
        {
            get { return tdmRate; }
            set
            {
                if (value == TdmRate)
                    return;
                tdmRate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TdmRate"));
            }
        }
        /// <summary>TDM grant length (bytes)</summary>
        public uint TdmGrantLen
        {
            get { return tdmGrantLen; }
            set
            {
                if (value == TdmGrantLen)
                    return;
                tdmGrantLen = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TdmGrantLen"));
            }
        }
        /// <summary>Reserved -- do not use</summary>
        public ushort Reserved
        {
            get { return reserved; }
            set
            {
                if (value == Reserved)
                    return;
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }
        /// <summary>
        /// Not sent by TrySet; it changes only through TryGet, Unpack, Clone or a direct
        /// assignment.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (value == Enabled)
                    return;
                enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        #endregion
        #region Actions
        /// <summary>
        /// Only swaps the stored connection; it sends nothing and leaves all SLA values as they
        /// are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Same as TrySet, but throws through ThrowErrorExceptions when the send result reports an
        /// error.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Sets the SLA parameters for the specified link.
        /// </summary>
        public SetMulticastSlaForSharedVlanRequest.SendResult TrySet()
        {
            // The request receives Target by reference, so the request and this object share one
            // label instance while the send runs.
            var request = new SetMulticastSlaForSharedVlanRequest();
            request.Target = Target;
            request.MinBw = MinBw;
            request.MaxBw = MaxBw;
            request.Delay = Delay;
            request.MaxBurst = MaxBurst;
            request.TdmRate = TdmRate;
            request.TdmGrantLen = TdmGrantLen;
            request.Reserved = Reserved;
            // The SendResult constructor checks that the reply's Target equals the request's and
            // throws IDFieldMismatchException if not, so on success both labels hold the same
            // value.
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The reply's label is a different instance, so this replaces Target and raises
                // PropertyChanged for it even though the value matches.
                Target = result.Response.Target;
            }
            return result;
        }

        /// <summary>
        /// Like Set, raises the result's error as an exception instead of returning it.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Gets the SLA parameters for the specified link.
        /// </summary>
        public GetMulticastSlaForSharedVlanRequest.SendResult TryGet()
        {
            // Only Target is sent; the request ignores every other value in this object, and the
            // reply replaces them.
            var request = new GetMulticastSlaForSharedVlanRequest();
            request.Target = Target;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Each assignment goes through its setter, so events fire only for fields whose
                // value differs from the reply, plus Target, whose setter compares by reference.
                Target = result.Response.Target;
                MinBw = result.Response.MinBw;
                MaxBw = result.Response.MaxBw;
                Delay = result.Response.Delay;
                MaxBurst = result.Response.MaxBurst;
                TdmRate = result.Response.TdmRate;
                TdmGrantLen = result.Response.TdmGrantLen;
                Reserved = result.Response.Reserved;
                Enabled = result.Response.Enabled;
            }
            return result;
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Creates a value copy of the current state of the object.
        /// </summary>
        public MulticastSlaForSharedVlanUtil Clone()
        {
            // The clone shares the same connection object but gets its own copy of Target, so
            // changing the clone's label does not touch this one.
            var clone = new MulticastSlaForSharedVlanUtil(olt);
            clone.Target = Target.Clone();
            clone.MinBw = MinBw;
            clone.MaxBw = MaxBw;
            clone.Delay = Delay;
            clone.MaxBurst = MaxBurst;
            clone.TdmRate = TdmRate;
            clone.TdmGrantLen = TdmGrantLen;
            clone.Reserved = Reserved;
            clone.Enabled = Enabled;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region Equals Members
        /// <summary>
        /// Tests equality on the actual values of each object in this SLA state.
        /// </summary>
        public bool Equals(MulticastSlaForSharedVlanUtil other)
        {
            // The connection is not compared, so two objects on different OLTs with the same
            // values are equal.
            if ((object)other == null)
            {
                return false;
            }

            // Target is compared with its own Equals and the other eight values by value;
            // evaluation stops at the first difference.
            return Target.Equals(other.Target) &&
                MinBw.Equals(other.MinBw) &&
                MaxBw.Equals(other.MaxBw) &&
                Delay.Equals(other.Delay) &&
                MaxBurst.Equals(other.MaxBurst) &&
                TdmRate.Equals(other.TdmRate) &&
                TdmGrantLen.Equals(other.TdmGrantLen) &&
                Reserved.Equals(other.Reserved) &&
                Enabled.Equals(other.Enabled)
;
        }
        #endregion
        /// <summary>
        /// Writes Target first, then 23 bytes in BinaryWriter's little-endian form: MinBw and MaxBw
        /// 4 each, Delay and MaxBurst 2 each, TdmRate and TdmGrantLen 4 each, Reserved 2 and
        /// Enabled 1. Unpack must read in this exact order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write(MinBw);
            writer.Write(MaxBw);
            // Delay is written as two bytes whatever the enum's underlying type, matching
            // ReadUInt16 in Unpack.
            writer.Write((ushort)Delay);
            writer.Write(MaxBurst);
            writer.Write(TdmRate);
            writer.Write(TdmGrantLen);
            writer.Write(Reserved);
            writer.Write(Enabled);
        }
        /// <summary>
        /// Reads the fields in Pack's order and assigns them through the setters, so changed values
        /// raise PropertyChanged. Each read is wrapped, so a short stream or other failure becomes
        /// a MessageUnpackException naming the field where reading stopped.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Target is filled in place rather than replaced, so its setter is not called. A
                // nested failure is rethrown with "Target" and the inner failure path.
                Target.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
            try
            {
                MinBw = reader.ReadUInt32();
            }
            catch (Exception)
            {
                // The caught exception, such as EndOfStreamException when fewer than four bytes
                // remain, is dropped; only the field name is kept.
                throw new MessageUnpackException("MinBw");
            }
            try
            {
                MaxBw = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxBw");
            }
            try
            {
                // The enum cast does not check the value, so any 16-bit number read here is stored
                // even if DelayMode has no member for it.
                Delay = (DelayMode)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Delay");
            }
            try
            {
                MaxBurst = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxBurst");
            }
            try
            {
                TdmRate = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TdmRate");
            }
            try
            {
                TdmGrantLen = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TdmGrantLen");
            }
            try
            {
                Reserved = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }
            try
            {
                // ReadBoolean takes one byte and treats any nonzero byte as true.
                Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
        }
    }
}
