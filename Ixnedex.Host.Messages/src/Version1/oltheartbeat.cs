/*
 * Defines message 341 as two identical shapes: OltHeartbeatRequest and OltHeartbeatResponse each
 * carry a host and an OLT heartbeat counter as two uints, 8 bytes on the wire. The request's
 * TrySend overloads pass it with a fresh OltHeartbeatResponse to OltCommunication.Send and wrap
 * the outcome in SendResult, whose properties cast back to the concrete types; each Send overload
 * adds a ThrowErrorExceptions call. OltHeartbeatDescriptor registers both types under the same ID,
 * reports NotThreadSafe and lists the field descriptors for each side.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class OltHeartbeatRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltHeartbeatRequest>
    {
        private uint hostHeartbeat;
        private uint oltHeartbeat;

        public OltHeartbeatRequest()
        {
            hostHeartbeat = 0;
            oltHeartbeat = 0;
        }

        /// <summary>
        /// Goes through the setters after this() zeroes the fields, so nonzero arguments raise
        /// PropertyChanged during construction and zero arguments raise nothing.
        /// </summary>
        public OltHeartbeatRequest(uint hostHeartbeat, uint oltHeartbeat)
            : this()
        {
            HostHeartbeat = hostHeartbeat;
            OltHeartbeat = oltHeartbeat;
        }

        public uint HostHeartbeat
        {
            get
            {
                return hostHeartbeat;
            }
            set
            {
                // Equal values return early, so PropertyChanged is raised only on a change.
                if (value == HostHeartbeat)
                {
                    return;
                }
                hostHeartbeat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HostHeartbeat"));
            }
        }

        public uint OltHeartbeat
        {
            get
            {
                return oltHeartbeat;
            }
            set
            {
                if (value == OltHeartbeat)
                {
                    return;
                }
                oltHeartbeat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltHeartbeat"));
            }
        }

        /// <summary>
        /// Must match OltHeartbeatResponse and the ID given to OltHeartbeatDescriptor; all three
        /// use 341.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 341;
            }
        }

        /// <summary>
        /// The overloads differ only in timeout: none, a TimeSpan, or milliseconds; each passes a
        /// new zeroed OltHeartbeatResponse along with this request.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new OltHeartbeatResponse()));
        }

        /// <summary>
        /// Runs TrySend and calls ThrowErrorExceptions on the result before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new OltHeartbeatResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new OltHeartbeatResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Compares both counters by value; null gives false.
        /// </summary>
        public bool Equals(OltHeartbeatRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return HostHeartbeat.Equals(other.HostHeartbeat) && OltHeartbeat.Equals(other.OltHeartbeat);
        }

        /// <summary>
        /// BinaryWriter writes each uint as 4 little-endian bytes, host first; the order must match
        /// Unpack and the total must match the 8 from GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(HostHeartbeat);
            writer.Write(OltHeartbeat);
        }

        /// <summary>
        /// Each read is wrapped so any failure, such as the stream ending early, surfaces as
        /// MessageUnpackException naming the field. Fields are assigned as they are read, so with 6
        /// bytes available HostHeartbeat takes its new value and the OltHeartbeat read then throws.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                HostHeartbeat = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HostHeartbeat");
            }
            try
            {
                OltHeartbeat = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltHeartbeat");
            }
        }

        /// <summary>
        /// Fixed at 4 + 4 = 8 bytes, the two uints Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 4; // HostHeartbeat
            length += 4; // OltHeartbeat
            return length;
        }

        /// <summary>
        /// Copies both counters through the setters into a new instance.
        /// </summary>
        public OltHeartbeatRequest Clone()
        {
            OltHeartbeatRequest clone = new OltHeartbeatRequest();
            clone.HostHeartbeat = HostHeartbeat;
            clone.OltHeartbeat = OltHeartbeat;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The result of sending this message.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// The cast throws InvalidCastException if the base holds another type; a null request
            /// stays null.
            /// </summary>
            public new OltHeartbeatRequest Request
            {
                get
                {
                    return (OltHeartbeatRequest)base.Request;
                }
            }

            /// <summary>
            /// Same cast rules as Request: another type throws and null stays null.
            /// </summary>
            public new OltHeartbeatResponse Response
            {
                get
                {
                    return (OltHeartbeatResponse)base.Response;
                }
            }
        }
    }

    /// <summary>
    /// Follows the same layout and rules as OltHeartbeatRequest but has no sending methods and no
    /// two-value constructor.
    /// </summary>
    public class OltHeartbeatResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltHeartbeatResponse>
    {
        private uint hostHeartbeat;
        private uint oltHeartbeat;

        public OltHeartbeatResponse()
        {
            hostHeartbeat = 0;
            oltHeartbeat = 0;
        }

        public uint HostHeartbeat
        {
            get
            {
                return hostHeartbeat;
            }
            set
            {
                if (value == HostHeartbeat)
                {
                    return;
                }
                hostHeartbeat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HostHeartbeat"));
            }
        }

        public uint OltHeartbeat
        {
            get
            {
                return oltHeartbeat;
            }
            set
            {
                if (value == OltHeartbeat)
                {
                    return;
                }
                oltHeartbeat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltHeartbeat"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                // Same ID as the request; OltHeartbeatDescriptor registers both types under it.
                return 341;
            }
        }

        public bool Equals(OltHeartbeatResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return HostHeartbeat.Equals(other.HostHeartbeat) && OltHeartbeat.Equals(other.OltHeartbeat);
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(HostHeartbeat);
            writer.Write(OltHeartbeat);
        }

        /// <summary>
        /// Same partial-update behaviour as the request: when a later read throws, earlier fields
        /// are already overwritten.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                HostHeartbeat = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HostHeartbeat");
            }
            try
            {
                OltHeartbeat = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltHeartbeat");
            }
        }

        /// <summary>
        /// 8 bytes, matching the two uints Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += 4; // HostHeartbeat
            length += 4; // OltHeartbeat
            return length;
        }

        public OltHeartbeatResponse Clone()
        {
            OltHeartbeatResponse clone = new OltHeartbeatResponse();
            clone.HostHeartbeat = HostHeartbeat;
            clone.OltHeartbeat = OltHeartbeat;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Registers the request and response types under ID 341 in the Developer category with an
    /// empty description.
    /// </summary>
    internal class OltHeartbeatDescriptor : MessageDescriptor
    {
        public OltHeartbeatDescriptor()
            : base(typeof(OltHeartbeatRequest), typeof(OltHeartbeatResponse), 341, "OltHeartbeat", "OLT Heartbeat", "", Categories.Developer)
        {
        }

        public override MessageOptions Options
        {
            get
            {
                // Always reports NotThreadSafe for this message.
                return MessageOptions.NotThreadSafe;
            }
        }

        /// <summary>
        /// Request fields come first, then response fields; every call builds new descriptor
        /// instances, so results from separate calls are never the same objects.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new OltHeartbeat_Request_HostHeartbeatFieldDescriptor(),
                new OltHeartbeat_Request_OltHeartbeatFieldDescriptor(),
                new OltHeartbeat_Response_HostHeartbeatFieldDescriptor(),
                new OltHeartbeat_Response_OltHeartbeatFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new OltHeartbeat_Request_HostHeartbeatFieldDescriptor(),
                new OltHeartbeat_Request_OltHeartbeatFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new OltHeartbeat_Response_HostHeartbeatFieldDescriptor(),
                new OltHeartbeat_Response_OltHeartbeatFieldDescriptor()
            };
        }

        /// <summary>
        /// Neither direction has any converters; each call returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
    }
}
