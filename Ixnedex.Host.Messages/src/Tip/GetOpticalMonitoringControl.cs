/*
 * Defines message 0x01c5, which reads back the optical monitoring control settings for one target.
 * The request carries only a target label. The response carries the target, a run mode byte, a
 * link MAC, and start and end strobes. Send and TrySend pass the request and an empty response to
 * OltCommunication.Send and wrap the outcome in SendResult, which on success requires the
 * response's Target to equal the request's. The descriptor registers the pair and its field
 * descriptors, with Target as the only ID field. It also registers converters that turn a Get
 * request into a Set response and a Get response into a Set request for message 0x01c6.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds the request's only field. The Target field descriptor is typed against this base class
    /// and the response base class, not the concrete message classes.
    /// </summary>
    public class GetOpticalMonitoringControlRequestBase : PackableNotifyBase, IEquatable<GetOpticalMonitoringControlRequestBase>
    {
        /// <summary>
        /// Defines the target OLT EPON port.
        /// </summary>
        TaggedLabelBase target;

        public GetOpticalMonitoringControlRequestBase()
        {
            // Starts as TaggedLabelUnknown, so Pack, Equals and GetByteLength can call Target
            // without a null check.
            target = new TaggedLabelUnknown();
        }

        public GetOpticalMonitoringControlRequestBase
            (TaggedLabelBase target)
            : this()
        {
            // Assigned through the property so that a null argument throws ArgumentNullException
            // and PropertyChanged is raised.
            Target = target;
        }

        /// <summary>
        /// <para>Defines the target OLT EPON port.</para>
        /// <para>Range: Any valid value for TaggedLabel.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }

            set
            {
                // Assigning the instance already held returns with no event. The field is never
                // null, so a null value does not match here and reaches the throw below.
                if (ReferenceEquals(value, Target))
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary />
        public bool Equals(GetOpticalMonitoringControlRequestBase other)
        {
            // A null argument gives false, never an exception.
            if (ReferenceEquals(other, null))
                return false;
            bool result = true;

            // Equality rests entirely on TaggedLabelBase.Equals, so two distinct label instances
            // that compare equal make the requests equal.
            result = result && Target.Equals(other.Target);

            return result;
        }
        public override void Pack(BinaryWriter writer)
        {
            // The request payload is just the packed target label, with nothing before or after
            // it.
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack reads whichever label subtype is on the wire. The result goes
                // through the setter, so PropertyChanged fires when a new instance is stored.
                Target = (TaggedLabelBase) TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // Only MessageUnpackException is caught here and rethrown with the field name
                // "Target" and the inner FailurePath. Any other exception from StaticUnpack
                // propagates unchanged.
                throw new MessageUnpackException("Target", e.FailurePath);
            }
        }

        /// <summary>
        /// The length is just the label's own packed length. It is virtual so the message class can
        /// override it.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += Target.GetByteLength();

            return byteLength;
        }
    }


    /// <summary>
    /// <para>Get Optical Monitoring Control</para>
    /// <para>Manage OLT optical power monitoring current control</para>
    /// </summary>
    public class GetOpticalMonitoringControlRequest : GetOpticalMonitoringControlRequestBase, IMessageRequest, ICloneable, IEquatable<GetOpticalMonitoringControlRequest>
    {
        /// <summary />
        public GetOpticalMonitoringControlRequest()
        {
        }

        /// <summary />
        public GetOpticalMonitoringControlRequest(
            TaggedLabelBase target)
            : this()
        {
            Target = target;
        }

        /// <summary>
        /// Explicit interface member, so the ID is only visible through IMessagePart. 0x01c5
        /// matches the response class and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x01c5; }
        }

        #region Send Version 1

        /// <see cref="GetOpticalMonitoringControlRequest.SendResult(OltCommunicationLib.SendMessageResponse)"/>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh, empty response is handed to Send alongside the request. SendResult later
            // reads it back through base.Response, cast to this type.
            var response = new GetOpticalMonitoringControlResponse();
            // Even TrySend can throw, because the SendResult constructor raises
            // IDFieldMismatchException when a successful reply has a different Target.
            return new SendResult(olt.Send(this, response));
        }

        /// <see cref="GetOpticalMonitoringControlRequest.SendResult(OltCommunicationLib.SendMessageResponse)"/>
        public SendResult Send(OltCommunication olt)
        {
            // Same as TrySend, except that ThrowErrorExceptions turns a failed result into an
            // exception. The result is returned only when that call does not throw.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region Send Version 2

        /// <see cref="GetOpticalMonitoringControlRequest.SendResult(OltCommunicationLib.SendMessageResponse)"/>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            var response = new GetOpticalMonitoringControlResponse();
            // Same flow as the parameterless overload, with the TimeSpan passed straight to Send.
            return new SendResult(olt.Send(this, response, timeout));
        }

        /// <see cref="GetOpticalMonitoringControlRequest.SendResult(OltCommunicationLib.SendMessageResponse)"/>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region Send Version 4

        /// <see cref="GetOpticalMonitoringControlRequest.SendResult(OltCommunicationLib.SendMessageResponse)"/>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            var response = new GetOpticalMonitoringControlResponse();
            // The timeout is an int in milliseconds here, passed to the Send overload that takes
            // one.
            return new SendResult(olt.Send(this, response, timeoutMs));
        }

        /// <see cref="GetOpticalMonitoringControlRequest.SendResult(OltCommunicationLib.SendMessageResponse)"/>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion


        /// <summary>
        /// Adds typed Request and Response views to SendMessageResponse and enforces the ID-field
        /// check when it is built.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only checked on success, since a failed send may not carry a filled response.
                // For example, a request for label A answered with label B throws with both values
                // in the message, and the caller gets no result object.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            new public GetOpticalMonitoringControlRequest Request
            {
                // The cast relies on the base having been built from this message pair. Any other
                // type there would make the getter throw InvalidCastException.
                get { return (GetOpticalMonitoringControlRequest)base.Request; }
            }

            new public GetOpticalMonitoringControlResponse Response
            {
                get { return (GetOpticalMonitoringControlResponse)base.Response; }
            }
        }

        #region IEquatable<GetOpticalMonitoringControlRequest> Members

        /// <summary />
        public bool Equals(GetOpticalMonitoringControlRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;
            bool result = true;

            // The request adds no fields, so equality is exactly the base comparison.
            result = result && base.Equals(other);

            return result;
        }

        #endregion
        #region IPackable Members

        /// <see cref="PackableBase.Pack"/>
        public override void Pack(BinaryWriter writer)
        {
            // There are no extra fields, so the wire layout is identical to the base class.
            base.Pack(writer);
        }

        /// <see cref="PackableBase.Unpack"/>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteLength = 0;

            byteLength += base.GetByteLength();

            return byteLength;
        }

        #endregion

        #region ICloneable Members

        /// <summary />
        public GetOpticalMonitoringControlRequest Clone
        ()
        {
            var clone = new GetOpticalMonitoringControlRequest();
            // Target is copied through its own Clone rather than shared, so changing the clone's
            // label object does not touch this request.
            clone.Target = (TaggedLabelBase)Target.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Used by the descriptor's request converter. It yields a Set response that carries only a
        /// copy of the target, with its other fields left as the Set response constructor sets
        /// them.
        /// </summary>
        public SetOpticalMonitoringControlResponse ToSetResponse()
        {
            var clone = new SetOpticalMonitoringControlResponse();
            clone.Target = (TaggedLabelBase)Target.Clone();
            return clone;
        }

    }

    /// <summary>
    /// Holds the response fields. Pack, Unpack and GetByteLength must all walk them in the same
    /// order: Target, NewRunMode, LinkMac, StartStrobe, EndStrobe.
    /// </summary>
    public class GetOpticalMonitoringControlResponseBase : PackableNotifyBase, IEquatable<GetOpticalMonitoringControlResponseBase>
    {
        /// <summary>
        /// Defines the target OLT EPON port.
        /// </summary>
        TaggedLabelBase target;
        /// <summary>
        /// Defines the new run mode for collection of rx power stats.
        /// </summary>
        OltOpticalRunMode newRunMode;
        /// <summary>
        /// Defines the link MAC address. Ignored if run mode is not 'single'.
        /// </summary>
        MacAddress linkMac;
        /// <summary>
        /// Defines the start strobe (1st strobe).
        /// </summary>
        uint startStrobe;
        /// <summary>
        /// Defines the end strobe (2nd strobe).
        /// </summary>
        uint endStrobe;

        /// <summary>
        /// Defaults are an unknown label, run mode Off, a new MacAddress and zero strobes, so
        /// neither reference field starts out null.
        /// </summary>
        public GetOpticalMonitoringControlResponseBase()
        {
            target = new TaggedLabelUnknown();
            newRunMode = OltOpticalRunMode.Off;
            linkMac = new MacAddress();
            startStrobe = 0;
            endStrobe = 0;
        }

        public GetOpticalMonitoringControlResponseBase
            (TaggedLabelBase target,
             OltOpticalRunMode newRunMode,
             MacAddress linkMac,
             uint startStrobe,
             uint endStrobe)
            : this()
        {
            Target = target;
            NewRunMode = newRunMode;
            LinkMac = linkMac;
            StartStrobe = startStrobe;
            EndStrobe = endStrobe;
        }

        /// <summary>
        /// <para>Defines the target OLT EPON port.</para>
        /// <para>Range: Any valid value for TaggedLabel.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }

            set
            {
                if (ReferenceEquals(value, Target))
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// <para>Defines the new run mode for collection of rx power stats.</para>
        /// <para>Range: Any valid value for an OLT monitoring run mode.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public OltOpticalRunMode NewRunMode
        {
            get
            {
                return newRunMode;
            }

            set
            {
                // Setting the current value raises no PropertyChanged.
                if (value == NewRunMode)
                    return;
                newRunMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NewRunMode"));
            }
        }

        /// <summary>
        /// <para>Defines the link MAC address. Ignored if run mode is not 'single'.</para>
        /// <para>Range: Any value except null.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public MacAddress LinkMac
        {
            get
            {
                return linkMac;
            }

            set
            {
                // This is the == operator on MacAddress, which is reference equality unless
                // MacAddress overloads it. A null value falls through to the throw because the
                // stored MAC is never null.
                if (value == LinkMac)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        /// <summary>
        /// <para>Defines the start strobe (1st strobe).</para>
        /// <para>Range: Any valid value for a uint.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public uint StartStrobe
        {
            get
            {
                return startStrobe;
            }

            set
            {
                if (value == StartStrobe)
                    return;
                startStrobe = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StartStrobe"));
            }
        }

        /// <summary>
        /// <para>Defines the end strobe (2nd strobe).</para>
        /// <para>Range: Any valid value for a uint.</para>
        /// </summary>
        // ReSharper disable once ConvertToAutoProperty
        public uint EndStrobe
        {
            get
            {
                return endStrobe;
            }

            set
            {
                if (value == EndStrobe)
                    return;
                endStrobe = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EndStrobe"));
            }
        }

        /// <summary />
        public bool Equals(GetOpticalMonitoringControlResponseBase other)
        {
            if (ReferenceEquals(other, null))
                return false;
            bool result = true;

            result = result && Target.Equals(other.Target);
            result = result && NewRunMode.Equals(other.NewRunMode);
            result = result && LinkMac.Equals(other.LinkMac);
            result = result && StartStrobe.Equals(other.StartStrobe);
            result = result && EndStrobe.Equals(other.EndStrobe);

            return result;
        }
        /// <summary>
        /// Wire order is the label, the run mode as one byte, the MAC through its own Pack, then
        /// the two strobes as 4-byte little-endian uints from BinaryWriter.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            // Only the low byte of the enum value is written.
            writer.Write((byte)NewRunMode);
            LinkMac.Pack(writer);
            writer.Write(StartStrobe);
            writer.Write(EndStrobe);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target = (TaggedLabelBase) TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Target", e.FailurePath);
            }
            try
            {
                // The byte is cast to the enum with no range check, so any value from 0 to 255 is
                // accepted, named member or not.
                NewRunMode = (OltOpticalRunMode)reader.ReadByte();
            }
            catch (Exception)
            {
                // Any failure, such as EndOfStreamException on a short buffer, becomes a
                // MessageUnpackException naming the field. The original exception is not passed
                // on.
                throw new MessageUnpackException("NewRunMode");
            }
            try
            {
                // Reads into the existing MacAddress instance instead of assigning a new one. The
                // LinkMac setter is not called, so this class raises no LinkMac PropertyChanged
                // here.
                LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                StartStrobe = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("StartStrobe");
            }
            try
            {
                EndStrobe = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EndStrobe");
            }
        }

        /// <summary>
        /// This is the label's length plus 1 + 6 + 4 + 4 = 15 fixed bytes. For example, a label
        /// that packs to 3 bytes gives 18. The 6 is hard-coded, so it must agree with what
        /// MacAddress.Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += Target.GetByteLength();
            byteLength += 1;
            byteLength += 6;
            byteLength += 4;
            byteLength += 4;

            return byteLength;
        }
    }


    /// <summary>
    /// <para>Get Optical Monitoring Control</para>
    /// <para>Manage OLT optical power monitoring current control</para>
    /// </summary>
    public class GetOpticalMonitoringControlResponse : GetOpticalMonitoringControlResponseBase, IMessageResponse, ICloneable, IEquatable<GetOpticalMonitoringControlResponse>
    {
        /// <summary />
        public GetOpticalMonitoringControlResponse()
        {
        }

        /// <summary>
        /// Same ID as the request, so both halves of the exchange share 0x01c5.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x01c5; }
        }

        #region IEquatable<GetOpticalMonitoringControlResponse> Members

        /// <summary />
        public bool Equals(GetOpticalMonitoringControlResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;
            bool result = true;

            result = result && base.Equals(other);

            return result;
        }

        #endregion
        #region IPackable Members

        /// <see cref="PackableBase.Pack"/>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <see cref="PackableBase.Unpack"/>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteLength = 0;

            byteLength += base.GetByteLength();

            return byteLength;
        }

        #endregion

        #region ICloneable Members

        /// <summary />
        public GetOpticalMonitoringControlResponse Clone
        ()
        {
            var clone = new GetOpticalMonitoringControlResponse();
            clone.Target = (TaggedLabelBase)Target.Clone();
            clone.NewRunMode = NewRunMode;
            // The MAC is copied through Clone, so the clone does not share the MacAddress
            // instance.
            clone.LinkMac = LinkMac.Clone();
            clone.StartStrobe = StartStrobe;
            clone.EndStrobe = EndStrobe;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Used by the descriptor's response converter. It turns a read-back of the settings into a
        /// Set request carrying all five fields, with the label and MAC cloned.
        /// </summary>
        public SetOpticalMonitoringControlRequest ToSetRequest()
        {
            var clone = new SetOpticalMonitoringControlRequest();
            clone.Target = (TaggedLabelBase)Target.Clone();
            clone.NewRunMode = NewRunMode;
            clone.LinkMac = LinkMac.Clone();
            clone.StartStrobe = StartStrobe;
            clone.EndStrobe = EndStrobe;
            return clone;
        }

    }

    /// <summary>
    /// Registers this message with the framework: the request and response types, ID 0x01c5, name,
    /// title, description and category.
    /// </summary>
    class GetOpticalMonitoringControlDescriptor : MessageDescriptor
    {
        public GetOpticalMonitoringControlDescriptor
            ()
            : base(typeof(GetOpticalMonitoringControlRequest),
                   typeof(GetOpticalMonitoringControlResponse),
                   0x01c5,
                   "GetOpticalMonitoringControl",
                   "Get Optical Monitoring Control",
                   "Manage OLT optical power monitoring current control",
                   Categories.OltLowLevel)
        { }

        /// <summary>
        /// A new array is built on each access, so callers never share converter instances.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts to a message with ID 0x01c6, using the static helper below.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOpticalMonitoringControlRequest, SetOpticalMonitoringControlResponse>
                        ("Set Optical Monitoring Control Response", 0x01c6, ToSetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOpticalMonitoringControlResponse, SetOpticalMonitoringControlRequest>
                        ("Set Optical Monitoring Control Request", 0x01c6, ToSetRequest),
                };
            }
        }

        private static SetOpticalMonitoringControlResponse ToSetResponse(GetOpticalMonitoringControlRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOpticalMonitoringControlRequest ToSetRequest(GetOpticalMonitoringControlResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Target is listed once, though it belongs to both request and response. Its descriptor
        /// handles both parent types.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOpticalMonitoringControl_IDField_TargetFieldDescriptor(),
                new GetOpticalMonitoringControl_Response_NewRunModeFieldDescriptor(),
                new GetOpticalMonitoringControl_Response_LinkMacFieldDescriptor(),
                new GetOpticalMonitoringControl_Response_StartStrobeFieldDescriptor(),
                new GetOpticalMonitoringControl_Response_EndStrobeFieldDescriptor(),
            };
        }

        /// <summary>
        /// Target is the only ID field, which matches the single field that SendResult checks.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOpticalMonitoringControl_IDField_TargetFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request's only field is the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOpticalMonitoringControl_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOpticalMonitoringControl_IDField_TargetFieldDescriptor(),
                new GetOpticalMonitoringControl_Response_NewRunModeFieldDescriptor(),
                new GetOpticalMonitoringControl_Response_LinkMacFieldDescriptor(),
                new GetOpticalMonitoringControl_Response_StartStrobeFieldDescriptor(),
                new GetOpticalMonitoringControl_Response_EndStrobeFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Takes two parent types, so one descriptor reads and writes Target on both the request base
    /// and the response base. Writes go through the setters, so null throws.
    /// </summary>
    class GetOpticalMonitoringControl_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetOpticalMonitoringControlRequestBase, GetOpticalMonitoringControlResponseBase>
    {
        public GetOpticalMonitoringControl_IDField_TargetFieldDescriptor
            ()
            : base("Target",
                   "Target",
                   "Target OLT EPON port")
        { }

        public override TaggedLabelBase GetValue(GetOpticalMonitoringControlRequestBase parent) { return parent.Target; }
        public override void SetValue(GetOpticalMonitoringControlRequestBase parent, TaggedLabelBase value) { parent.Target = value; }

        public override TaggedLabelBase GetValue(GetOpticalMonitoringControlResponseBase parent) { return parent.Target; }
        public override void SetValue(GetOpticalMonitoringControlResponseBase parent, TaggedLabelBase value) { parent.Target = value; }
    }

    /// <summary>
    /// Applies only to the response base. The request has no run mode.
    /// </summary>
    class GetOpticalMonitoringControl_Response_NewRunModeFieldDescriptor : FieldDescriptor<OltOpticalRunMode, GetOpticalMonitoringControlResponseBase>
    {
        public GetOpticalMonitoringControl_Response_NewRunModeFieldDescriptor()
            : base("NewRunMode",
                   "New Run Mode",
                   "New run mode for collection of rx power stats")
        { }

        public override OltOpticalRunMode GetValue(GetOpticalMonitoringControlResponseBase parent) { return parent.NewRunMode; }
        public override void SetValue(GetOpticalMonitoringControlResponseBase parent, OltOpticalRunMode value) { parent.NewRunMode = value; }
    }

    /// <summary>
    /// SetValue goes through the LinkMac setter, so a null value throws ArgumentNullException.
    /// </summary>
    class GetOpticalMonitoringControl_Response_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, GetOpticalMonitoringControlResponseBase>
    {
        public GetOpticalMonitoringControl_Response_LinkMacFieldDescriptor()
            : base("LinkMac",
                   "Link MAC",
                   "Link MAC Address -- Ignored if run mode is not 'single'")
        { }

        public override MacAddress GetValue(GetOpticalMonitoringControlResponseBase parent) { return parent.LinkMac; }
        public override void SetValue(GetOpticalMonitoringControlResponseBase parent, MacAddress value) { parent.LinkMac = value; }
    }

    class GetOpticalMonitoringControl_Response_StartStrobeFieldDescriptor : FieldDescriptor<uint, GetOpticalMonitoringControlResponseBase>
    {
        public GetOpticalMonitoringControl_Response_StartStrobeFieldDescriptor()
            : base("StartStrobe",
                   "Start Strobe",
                   "Start strobe (1st strobe)")
        { }

        public override uint GetValue(GetOpticalMonitoringControlResponseBase parent) { return parent.StartStrobe; }
        public override void SetValue(GetOpticalMonitoringControlResponseBase parent, uint value) { parent.StartStrobe = value; }
    }

    class GetOpticalMonitoringControl_Response_EndStrobeFieldDescriptor : FieldDescriptor<uint, GetOpticalMonitoringControlResponseBase>
    {
        public GetOpticalMonitoringControl_Response_EndStrobeFieldDescriptor()
            : base("EndStrobe",
                   "End Strobe",
                   "End strobe (2nd strobe)")
        { }

        public override uint GetValue(GetOpticalMonitoringControlResponseBase parent) { return parent.EndStrobe; }
        public override void SetValue(GetOpticalMonitoringControlResponseBase parent, uint value) { parent.EndStrobe = value; }
    }

}
