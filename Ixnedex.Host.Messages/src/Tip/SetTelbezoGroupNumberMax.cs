/*
 * Provides a base holding only a TargetPort, the set response built on it, and the descriptor for
 * message 283, which sets the maximum number of groups for a port. The base keeps TargetPort
 * non-null: the constructor fills in a default label and the setter rejects null. Pack, Unpack and
 * GetByteLength all work on that single label. The response adds the message ID, cloning and
 * conversion to the get request. The descriptor lists TargetPort as the ID field and MaxGroups as
 * request data, and maps the set messages to get message 282.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Derived classes override Pack, Unpack and GetByteLength and call these base versions for the
    /// TargetPort bytes.
    /// </summary>
    public class GetTelbezoGroupNumberMaxRequestBase : PackableNotifyBase,  IEquatable<GetTelbezoGroupNumberMaxRequestBase>
    {
        private TelbezoOnuPortLabelBase targetPort;

        public GetTelbezoGroupNumberMaxRequestBase()
        {
            // A TelbezoOnuPortLabel21 default means Pack, Equals and GetByteLength can run before
            // any port is assigned.
            targetPort = new TelbezoOnuPortLabel21();
        }

        public GetTelbezoGroupNumberMaxRequestBase(TelbezoOnuPortLabelBase targetPort): this()
        {
            TargetPort = targetPort;
        }

        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                // Assigning the same reference returns at once with no PropertyChanged event; an
                // equal but distinct label still counts as a change.
                if (ReferenceEquals(value, TargetPort)) { return; }
                // The reference check comes first, but the current value is never null, so a null
                // argument always reaches this throw.
                if (value == null) { throw new System.ArgumentNullException(); } 
                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }

        public bool Equals(GetTelbezoGroupNumberMaxRequestBase other)
        {
            if (other == null) { return false; }
            // Equality depends only on TargetPort; its own Equals decides.
            return TargetPort.Equals(other.TargetPort);
        }

        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // The label is read by the static unpacker and assigned through the setter, so
            // PropertyChanged fires. A MessageUnpackException is rethrown naming TargetPort
            // together with the inner FailurePath; other exceptions pass through unchanged.
            try { TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); } catch (MessageUnpackException e) { throw new MessageUnpackException("TargetPort", e.FailurePath); }
        }

        /// <summary>
        /// Virtual so derived classes can add the lengths of their own fields to this total.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // Reads the field directly and needs the label to implement IHasByteLength; otherwise
            // the cast throws InvalidCastException.
            byteLength += ((IHasByteLength)targetPort).GetByteLength(); // TargetPort
            return byteLength;
        }
    }

    public class SetTelbezoGroupNumberMaxResponse : GetTelbezoGroupNumberMaxRequestBase, IMessageResponse, IEquatable<SetTelbezoGroupNumberMaxResponse>
    {
        /// <summary>
        /// Constructs a new SetTelbezoGroupNumberMaxResponse instance
        /// </summary>
        public SetTelbezoGroupNumberMaxResponse(): base()
        {}

        /// <summary>
        /// Explicit interface implementation; the descriptor below registers the same 283.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 283;
            }
        }

        /// <summary>
        /// A null argument gives false; otherwise only TargetPort is compared.
        /// </summary>
        public bool Equals(SetTelbezoGroupNumberMaxResponse other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Adds no bytes, so the length is the TargetPort label's length.
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// TargetPort is cloned so the copy can change without affecting this response.
        /// </summary>
        public SetTelbezoGroupNumberMaxResponse Clone()
        {
            var result = new SetTelbezoGroupNumberMaxResponse();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a get request for the same port from a cloned label.
        /// </summary>
        public GetTelbezoGroupNumberMaxRequest ToGetRequest()
        {
            var result = new GetTelbezoGroupNumberMaxRequest();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return result;
        }
    }

    internal class SetTelbezoGroupNumberMaxDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers the request and response types under ID 283, with a name, a short label, a
        /// description and the Telbezo category.
        /// </summary>
        public SetTelbezoGroupNumberMaxDescriptor(): base(
            typeof(SetTelbezoGroupNumberMaxRequest),
            typeof(SetTelbezoGroupNumberMaxResponse),
            283,
            "SetTelbezoGroupNumberMax",
            "TELBEZO Set Group Number Max",
            "Manage the maximum number of groups that can join a port",
            Categories.Telbezo)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // Turns a set request into a get response, labelled with get message ID 282.
                yield return new MessageConverter<SetTelbezoGroupNumberMaxRequest, GetTelbezoGroupNumberMaxResponse>("TELBEZO Get Group Number Max Response", 282, ToGetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                yield return new MessageConverter<SetTelbezoGroupNumberMaxResponse, GetTelbezoGroupNumberMaxRequest>("TELBEZO Get Group Number Max Request", 282, ToGetRequest);
            }
        }

        private static GetTelbezoGroupNumberMaxResponse ToGetResponse(SetTelbezoGroupNumberMaxRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezoGroupNumberMaxRequest ToGetRequest(SetTelbezoGroupNumberMaxResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Yields new descriptors for TargetPort and MaxGroups each time it is enumerated.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor();
            yield return new GetTelbezoGroupNumberMax_Response_MaxGroupsFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor();
        }

        /// <summary>
        /// The request sends the port together with the maximum group count.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor();
            yield return new GetTelbezoGroupNumberMax_Response_MaxGroupsFieldDescriptor();
        }

        /// <summary>
        /// The response echoes only the port, like the response class above.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor();
        }
    }
}
