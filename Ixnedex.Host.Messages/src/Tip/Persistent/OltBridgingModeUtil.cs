/*
 * Keeps a local copy of one link's bridging mode (link address, bridging type, MAC table entry
 * limit and three queue labels) and keeps it in step with an OLT connection. TryGet sends the
 * current Link and, on success, copies every response field into the properties. TrySet sends all
 * fields and, on success, reads back only Link. Get and Set wrap these and throw the errors
 * recorded in the result. Setters skip equal values and otherwise raise PropertyChanged, so
 * listeners hear only real changes. Pack and Unpack use one fixed field order that must stay
 * matched.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltBridgingModeUtil : PackableNotifyBase, ICloneable, IEquatable<OltBridgingModeUtil>
    {
        /// <summary>
        /// Connection used by TryGet and TrySet. The parameterless constructor leaves it null, and
        /// ReInitializeOltConnection can swap it at any time.
        /// </summary>
        private OltCommunication olt;

        private MacAddress link;
        private OltBridgingType bridgingType;
        private ushort macTableEntryLimit;
        private OltQueueLabel downstreamQueue;
        private OltQueueLabel upstreamQueue;
        private OltQueueLabel mcastQueue;

        public MacAddress Link
        {
            get
            {
                return this.link;
            }
            set
            {
                // The unchanged-value return comes before the null check, so reassigning the
                // current link is a silent no-op. A null is rejected with ArgumentNullException.
                if (value == this.Link)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }

        public OltBridgingType BridgingType
        {
            get
            {
                return this.bridgingType;
            }
            set
            {
                if (value == this.BridgingType)
                {
                    return;
                }
                this.bridgingType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BridgingType"));
            }
        }

        public ushort MacTableEntryLimit
        {
            get
            {
                return this.macTableEntryLimit;
            }
            set
            {
                if (value == this.MacTableEntryLimit)
                {
                    return;
                }
                this.macTableEntryLimit = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MacTableEntryLimit"));
            }
        }

        public OltQueueLabel DownstreamQueue
        {
            get
            {
                return this.downstreamQueue;
            }
            set
            {
                // Compares by reference, not by value. A different instance with equal contents
                // still replaces the field and raises PropertyChanged, unlike Equals below, which
                // compares by value.
                if ((object)value == (object)this.DownstreamQueue)
                {
                    return;
                }
                if ((object)value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.downstreamQueue = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DownstreamQueue"));
            }
        }

        public OltQueueLabel UpstreamQueue
        {
            get
            {
                return this.upstreamQueue;
            }
            set
            {
                if ((object)value == (object)this.UpstreamQueue)
                {
                    return;
                }
                if ((object)value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.upstreamQueue = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpstreamQueue"));
            }
        }

        public OltQueueLabel McastQueue
        {
            get
            {
                return this.mcastQueue;
            }
            set
            {
                if ((object)value == (object)this.McastQueue)
                {
                    return;
                }
                if ((object)value == null)
                {
                    throw new System.ArgumentNullException();
                }
                this.mcastQueue = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("McastQueue"));
            }
        }

        /// <summary>
        /// Defaults are written to the backing fields rather than the properties, so construction
        /// raises no PropertyChanged. The defaults are SimpleBridged, a limit of 0, and a new
        /// MacAddress and queue labels.
        /// </summary>
        public OltBridgingModeUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            this.link = new MacAddress();
            this.bridgingType = OltBridgingType.SimpleBridged;
            this.macTableEntryLimit = 0;
            this.downstreamQueue = new OltQueueLabel();
            this.upstreamQueue = new OltQueueLabel();
            this.mcastQueue = new OltQueueLabel();
        }

        /// <summary>
        /// Leaves the connection null until ReInitializeOltConnection supplies one.
        /// </summary>
        public OltBridgingModeUtil()
            : this(null)
        {
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Properties change only when TryGet succeeds, so a failed Get throws and leaves the
            // previous values in place.
            this.TryGet().ThrowErrorExceptions();
        }

        public GetOltBridgingModeRequest.SendResult TryGet()
        {
            GetOltBridgingModeRequest request = new GetOltBridgingModeRequest();
            // Link is the only request field: it selects which link's mode the OLT reports.
            request.Link = this.Link;
            GetOltBridgingModeRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Assigning through the properties raises events only for differing values. The
                // queue properties now hold the response's own objects. Because those compare by
                // reference, a response instance other than the current one counts as a change.
                this.Link = result.Response.Link;
                this.BridgingType = result.Response.BridgingType;
                this.MacTableEntryLimit = result.Response.MacTableEntryLimit;
                this.DownstreamQueue = result.Response.DownstreamQueue;
                this.UpstreamQueue = result.Response.UpstreamQueue;
                this.McastQueue = result.Response.McastQueue;
            }
            return result;
        }

        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        public SetOltBridgingModeRequest.SendResult TrySet()
        {
            SetOltBridgingModeRequest request = new SetOltBridgingModeRequest();
            request.Link = this.Link;
            request.BridgingType = this.BridgingType;
            request.MacTableEntryLimit = this.MacTableEntryLimit;
            request.DownstreamQueue = this.DownstreamQueue;
            request.UpstreamQueue = this.UpstreamQueue;
            request.McastQueue = this.McastQueue;
            SetOltBridgingModeRequest.SendResult result = request.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Only Link is read back after a set. The other properties keep the values that
                // were sent.
                this.Link = result.Response.Link;
            }
            return result;
        }

        public OltBridgingModeUtil Clone()
        {
            // The copy shares this instance's connection. Link and the queues get their own
            // Clone() copies, so later in-place edits, such as Unpack, do not reach the copy.
            OltBridgingModeUtil ret = new OltBridgingModeUtil(this.olt);
            ret.Link = this.Link.Clone();
            ret.BridgingType = this.BridgingType;
            ret.MacTableEntryLimit = this.MacTableEntryLimit;
            ret.DownstreamQueue = this.DownstreamQueue.Clone();
            ret.UpstreamQueue = this.UpstreamQueue.Clone();
            ret.McastQueue = this.McastQueue.Clone();
            return ret;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(OltBridgingModeUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // Value equality over the six message fields only. The connection is not compared, so
            // utilities on different OLTs can be equal.
            return (this.Link.Equals(other.Link) &&
                this.BridgingType.Equals(other.BridgingType) &&
                this.MacTableEntryLimit.Equals(other.MacTableEntryLimit) &&
                this.DownstreamQueue.Equals(other.DownstreamQueue) &&
                this.UpstreamQueue.Equals(other.UpstreamQueue) &&
                this.McastQueue.Equals(other.McastQueue));
        }

        /// <summary>
        /// Wire layout: Link, then the bridging type as a single byte, then the limit as a two-byte
        /// ushort (little-endian via BinaryWriter), then the downstream, upstream and multicast
        /// queues. Unpack must read the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            writer.Write((byte)this.BridgingType);
            writer.Write(this.MacTableEntryLimit);
            this.DownstreamQueue.Pack(writer);
            this.UpstreamQueue.Pack(writer);
            this.McastQueue.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Link and the queues are unpacked in place into the existing objects, so those
            // properties raise no PropertyChanged. Each step rethrows as MessageUnpackException
            // naming the failing field.
            try
            {
                this.Link.Unpack(reader);
            }
            catch (Exception)
            {
                // Any exception is caught here, for example EndOfStreamException from a short
                // stream, and is reported only as "Link", without an inner path.
                throw new MessageUnpackException("Link");
            }
            try
            {
                // The cast does not validate the byte, so any value 0–255 is stored even if no
                // OltBridgingType member has it.
                this.BridgingType = (OltBridgingType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BridgingType");
            }
            try
            {
                this.MacTableEntryLimit = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MacTableEntryLimit");
            }
            try
            {
                this.DownstreamQueue.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is caught for the queues. The field name is prefixed
                // to the inner FailurePath, giving a nested location. Any other exception type
                // from the queue's Unpack propagates unwrapped.
                throw new MessageUnpackException("DownstreamQueue", ex.FailurePath);
            }
            try
            {
                this.UpstreamQueue.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("UpstreamQueue", ex.FailurePath);
            }
            try
            {
                this.McastQueue.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("McastQueue", ex.FailurePath);
            }
        }
    }
}
