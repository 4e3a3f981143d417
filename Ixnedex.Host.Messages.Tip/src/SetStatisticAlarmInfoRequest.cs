using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;



namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Represents a SetStatisticAlarmInfoRequest message.
    /// </summary>
    public sealed class SetStatisticAlarmInfoRequest : PackableBase, IMessageRequest, IEquatable<SetStatisticAlarmInfoRequest>
    {
        #region Private Fields

        private TaggedLabelBase target;
        private StatId stat;
        private StatisticAlarmInfoBase info;
        private BoundedList<StatisticAlarmAdditionalInfoBase> additionalInfo;

        #endregion

        #region Lifecycle

        /// <summary>
        /// Creates a new SetStatisticAlarmInfoRequest object with default parameters.
        /// </summary>
        public SetStatisticAlarmInfoRequest()
        {
            target = new TaggedLabelUnknown();
            stat = new StatId();
            info = new StatisticAlarmInfoUnknown();
            additionalInfo = new BoundedList<StatisticAlarmAdditionalInfoBase>();
        }

        /// <summary>
        /// Creates a new SetStatisticAlarmInfoRequest object with the specified parameters.
        /// </summary>
        public SetStatisticAlarmInfoRequest(
            TaggedLabelBase target,
            StatId stat,
            StatisticAlarmInfoBase info,
            IEnumerable<StatisticAlarmAdditionalInfoBase> additionalInfo)
            : this()
        {
            // The properties are used rather than the fields so that null arguments throw
            // ArgumentNullException. A null additionalInfo is passed straight to AddRange.
            Target = target;
            Stat = stat;
            Info = info;
            // The entries are added to the bounded list made by this(), so that list's limits
            // apply to them. The list is not replaced, which keeps its bounds intact.
            AdditionalInfo.AddRange(additionalInfo);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Target device.
        /// </summary>
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        /// <summary>
        /// Statistic ID.
        /// </summary>
        public StatId Stat
        {
            get
            {
                return stat;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                stat = value;
            }
        }

        /// <summary>
        /// Statstic information.
        /// </summary>
        public StatisticAlarmInfoBase Info
        {
            get
            {
                return info;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                info = value;
            }
        }

        /// <summary>
        /// Additional information.
        /// </summary>
        public BoundedList<StatisticAlarmAdditionalInfoBase> AdditionalInfo
        {
            get
            {
                return additionalInfo;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A new list must keep the bounds of the list made in the constructor.
                if (value.MinimumEntries != additionalInfo.MinimumEntries || 
                    value.MaximumEntries != additionalInfo.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                additionalInfo = value;
            }
        }

        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // This ID must be the same as the one the GetStatisticAlarmInfo converters use for the
            // set messages, 374.
            get { return 374; }
        }

        #endregion

        #region Public Send Methods

        /// <summary>
        /// Serializes and sends the message to its target, using the default 
        /// expected response and timeout for this message type to wait for a matching response. Returns
        /// a result object containing information about the success of the send
        /// and how the reply was received.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use for communication.</param>
        /// <returns>A SendResult object containing the success status of the send.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh response object is passed as the expected reply type. The SendResult
            // constructor then checks that the reply's ID fields match.
            return new SendResult(
                olt.Send(this, new SetStatisticAlarmInfoResponse()));
        }

        /// <summary>
        /// Serializes and sends the message to its target, waiting for a matching response. Returns
        /// a result object containing information about the success of the send
        /// and how the reply was received.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use for communication.</param>
        /// <param name="timeout">The maximum amount of time to wait for a matching response.</param>
        /// <returns>A SendResult object containing the success status of the send.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new SetStatisticAlarmInfoResponse(), timeout));
        }

        /// <summary>
        /// Serializes and sends the message to its target, waiting for a matching response. Returns
        /// a result object containing information about the success of the send
        /// and how the reply was received.
        /// </summary>
        /// <param name="olt">The OltCommunication object to use for communication.</param>
        /// <param name="timeoutMs">The maximum number of milliseconds to wait for a matching response.</param>
        /// <returns>A SendResult object containing the success status of the send.</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new SetStatisticAlarmInfoResponse(), timeoutMs));
        }

        #endregion

        #region IEquatable<SetStatisticAlarmInfoRequest> Members

        /// <summary>
        /// Determines whether the specified SetStatisticAlarmInfoRequest is equal to this instance.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>true if the specified SetStatisticAlarmInfoRequest is equal to this instance.</returns>
        public bool Equals(SetStatisticAlarmInfoRequest other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target) && 
                Stat.Equals(other.Stat) && 
                Info.Equals(other.Info) && 
                AdditionalInfo.EntriesEqual(other.AdditionalInfo);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Serialize the data for this message to the supplied BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter object to be used for serialization.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order here must match Unpack and GetByteLength: target, stat, info, then the
            // entries.
            Target.Pack(writer);
            Stat.Pack(writer);
            Info.Pack(writer);
            for (int i = 0; i < AdditionalInfo.Count; i++)
            {
                AdditionalInfo[i].Pack(writer);
            }
        }

        /// <summary>
        /// De-serialize the data from the supplied BinaryReader into a new
        /// instance of this message part class.
        /// </summary>
        /// <param name="reader">The BinaryReader object to be used for de-serialization.</param>
        public override void Unpack(BinaryReader reader)
        {
            Target = TaggedLabelBase.StaticUnpack(reader);
            Stat.Unpack(reader);
            Info = StatisticAlarmInfoBase.StaticUnpack(reader);
            AdditionalInfo.Clear();
            // No count is sent before the additional entries, so all bytes left in the stream are
            // read as entries. The message has to end the stream.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                StatisticAlarmAdditionalInfoBase item = StatisticAlarmAdditionalInfoBase.StaticUnpack(reader);
                AdditionalInfo.Add(item);
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the byte length of the serialized form of this object.
        /// Used to implement IHasByteLenth.
        /// </summary>
        /// <returns>The number of bytes in the serialized form of this message part.</returns>
        public int GetByteLength()
        {
            int result = 0;
            result += Target.GetByteLength();
            result += Stat.GetByteLength();
            result += Info.GetByteLength();
            for (int i = 0; i < AdditionalInfo.Count; i++)
            {
                result += AdditionalInfo[i].GetByteLength();
            }
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new SetStatisticAlarmInfoRequest object that is a deep copy of this instance.
        /// </summary>
        /// <returns>A new SetStatisticAlarmInfoRequest object that is a copy of this instance.</returns>
        public SetStatisticAlarmInfoRequest Clone()
        {
            SetStatisticAlarmInfoRequest result = new SetStatisticAlarmInfoRequest();
            result.Target = (TaggedLabelBase)Target.Clone();
            result.Stat = Stat.Clone();
            result.Info = (StatisticAlarmInfoBase)Info.Clone();
            result.AdditionalInfo = AdditionalInfo.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a GetStatisticAlarmInfoResponse that could have produced the current configuration.
        /// </summary>
        /// <returns>A GetStatisticAlarmInfoResponse object.</returns>
        public GetStatisticAlarmInfoResponse ToGetResponse()
        {
            // Each part is cloned, so the returned response and this request share no mutable
            // parts.
            GetStatisticAlarmInfoResponse response = new GetStatisticAlarmInfoResponse();
            response.Target = (TaggedLabelBase)Target.Clone();
            response.Stat = Stat.Clone();
            response.Info = (StatisticAlarmInfoBase)Info.Clone();
            response.AdditionalInfo = AdditionalInfo.Clone();
            return response;
        }

        #endregion

        #region SendResult Class

        /// <summary>
        /// Represents the results of a send operation.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // if success, check that the response ID fields match ours
                if (IsSuccess)
                {
                    // On success the reply must name the same target as the request. A mismatch
                    // throws instead of returning, so callers never get a success result for
                    // another alarm.
                    if (!Request.Target.Equals(
                        Response.Target))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Target value was {0}, is now {1}",
                                Request.Target,
                                Response.Target));
                    }
                    // The statistic ID is checked after the target, so when both differ the
                    // exception reports the target mismatch.
                    if (!Request.Stat.Equals(
                        Response.Stat))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Stat value was {0}, is now {1}",
                                Request.Stat,
                                Response.Stat));
                    }
                }
            }

            /// <summary>
            /// The original request.
            /// </summary>
            public new SetStatisticAlarmInfoRequest Request
            {
                get { return (SetStatisticAlarmInfoRequest)base.Request; }
            }

            /// <summary>
            /// The received response, or null if not available.
            /// </summary>
            public new SetStatisticAlarmInfoResponse Response
            {
                // This is null when no reply was received. The ID checks above read it only when
                // IsSuccess is true.
                get { return (SetStatisticAlarmInfoResponse)base.Response; }
            }
        }

        #endregion
    }
}
