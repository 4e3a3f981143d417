/*
 * Defines message 568, which asks the OLT how many LUE entries the rules on one port take, as a
 * request and response pair, plus descriptor classes that expose its fields to the message
 * framework. A caller sets Target on the request and calls Send or TrySend. The OLT connection
 * fills a new response, and the nested SendResult checks that the response names the same port
 * before handing it back. Both classes serialize through Pack and Unpack in a fixed field order.
 * The descriptor marks Target as the ID field shared by request and response, and the two counts
 * belong to the response only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get OLT Port Rule Block Usage Request
    /// </summary>
    public class GetOltPortRuleBlockUsageRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOltPortRuleBlockUsageRequest>
    {
        /// <summary>
        /// The constructor sets this field and the Target setter rejects null, so it is not null.
        /// </summary>
        private PortLabel target;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOltPortRuleBlockUsageRequest()
        {
            target = new PortLabel();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="target">Target OLT port label</param>
        public GetOltPortRuleBlockUsageRequest(PortLabel target)
            : this()
        {
            this.Target = target;
        }

        /// <summary>
        /// Target OLT port label
        /// </summary>
        public PortLabel Target
        {
            get { return target; }
            set
            {
                // The unchanged case is checked first, so assigning the current value raises no
                // PropertyChanged. A null value gets past this check only when the stored target
                // differs from null, and then the next line throws.
                if (value == this.Target) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Get OLT Port Rule Block Usage Number
        /// </summary>
        ushort IMessagePart.MessageID
        { get { return 568; } }

        /// <summary>
        /// Passes a new, empty response for the connection to fill and wraps the framework result.
        /// No exception is raised for a failed send, but the SendResult constructor can still throw
        /// IDFieldMismatchException when a successful reply names another port.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltPortRuleBlockUsageResponse()));
        }

        /// <summary>
        /// Like TrySend, but calls ThrowErrorExceptions on the result, so a failed send becomes an
        /// exception rather than a result with IsSuccess false.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The TimeSpan overloads and the millisecond overloads only pass the timeout on to
        /// OltCommunication.Send. Apart from that, each pair matches the overloads without a
        /// timeout.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltPortRuleBlockUsageResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltPortRuleBlockUsageResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Only Target is compared, because it is the request's only field. A null argument gives
        /// false rather than an exception.
        /// </summary>
        public bool Equals(GetOltPortRuleBlockUsageRequest other)
        {
            if (other == null) return false;
            return (
                this.Target.Equals(other.Target)
                );
        }

        /// <summary>
        /// Only the target label is written. Unpack must read the same layout, and GetByteLength
        /// counts it as 8 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Any failure while reading, such as a stream that ends early, is turned into a
            // MessageUnpackException that names the field.
            try { this.Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
        }

        /// <summary>
        /// Returns a fixed 8, on the assumption that PortLabel packs into 8 bytes. This must change
        /// if Pack writes more fields.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += 8; // Target
            return result;
        }

        /// <summary>
        /// Assigns Target.Clone() to the copy instead of this request's own label reference.
        /// </summary>
        public GetOltPortRuleBlockUsageRequest Clone()
        {
            GetOltPortRuleBlockUsageRequest result = new GetOltPortRuleBlockUsageRequest();
            result.Target = this.Target.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Class that contains the response to the request
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs on every send result. On success it compares the request and response targets
            /// and throws if they differ; for example, a request for one port answered with another
            /// port's label throws even though the send succeeded. No comparison is made when the
            /// send failed.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                    if (!this.Request.Target.Equals(this.Response.Target))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}",
                            this.Request.Target, this.Response.Target));
            }

            /// <summary>
            /// Get the request associated with this response
            /// </summary>
            public new GetOltPortRuleBlockUsageRequest Request
            {
                // The cast holds because TrySend handed this request type to the base.
                get { return (GetOltPortRuleBlockUsageRequest)base.Request; }
            }

            /// <summary>
            /// Get the response upon success
            /// </summary>
            public new GetOltPortRuleBlockUsageResponse Response
            {
                // The cast holds because TrySend passed a GetOltPortRuleBlockUsageResponse for the
                // connection to fill.
                get { return (GetOltPortRuleBlockUsageResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// Get OLT Port Rule Block Usage Response
    /// </summary>
    public class GetOltPortRuleBlockUsageResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOltPortRuleBlockUsageResponse>
    {
        private PortLabel target;
        /// <summary>
        /// Each count is a single byte, so it ranges from 0 to 255. The default constructor sets
        /// both to zero.
        /// </summary>
        private byte entriesAllocated;
        private byte entriesFree;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOltPortRuleBlockUsageResponse()
        {
            target = new PortLabel();
            entriesAllocated = 0;
            entriesFree = 0;
        }

        /// <summary>
        /// Target OLT port label
        /// </summary>
        public PortLabel Target
        {
            get { return target; }
            set
            {
                if (value == this.Target) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// LUE entries allocated
        /// </summary>
        public byte EntriesAllocated
        {
            get { return entriesAllocated; }
            set
            {
                if (value == this.EntriesAllocated) return;
                entriesAllocated = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EntriesAllocated"));
            }
        }

        /// <summary>
        /// LUE entries free
        /// </summary>
        public byte EntriesFree
        {
            get { return entriesFree; }
            set
            {
                if (value == this.EntriesFree) return;
                entriesFree = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EntriesFree"));
            }
        }

        /// <summary>
        /// Get OLT Port Rule Block Usage Number
        /// </summary>
        ushort IMessagePart.MessageID
        { get { return 568; } }

        /// <summary>
        /// All three fields must match; unlike the request, the counts take part.
        /// </summary>
        public bool Equals(GetOltPortRuleBlockUsageResponse other)
        {
            if (other == null) return false;
            return (
                this.Target.Equals(other.Target) &&
                     this.EntriesAllocated.Equals(other.EntriesAllocated) &&
                     this.EntriesFree.Equals(other.EntriesFree)
                );
        }

        /// <summary>
        /// The wire order is Target, EntriesAllocated, EntriesFree. Unpack reads in the same order,
        /// giving 8 + 1 + 1 = 10 bytes, as GetByteLength reports.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            writer.Write(this.EntriesAllocated);
            writer.Write(this.EntriesFree);
        }

        /// <summary>
        /// Values go through the setters, so PropertyChanged fires for each value that changes. If
        /// a later read fails, fields read before it keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }
            try { this.EntriesAllocated = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("EntriesAllocated"); }
            try { this.EntriesFree = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("EntriesFree"); }
        }

        public virtual int GetByteLength()
        {
            int result = 0;
            result += 8; // Target
            result += 1; // EntriesAllocated
            result += 1; // EntriesFree
            return result;
        }

        public GetOltPortRuleBlockUsageResponse Clone()
        {
            GetOltPortRuleBlockUsageResponse result = new GetOltPortRuleBlockUsageResponse();
            result.Target = this.Target.Clone();
            result.EntriesAllocated = this.EntriesAllocated;
            result.EntriesFree = this.EntriesFree;
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    /// <summary>
    /// Registers message 568 with the framework under the Classification category, pairing this
    /// request type with this response type.
    /// </summary>
    class GetOltPortRuleBlockUsageDescriptor : MessageDescriptor
    {
        public GetOltPortRuleBlockUsageDescriptor()
            : base(typeof(GetOltPortRuleBlockUsageRequest), typeof(GetOltPortRuleBlockUsageResponse), 568, "GetOltPortRuleBlockUsage", "Get OLT Port Rule Block Usage",
            "Gathers how many LUE blocks are taken by OLT port rules", Categories.Classification)
        {
        }

        /// <summary>
        /// Returns empty lists, so this message offers no conversion to other message types.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Get all fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Each call builds new descriptor instances. Target is listed once, although both
            // request and response carry it.
            return new IFieldDescriptor[]
                {
                    new GetOltPortRuleBlockUsage_IDField_TargetFieldDescriptor(),
new GetOltPortRuleBlockUsage_Response_EntriesAllocatedFieldDescriptor(),
new GetOltPortRuleBlockUsage_Response_EntriesFreeFieldDescriptor(),
                };
        }

        /// <summary>
        /// Get the request ID fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Target is the ID field, the value that SendResult requires the response to echo
            // back.
            return new IFieldDescriptor[]
    {
        new GetOltPortRuleBlockUsage_IDField_TargetFieldDescriptor(),
    };
        }

        /// <summary>
        /// Get the request only fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
    {
        new GetOltPortRuleBlockUsage_IDField_TargetFieldDescriptor(),
    };
        }

        /// <summary>
        /// Get the response only fields
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
    {
        new GetOltPortRuleBlockUsage_IDField_TargetFieldDescriptor(),
        new GetOltPortRuleBlockUsage_Response_EntriesAllocatedFieldDescriptor(),
        new GetOltPortRuleBlockUsage_Response_EntriesFreeFieldDescriptor(),
    };
        }
    }


    /// <summary>
    /// One descriptor reads and writes Target on either the request or the response, so the
    /// framework handles the shared field the same way on both.
    /// </summary>
    class GetOltPortRuleBlockUsage_IDField_TargetFieldDescriptor : FieldDescriptor<PortLabel, GetOltPortRuleBlockUsageRequest, GetOltPortRuleBlockUsageResponse>
    {
        public GetOltPortRuleBlockUsage_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT port label")
        {
        }

        public override PortLabel GetValue(GetOltPortRuleBlockUsageRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetOltPortRuleBlockUsageRequest parent, PortLabel value)
        {
            parent.Target = value;
        }

        public override PortLabel GetValue(GetOltPortRuleBlockUsageResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetOltPortRuleBlockUsageResponse parent, PortLabel value)
        {
            parent.Target = value;
        }
    }

    /// <summary>
    /// Goes straight through the response property, so setting a value raises PropertyChanged and
    /// no range check applies beyond the byte type.
    /// </summary>
    class GetOltPortRuleBlockUsage_Response_EntriesAllocatedFieldDescriptor : FieldDescriptor<byte, GetOltPortRuleBlockUsageResponse>
    {
        public GetOltPortRuleBlockUsage_Response_EntriesAllocatedFieldDescriptor()
            : base("EntriesAllocated", "Entries Allocated", "LUE entries allocated")
        {
        }

        public override byte GetValue(GetOltPortRuleBlockUsageResponse parent)
        {
            return parent.EntriesAllocated;
        }

        public override void SetValue(GetOltPortRuleBlockUsageResponse parent, byte value)
        {
            parent.EntriesAllocated = value;
        }
    }

    /// <summary>
    /// Mirrors the EntriesAllocated descriptor for the free-entry count.
    /// </summary>
    class GetOltPortRuleBlockUsage_Response_EntriesFreeFieldDescriptor : FieldDescriptor<byte, GetOltPortRuleBlockUsageResponse>
    {
        public GetOltPortRuleBlockUsage_Response_EntriesFreeFieldDescriptor()
            : base("EntriesFree", "Entries Free", "LUE entries free")
        {
        }

        public override byte GetValue(GetOltPortRuleBlockUsageResponse parent)
        {
            return parent.EntriesFree;
        }

        public override void SetValue(GetOltPortRuleBlockUsageResponse parent, byte value)
        {
            parent.EntriesFree = value;
        }
    }
}
