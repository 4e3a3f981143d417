/*
 * Defines message 134, which resets all OLT statistic counters. It has a request and a response
 * that carry no fields, plus a descriptor that registers them with the message framework. Each
 * TrySend overload passes the request and a new empty response to the OLT connection and wraps the
 * reply in a SendResult. The Send overloads then raise any error carried by that result as an
 * exception. The timeout can be given as a TimeSpan, as milliseconds, or left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class ResetAllOltStatisticCountersRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ResetAllOltStatisticCountersRequest>
    {
        public ResetAllOltStatisticCountersRequest()
        {
        }
        /// <summary>
        /// The request, the response and the descriptor must all use the same ID, 134.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 134;
            }
        }
        public SendResult TrySend(OltCommunication olt)
        {
            // The new response object is passed in for the connection to fill in, and SendResult
            // later exposes it as Response.
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new ResetAllOltStatisticCountersResponse()));
        }
        /// <summary>
        /// Same as TrySend, except that an error result is thrown instead of returned.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new ResetAllOltStatisticCountersResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new ResetAllOltStatisticCountersResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// With no fields to compare, every non-null request equals every other.
        /// </summary>
        public bool Equals(ResetAllOltStatisticCountersRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
        }
        public override void Unpack(BinaryReader reader)
        {
        }
        /// <summary>
        /// Zero, which matches a Pack method that writes nothing.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }
        public ResetAllOltStatisticCountersRequest Clone()
        {
            ResetAllOltStatisticCountersRequest cloned = new ResetAllOltStatisticCountersRequest();
            return cloned;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Typed view of the send outcome; Request and Response cast the base objects back to this
        /// message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            public ResetAllOltStatisticCountersRequest Request
            {
                get
                {
                    return (ResetAllOltStatisticCountersRequest)(object)base.Request;
                }
            }
            public ResetAllOltStatisticCountersResponse Response
            {
                get
                {
                    return (ResetAllOltStatisticCountersResponse)(object)base.Response;
                }
            }
        }
    }
    /// <summary>
    /// Empty reply to message 134, so the request has no field to check against it.
    /// </summary>
    public class ResetAllOltStatisticCountersResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ResetAllOltStatisticCountersResponse>
    {
        public ResetAllOltStatisticCountersResponse()
        {
        }
        ushort IMessagePart.MessageID
        {
            get
            {
                return 134;
            }
        }
        public bool Equals(ResetAllOltStatisticCountersResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return true;
        }
        public override void Pack(BinaryWriter writer)
        {
        }
        public override void Unpack(BinaryReader reader)
        {
        }
        /// <summary>
        /// Returns zero to match an empty Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }
        public ResetAllOltStatisticCountersResponse Clone()
        {
            ResetAllOltStatisticCountersResponse cloned = new ResetAllOltStatisticCountersResponse();
            return cloned;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
    /// <summary>
    /// Ties the request and response types to ID 134, with its names, description and the
    /// Statistics category.
    /// </summary>
    internal class ResetAllOltStatisticCountersDescriptor : MessageDescriptor
    {
        public ResetAllOltStatisticCountersDescriptor()
            : base(typeof(ResetAllOltStatisticCountersRequest), typeof(ResetAllOltStatisticCountersResponse), (ushort)134, "ResetAllOltStatisticCounters", "Reset All OLT Statistic Counters", "Reset ONU statisics", Categories.Statistics)
        {
        }
        /// <summary>
        /// Returns a new empty array on each call, so the message has no request or response
        /// converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }
    }
}
