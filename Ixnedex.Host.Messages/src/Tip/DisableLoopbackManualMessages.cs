using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manually disable loopback for an OLT port, an ONU port or an ONU link
    /// </summary>
    public class DisableLoopbackManualRequest
        : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DisableLoopbackManualRequest>
    {
        private TaggedLabelBase target;
        private ManualLoopbackParams param;

        /// <summary>
        /// Constructs a new object with default values.
        /// </summary>
        public DisableLoopbackManualRequest()
        {
            // Defaults keep Target and Param non-null, which Equals, Pack, GetByteLength and Clone
            // rely on.
            target = new TaggedLabelUnknown();
            param = new ManualLoopbackParams();
        }

        /// <summary>
        /// Constructs a new object with the given property values.
        /// </summary>
        public DisableLoopbackManualRequest(
            TaggedLabelBase target,
            ManualLoopbackParams param)
            : this()
        {
            // Going through the setters means a null argument throws ArgumentNullException instead
            // of being stored.
            Target = target;
            Param = param;
        }

        /// <summary>
        /// Target OLT port, ONU port or ONU link
        /// </summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (ReferenceEquals(value, Target)) return;
                // Null is rejected because Pack, Equals and Clone dereference Target without
                // checks.
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Loopback parameters
        /// </summary>
        public ManualLoopbackParams Param
        {
            get { return param; }
            set
            {
                if (ReferenceEquals(value, Param)) return;
                if (value == null) throw new ArgumentNullException();
                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        /// <summary>
        /// Must match the ID 0x1A given to the response and to DisableLoopbackManualDescriptor, so
        /// replies can be matched to this request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x1A; } }

        /// <summary>
        /// Perform the try send messaging operation on the specified OLT.  Response messages sent by the OLT of type DisableLoopbackManualResponse will be matched to this request.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) { return new SendResult(olt.Send(this, new DisableLoopbackManualResponse())); }

        /// <summary>
        /// Perform the send messaging operation on the specified OLT.  Response messages sent by the OLT of type DisableLoopbackManualResponse will be matched to this request.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);

            // Throw any exceptions detected in the communications
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new DisableLoopbackManualResponse(), timeout)); }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);

            // Throw any exceptions detected in the communications
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs) { return new SendResult(olt.Send(this, new DisableLoopbackManualResponse(), timeoutMs)); }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Gets whether the two objects are equal
        /// </summary>
        public bool Equals(DisableLoopbackManualRequest other)
        {
            if (ReferenceEquals(null, other)) return false;

            return Target.Equals(other.Target)
                && Param.Equals(other.Param);
        }

        /// <summary>
        /// Packs the full data of this object into the BinaryWriter provided.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Target goes first on the wire, then Param; Unpack reads in the same order.
            Target.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks the full data of this object from the BinaryReader provided.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Target is replaced with a new object from StaticUnpack, while Param is filled in
            // place; a failure is rethrown with the field name prefixed to the inner failure path.
            try { Target = TaggedLabelBase.StaticUnpack(reader); } catch (MessageUnpackException mue) { throw new MessageUnpackException("Target", mue.FailurePath); }
            try { Param.Unpack(reader); } catch (MessageUnpackException mue) { throw new MessageUnpackException("Param", mue.FailurePath); }
        }

        /// <summary>
        /// Returns the number of bytes this object will occupy when its Pack method is
        /// called
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 total = 0;
            total += Target.GetByteLength();
            // Counts Param as a fixed 2 bytes, so this total is only right while
            // ManualLoopbackParams packs to exactly two bytes.
            total += 2;
            return total;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public DisableLoopbackManualRequest Clone()
        {
            DisableLoopbackManualRequest clone = new DisableLoopbackManualRequest();
            // Both parts are cloned so the copy can be changed without affecting this request.
            clone.Target = (TaggedLabelBase)this.Target.Clone();
            clone.Param = this.Param.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Return type for the send methods of this message.  Contains the original request and any message response one or
        /// more matched.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            // Constructs a new object
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Target is the ID field, so a successful reply whose Target differs from the
                // request is treated as an error and throws IDFieldMismatchException.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            /// <summary>
            /// The original DisableLoopbackManualRequest request.
            /// </summary>
            public new DisableLoopbackManualRequest Request
            {
                get { return (DisableLoopbackManualRequest)base.Request; }
            }

            /// <summary>
            /// The DisableLoopbackManualResponse response returned by the OLT, if no response was received the default value will be returned.
            /// </summary>
            public new DisableLoopbackManualResponse Response
            {
                get { return (DisableLoopbackManualResponse)base.Response; }
            }
        }
    }

    /// <summary>
    /// Manually disable loopback for an OLT port, an ONU port or an ONU link
    /// </summary>
    public class DisableLoopbackManualResponse
        : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DisableLoopbackManualResponse>
    {
        private TaggedLabelBase target;

        /// <summary>
        /// Constructs a new object with default values.
        /// </summary>
        public DisableLoopbackManualResponse()
        {
            // The response carries only the Target, echoed back to identify which port or link was
            // handled.
            target = new TaggedLabelUnknown();
        }

        /// <summary>
        /// Target OLT port, ONU port or ONU link
        /// </summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (ReferenceEquals(value, Target)) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Must equal the request's ID 0x1A.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x1A; } }

        /// <summary>
        /// Gets whether the two objects are equal
        /// </summary>
        public bool Equals(DisableLoopbackManualResponse other)
        {
            if (ReferenceEquals(null, other)) return false;

            return Target.Equals(other.Target);
        }

        /// <summary>
        /// Packs the full data of this object into the BinaryWriter provided.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        /// <summary>
        /// Unpacks the full data of this object from the BinaryReader provided.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The Target is the whole response body, so nothing follows it on the wire.
            try { Target = TaggedLabelBase.StaticUnpack(reader); } catch (MessageUnpackException mue) { throw new MessageUnpackException("Target", mue.FailurePath); }
        }

        /// <summary>
        /// Returns the number of bytes this object will occupy when its Pack method is
        /// called
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 total = 0;
            total += Target.GetByteLength();
            return total;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public DisableLoopbackManualResponse Clone()
        {
            DisableLoopbackManualResponse clone = new DisableLoopbackManualResponse();
            clone.Target = (TaggedLabelBase)this.Target.Clone();
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }
    }

    /// <summary>
    /// Descriptor for DisableLoopbackManual
    /// </summary>
    class DisableLoopbackManualDescriptor : MessageDescriptor
    {
        public DisableLoopbackManualDescriptor()
            : base(
            typeof(DisableLoopbackManualRequest),
            typeof(DisableLoopbackManualResponse),
            0x1A,
            "DisableLoopbackManual",
            "Disable Loopback, Manual",
            "Manually disable loopback for an OLT port, an ONU port or an ONU link",
            Categories.Loopback)
        { }

        /// <summary>
        /// Gets any additional request message converters.  Any returned converters will
        /// show up on the request tab on the message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Empty arrays, so no extra converters are offered on either tab.
                return new IMessageConverter[0];
            }
        }

        /// <summary>
        /// Gets any additional response message converters.  Any returned
        /// converters will show up on the response tab on the message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[0];
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DisableLoopbackManual_IDField_TargetFieldDescriptor(),
                new DisableLoopbackManual_Request_ParamFieldDescriptor(),
            };
        }

        /// <summary>
        /// Target is the only ID field, matching the check made in SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DisableLoopbackManual_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DisableLoopbackManual_IDField_TargetFieldDescriptor(),
                new DisableLoopbackManual_Request_ParamFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DisableLoopbackManual_IDField_TargetFieldDescriptor(),
            };
        }
    }

    class DisableLoopbackManual_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, DisableLoopbackManualRequest, DisableLoopbackManualResponse>
    {
        public DisableLoopbackManual_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT port, ONU port or ONU link")
        {
        }


        public override TaggedLabelBase GetValue(DisableLoopbackManualRequest parent) { return parent.Target; }
        public override void SetValue(DisableLoopbackManualRequest parent, TaggedLabelBase value) { parent.Target = value; }

        public override TaggedLabelBase GetValue(DisableLoopbackManualResponse parent) { return parent.Target; }
        public override void SetValue(DisableLoopbackManualResponse parent, TaggedLabelBase value) { parent.Target = value; }

    }
    class DisableLoopbackManual_Request_ParamFieldDescriptor : FieldDescriptor<ManualLoopbackParams, DisableLoopbackManualRequest>
    {
        public DisableLoopbackManual_Request_ParamFieldDescriptor()
            : base("Param", "Param", "Loopback parameters")
        {
        }


        /// <summary>
        /// Gets the value from the object.
        /// </summary>
        public override ManualLoopbackParams GetValue(DisableLoopbackManualRequest parent) { return parent.Param; }

        /// <summary>
        /// Sets the value on the parent.
        /// </summary>
        public override void SetValue(DisableLoopbackManualRequest parent, ManualLoopbackParams value) { parent.Param = value; }

    }

}

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Keeps a Target and Param between calls so the same operation can be sent repeatedly to one
    /// OLT connection.
    /// </summary>
    public class DisableLoopbackManualUtil :
        PackableNotifyBase, ICloneable, IEquatable<DisableLoopbackManualUtil>
    {
        private OltCommunication olt;
        private TaggedLabelBase target;
        private ManualLoopbackParams param;

        /// <summary>
        /// Constructs a new instance of this object.
        /// </summary>
        public DisableLoopbackManualUtil(OltCommunication olt)
        {
            // The connection may be null from the parameterless constructor; it must be set with
            // ReInitializeOltConnection before TrySend is called.
            ReInitializeOltConnection(olt);

            target = new TaggedLabelUnknown();
            param = new ManualLoopbackParams();
        }

        /// <summary>
        /// Constructs a new instance of this object.
        /// </summary>
        public DisableLoopbackManualUtil() : this(null) { }

        /// <summary>
        /// Target OLT port, ONU port or ONU link
        /// </summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (ReferenceEquals(value, Target)) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Loopback parameters
        /// </summary>
        public ManualLoopbackParams Param
        {
            get { return param; }
            set
            {
                if (ReferenceEquals(value, Param)) return;
                if (value == null) throw new ArgumentNullException();
                param = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }
        /// <summary>
        /// Re initializes the OLT communication component for this util object.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Invoke the operation and throw any exceptions that are thrown based on communication with the OLT.
        /// </summary>
        public void Send()
        {
            var result = TrySend();
            result.ThrowErrorExceptions();
        }

        /// <summary>
        /// Invoke the operation and return the result.
        /// </summary>
        public DisableLoopbackManualRequest.SendResult TrySend()
        {
            DisableLoopbackManualRequest request = new DisableLoopbackManualRequest();
            // The util's own Target and Param objects are handed to the request, not copies, so
            // changes made to them later affect any request still in flight.
            request.Target = this.Target;
            request.Param = this.Param;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // On success the Target is replaced by the one echoed in the response, which
                // SendResult has already checked equals the request's.
                this.Target = result.Response.Target;
            }
            return result;
        }

        public DisableLoopbackManualUtil Clone()
        {
            // The clone shares the same OLT connection object, while Target and Param are
            // deep-copied.
            DisableLoopbackManualUtil clone = new DisableLoopbackManualUtil(olt);

            clone.Target = (TaggedLabelBase)this.Target.Clone();
            clone.Param = this.Param.Clone();
            return clone;
        }
        object ICloneable.Clone() { return this.Clone(); }

        public bool Equals(DisableLoopbackManualUtil other)
        {
            if (ReferenceEquals(null, other)) return false;
            // The OLT connection is not part of equality, so two utils bound to different OLTs
            // compare equal when Target and Param match.
            return
                this.Target.Equals(other.Target) &&
                this.Param.Equals(other.Param);
        }

        /// <summary>
        /// Packs the full data of this object into the BinaryWriter provided.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The connection is not serialised; only Target and Param are packed, in the same
            // order as the request.
            Target.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks the full data of this object from the BinaryReader provided.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { Target = TaggedLabelBase.StaticUnpack(reader); } catch (MessageUnpackException mue) { throw new MessageUnpackException("Target", mue.FailurePath); }
            try { Param.Unpack(reader); } catch (MessageUnpackException mue) { throw new MessageUnpackException("Param", mue.FailurePath); }
        }
    }
}
