/*
 * Defines message 135, which resets the statistic counters of one ONU given by its link MAC
 * address. It has a request and a response that each carry OnuLink, a descriptor, and one field
 * descriptor that reads and writes OnuLink on either side. Each TrySend overload sends the request
 * with a new empty response to be filled in. The SendResult constructor checks that a successful
 * response carries the same OnuLink as the request. The descriptor lists OnuLink as the message's
 * only field, and as its ID field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class ResetAllOnuStatisticCountersRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ResetAllOnuStatisticCountersRequest>
    {
        /// <summary>
        /// Never null: it starts as a new MacAddress and the setter rejects null.
        /// </summary>
        private MacAddress onuLink;
        public ResetAllOnuStatisticCountersRequest()
        {
            onuLink = new MacAddress();
        }
        /// <summary>
        /// Runs the parameterless constructor first and then goes through the setter, so a null
        /// argument throws ArgumentNullException.
        /// </summary>
        public ResetAllOnuStatisticCountersRequest(MacAddress onuLink)
            : this()
        {
            OnuLink = onuLink;
        }
        public MacAddress OnuLink
        {
            get
            {
                return onuLink;
            }
            set
            {
                // Assigning the current value returns early without raising a change notification.
                if (value == OnuLink)
                {
                    return;
                }
                if (value == (MacAddress)null)
                {
                    throw new ArgumentNullException();
                }
                onuLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuLink"));
            }
        }
        /// <summary>
        /// 135 is shared by the request, the response and the descriptor, and is one above the
        /// OLT-wide reset message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 135;
            }
        }
        public SendResult TrySend(OltCommunication olt)
        {
            // If the ONU link in the response differs from the request's, the SendResult
            // constructor throws, so TrySend throws instead of returning a result.
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new ResetAllOnuStatisticCountersResponse()));
        }
        /// <summary>
        /// Wraps TrySend and also throws when the result reports an error.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new ResetAllOnuStatisticCountersResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new ResetAllOnuStatisticCountersResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            ((SendRawMessageResponse)result).ThrowErrorExceptions();
            return result;
        }
        public bool Equals(ResetAllOnuStatisticCountersRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Equality depends only on OnuLink, which is the request's one field.
            return OnuLink.Equals(other.OnuLink);
        }
        public override void Pack(BinaryWriter writer)
        {
            OnuLink.Pack(writer);
        }
        /// <summary>
        /// Reads into the existing MacAddress in place, so no change notification is raised; any
        /// failure is reported as a MessageUnpackException naming OnuLink.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuLink.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuLink");
            }
        }
        public virtual int GetByteLength()
        {
            int length = 0;
            // Counts six bytes for OnuLink; this must stay in step with what OnuLink.Pack writes,
            // or the length will not match the packed bytes.
            length += 6;
            return length;
        }
        public ResetAllOnuStatisticCountersRequest Clone()
        {
            ResetAllOnuStatisticCountersRequest cloned = new ResetAllOnuStatisticCountersRequest();
            // The MacAddress is copied, so the clone and the original do not share a mutable link
            // object.
            cloned.OnuLink = OnuLink.Clone();
            return cloned;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Typed send outcome; Request and Response cast the framework's base objects to this
        /// message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only on success, because a failed send may have no filled-in response.
                // For example, if the request names link A and the reply carries link B, the
                // constructor throws IDFieldMismatchException with both values in the message.
                if (base.IsSuccess && !Request.OnuLink.Equals(Response.OnuLink))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuLink value was {0}, is now {1}", Request.OnuLink, Response.OnuLink));
                }
            }
            public ResetAllOnuStatisticCountersRequest Request
            {
                get
                {
                    return (ResetAllOnuStatisticCountersRequest)(object)base.Request;
                }
            }
            public ResetAllOnuStatisticCountersResponse Response
            {
                get
                {
                    return (ResetAllOnuStatisticCountersResponse)(object)base.Response;
                }
            }
        }
    }
    /// <summary>
    /// Reply to message 135; it echoes the ONU link, and the check in SendResult compares that link
    /// with the request's.
    /// </summary>
    public class ResetAllOnuStatisticCountersResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ResetAllOnuStatisticCountersResponse>
    {
        private MacAddress onuLink;
        public ResetAllOnuStatisticCountersResponse()
        {
            onuLink = new MacAddress();
        }
        public MacAddress OnuLink
        {
            get
            {
                return onuLink;
            }
            set
            {
                if (value == OnuLink)
                {
                    return;
                }
                if (value == (MacAddress)null)
                {
                    throw new ArgumentNullException();
                }
                onuLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuLink"));
            }
        }
        ushort IMessagePart.MessageID
        {
            get
            {
                return 135;
            }
        }
        public bool Equals(ResetAllOnuStatisticCountersResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Compares OnuLink only, the response's one field.
            return OnuLink.Equals(other.OnuLink);
        }
        public override void Pack(BinaryWriter writer)
        {
            OnuLink.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuLink.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuLink");
            }
        }
        public virtual int GetByteLength()
        {
            int length = 0;
            // Six bytes for OnuLink, the same as in the request, because both pack one MacAddress.
            length += 6;
            return length;
        }
        public ResetAllOnuStatisticCountersResponse Clone()
        {
            ResetAllOnuStatisticCountersResponse cloned = new ResetAllOnuStatisticCountersResponse();
            cloned.OnuLink = OnuLink.Clone();
            return cloned;
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
    internal class ResetAllOnuStatisticCountersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers the request and response types under ID 135 in the Statistics category.
        /// </summary>
        public ResetAllOnuStatisticCountersDescriptor()
            : base(typeof(ResetAllOnuStatisticCountersRequest), typeof(ResetAllOnuStatisticCountersResponse), (ushort)135, "ResetAllOnuStatisticCounters", "Reset All ONU Statistic Counters", "Reset ONU statisics", Categories.Statistics)
        {
        }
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
        /// <summary>
        /// Each of these four methods builds a new array holding a new OnuLink descriptor, so
        /// OnuLink is the only field on both sides and is also the ID field that SendResult checks.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[1]
            {
        new ResetAllOnuStatisticCounters_IDField_OnuLinkFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[1]
            {
        new ResetAllOnuStatisticCounters_IDField_OnuLinkFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[1]
            {
        new ResetAllOnuStatisticCounters_IDField_OnuLinkFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[1]
            {
        new ResetAllOnuStatisticCounters_IDField_OnuLinkFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// Gives the framework typed access to OnuLink on both the request and the response.
    /// </summary>
    internal class ResetAllOnuStatisticCounters_IDField_OnuLinkFieldDescriptor : FieldDescriptor<MacAddress, ResetAllOnuStatisticCountersRequest, ResetAllOnuStatisticCountersResponse>
    {
        public ResetAllOnuStatisticCounters_IDField_OnuLinkFieldDescriptor()
            : base("OnuLink", "ONU Link", "ONU to reset statistics on")
        {
        }
        public override MacAddress GetValue(ResetAllOnuStatisticCountersRequest parent)
        {
            return parent.OnuLink;
        }
        /// <summary>
        /// Goes through the OnuLink setter, so null throws, and a changed value raises a change
        /// notification.
        /// </summary>
        public override void SetValue(ResetAllOnuStatisticCountersRequest parent, MacAddress value)
        {
            parent.OnuLink = value;
        }
        public override MacAddress GetValue(ResetAllOnuStatisticCountersResponse parent)
        {
            return parent.OnuLink;
        }
        public override void SetValue(ResetAllOnuStatisticCountersResponse parent, MacAddress value)
        {
            parent.OnuLink = value;
        }
    }
}
