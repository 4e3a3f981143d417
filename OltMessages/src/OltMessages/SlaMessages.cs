/*
 * Defines packable SLA message types: bandwidth limits for a host interface and for DBA, per-queue
 * SLA settings, and a link shaper structure. Each message class picks its request kind by calling
 * SetType with a matching request type and message id. Its packing layout is declared through the
 * MessageField attributes on its fields. HostIfQueueSla can also be cloned, so one target's
 * settings can be reused.
 */
using System;
using AutoPacker;
using Utilities;
using StandardOam;

namespace OltMessages {
    /// <summary>
    /// Pair of a bandwidth value and a burst size, both marked AlwaysPackUnpack like the label
    /// fields of the messages below.
    /// </summary>
    public class AggregateBandwidth: AutoPackable {
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public uint aggregateBandwidth;
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public ushort maxBurstSize;
    }

    public class HostIfAggregateBandwidth: AutoPackMessage, ISetMessage, IGetMessage {
        #region ISetMessage Members
        /// <summary>
        /// Get and set variants share this class and its fields; the caller picks one before
        /// sending.
        /// </summary>
        public void SetToSetMessage() {
            this.SetType(MessageTypes.SetRequest, MessageIds.SetAggregateBandwidth);
        }
        #endregion

        #region IGetMessage Members
        public void SetToGetMessage() {
            this.SetType(MessageTypes.GetRequest, MessageIds.GetAggregateBandwidth);
        }
        #endregion
        
        /// <summary>
        /// The port label is marked IsLabel, which sets it apart from the bandwidth value fields
        /// that follow.
        /// </summary>
        [MessageField(PackAttributes.AlwaysPackUnpack | PackAttributes.IsLabel)]
        public PortLabel oltPort = PortLabel.Default;
        [MessageField(PackAttributes.PackUnpackValue)]
        public AggregateBandwidth totalBandwidth = new AggregateBandwidth();
        
        [MessageField(PackAttributes.PackUnpackValue)]
        public AggregateBandwidth[] perPriBandwidth = new AggregateBandwidth[0];

        [MessageField(PackAttributes.PackUnpackValue | PackAttributes.ListCount)]
        public byte priorityCount;
    }

    /// <summary>
    /// Same layout as HostIfAggregateBandwidth, but addressed by an EPON port label and sent with
    /// the DBA message ids.
    /// </summary>
    public class HostIfDbaAggregateBandwidth: AutoPackMessage, IGetMessage, ISetMessage {
        #region IGetMessage Members
        public void SetToGetMessage() {
            this.SetType(MessageTypes.GetRequest, MessageIds.GetDbaAggregateBandwidth);
        }
        #endregion

        #region ISetMessage Members
        public void SetToSetMessage() {
            this.SetType(MessageTypes.SetRequest, MessageIds.SetDbaAggregateBandwidth);
        }
        #endregion

        [MessageField(PackAttributes.AlwaysPackUnpack | PackAttributes.IsLabel)]
        public PortLabel oltEpon = PortLabel.Default;
        [MessageField(PackAttributes.PackUnpackValue)]
        public AggregateBandwidth portBandwidth = new AggregateBandwidth();
        
        [MessageField(PackAttributes.PackUnpackValue)]
        public AggregateBandwidth[] priorityBandwidth = new AggregateBandwidth[0];

        [MessageField(PackAttributes.PackUnpackValue | PackAttributes.ListCount)]
        public byte priorityCount;
    }

    public class HostIfQueueSla: AutoPackMessage, ICloneable, ISetMessage, IGetMessage, IDeleteMessage {
        [MessageField(PackAttributes.AlwaysPackUnpack | PackAttributes.IsLabel)]
        public LabelOltQueue target = new LabelOltQueue();

        #region ICloneable members
        /// <summary>
        /// Gives the clone its own copy of the target label, so relabelling one leaves the other
        /// intact; the eight SLA fields are value types and copy directly.
        /// </summary>
        public object Clone() {
            HostIfQueueSla clone = new HostIfQueueSla();
            clone.target = (LabelOltQueue)this.target.Clone();
            clone.minBandwidth = minBandwidth;
            clone.maxBandwidth = maxBandwidth;
            clone.maxBurstSize = maxBurstSize;
            clone.minBurstSize = minBurstSize;
            clone.minTokens = minTokens;
            clone.maxTokens = maxTokens;
            clone.minSchedulerLevel = minSchedulerLevel;
            clone.maxSchedulerLevel = maxSchedulerLevel;
            return clone;
        }
        #endregion
        /// <summary>
        /// The min and max sides each carry bandwidth, burst size, scheduler level and tokens, all
        /// marked SetRequestGetResponse rather than AlwaysPackUnpack.
        /// </summary>
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public UInt32 minBandwidth;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public ushort minBurstSize;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public byte minSchedulerLevel;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public ushort minTokens;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public UInt32 maxBandwidth;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public ushort maxBurstSize;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public byte maxSchedulerLevel;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public ushort maxTokens;

        #region ISetMessage Members
        public void SetToSetMessage() {
            this.SetType(MessageTypes.SetRequest, MessageIds.SetQueueSla);
        }
        #endregion

        #region IGetMessage Members
        public void SetToGetMessage() {
            this.SetType(MessageTypes.GetRequest, MessageIds.GetQueueSla);
        }
        #endregion

        #region IDeleteMessage Members
        /// <summary>
        /// Delete uses the same label field; only the request type and message id differ from set
        /// and get.
        /// </summary>
        public void SetToDeleteMessage() {
            this.SetType(MessageTypes.DeleteRequest, MessageIds.DeleteQueueSla);
        }
        #endregion
    }

    /// <summary>
    /// One shaper stage holding bandwidth, burst size, scheduler level and weight, all marked
    /// SetRequestGetResponse.
    /// </summary>
    public class LinkSlaShaper: AutoPackable {
        #region Constructors
        /// <summary>
        /// Leaves every field at zero; the four-argument constructor fills them in one step.
        /// </summary>
        public LinkSlaShaper() {}
        public LinkSlaShaper(uint bandwidth, ushort burstSize, byte schedulerLevel, ushort weight) {
            this.bandwidth = bandwidth;
            this.burstSize = burstSize;
            this.schedulerLevel = schedulerLevel;
            this.weight = weight;
        }
        #endregion

        [MessageField(PackAttributes.SetRequestGetResponse)]
        public uint bandwidth;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public ushort burstSize;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public byte schedulerLevel;
        [MessageField(PackAttributes.SetRequestGetResponse)]
        public ushort weight;
    }
}
