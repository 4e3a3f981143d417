/*
 * Defines the request and response for message 476, which asks whether FEC is supported for one
 * Target label, plus the descriptor classes that expose their fields by name. A caller fills
 * Target on a GetFecAbilityRequest and calls Send or TrySend. The connection is handed a fresh
 * GetFecAbilityResponse to fill, and SendResult then checks that the reply's Target equals the
 * request's. Both messages write Target first, and the response adds two one-byte booleans after
 * it, so Pack, Unpack and GetByteLength must change together. The descriptor lists the same fields
 * in that order and marks Target as the identifying field shared by request and response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetFecAbilityRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetFecAbilityRequest>
    {
        /// <summary>
        /// Never null once constructed: the constructor seeds it with a TaggedLabelUnknown and the
        /// Target setter rejects null, so Pack, GetByteLength and Equals can call into it directly.
        /// </summary>
        private TaggedLabelBase target;
        

        public GetFecAbilityRequest()
        {
        target = new TaggedLabelUnknown();
        }

        /// <summary>
        /// Assigns through the Target setter, so a null argument throws ArgumentNullException
        /// instead of being stored.
        /// </summary>
        public GetFecAbilityRequest(TaggedLabelBase target)
            : this()
        {
            Target = target;
        }

        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // An equal value returns early, so an assignment that changes nothing raises no
                // PropertyChanged event.
                if (value == Target)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        ushort IMessagePart.MessageID
        {
            // Must match the identifier passed to GetFecAbilityDescriptor and the one on
            // GetFecAbilityResponse; request and reply share the value.
            get { return 476; }
        }

        #region ISendMessageRequest<GetFecAbilityRequest> Members

        /// <summary>
        /// Wraps the connection's result and adds typed Request and Response accessors over the
        /// base ones.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only a successful reply is checked: if its Target does not Equal the request's,
                // construction throws IDFieldMismatchException, so even TrySend can throw in this
                // case.
                if(IsSuccess) if(!Request.Target.Equals(Response.Target))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            public new GetFecAbilityRequest Request
            {
                get { return (GetFecAbilityRequest)base.Request; }
            }

            public new GetFecAbilityResponse Response
            {
                get { return (GetFecAbilityResponse)base.Response; }
            }
        }

        /// <summary>
        /// Hands the connection an empty GetFecAbilityResponse to receive the reply; errors other
        /// than a Target mismatch are left in the result for the caller to inspect.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetFecAbilityResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only by calling ThrowErrorExceptions on the result before
            // returning it; the timeout overloads below follow the same pairing.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetFecAbilityResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetFecAbilityResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable<GetFecAbilityRequest> Members

        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals", Justification = "No value comparisons done on subclass Request")]
        [SuppressMessage("Microsoft.Usage", "CA2218:OverrideGetHashCodeOnOverridingEquals", Justification = "No adding/removing to hashtables planned.")]
        public bool Equals(GetFecAbilityRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.Target.Equals(other.Target));
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
        // The request body is only the packed Target; Unpack and GetByteLength mirror this.
        Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
        try
        {
            // Going through the setter raises PropertyChanged when the decoded label differs from
            // the current one.
            Target = TaggedLabelBase.StaticUnpack(reader);
        }
        catch (MessageUnpackException e)
        {
            // Rethrows with the field name Target plus the inner failure path, so the error shows
            // where decoding stopped inside the label.
            throw new MessageUnpackException("Target", e.FailurePath);
        }
        }

        public virtual int GetByteLength()
        {
        int length = 0;
        // The total is just the packed size of Target, since nothing else is written.
        length += Target.GetByteLength();
        return length;
        }

        #region ICloneable Members
        public GetFecAbilityRequest Clone()
        {
            GetFecAbilityRequest clone = new GetFecAbilityRequest();

            // Target is cloned rather than shared, so editing the copy's label leaves this request
            // untouched.
            clone.Target = (TaggedLabelBase)Target.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    };


    public class GetFecAbilityResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetFecAbilityResponse>
    {
        /// <summary>
        /// Kept non-null by the same rule as on the request.
        /// </summary>
        private TaggedLabelBase target;

        private bool upstreamFecSupported;

        private bool downstreamFecSupported;

        public GetFecAbilityResponse()
        {
        // Defaults are an unknown target and both flags false, which is what a reply holds before
        // Unpack fills it.
        target = new TaggedLabelUnknown();

        upstreamFecSupported = false;

        downstreamFecSupported = false;
        }

        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == Target)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        // Is FEC supported upstream?
        public bool UpstreamFecSupported
        {
            get { return upstreamFecSupported; }
            set
            {
                if (value == UpstreamFecSupported)
                {
                    return;
                }
                upstreamFecSupported = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpstreamFecSupported"));
            }
        }

        // Is FEC supported downstream?
        public bool DownstreamFecSupported
        {
            get { return downstreamFecSupported; }
            set
            {
                if (value == DownstreamFecSupported)
                {
                    return;
                }
                downstreamFecSupported = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DownstreamFecSupported"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 476; }
        }

        #region IEquatable<GetFecAbilityResponse> Members

        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals", Justification = "No value comparisons done on subclass Response")]
        [SuppressMessage("Microsoft.Usage", "CA2218:OverrideGetHashCodeOnOverridingEquals", Justification = "No adding/removing to hashtables planned.")]
        public bool Equals(GetFecAbilityResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Two responses are equal only when Target and both flags all match.
            return 
                    (this.Target.Equals(other.Target)) &&
                    (this.UpstreamFecSupported.Equals(other.UpstreamFecSupported)) &&
                    (this.DownstreamFecSupported.Equals(other.DownstreamFecSupported));
        }

        #endregion

        /// <summary>
        /// Wire order is Target, then UpstreamFecSupported, then DownstreamFecSupported;
        /// BinaryWriter writes each bool as a single byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        Target.Pack(writer);
        writer.Write(UpstreamFecSupported);
        writer.Write(DownstreamFecSupported);
        }

        public override void Unpack(BinaryReader reader)
        {
        try
        {
            // If Target fails to decode, the flags are not read and keep their previous values.
            Target = TaggedLabelBase.StaticUnpack(reader);
        }
        catch (MessageUnpackException e)
        {
            throw new MessageUnpackException("Target", e.FailurePath);
        }

        try
        {
            // Any read failure here, such as running out of bytes, is replaced by a
            // MessageUnpackException naming the field, and the original exception is dropped.
            UpstreamFecSupported = reader.ReadBoolean();
        }
        catch (Exception)
        {
            throw new MessageUnpackException("UpstreamFecSupported");
        }

        try
        {
            DownstreamFecSupported = reader.ReadBoolean();
        }
        catch (Exception)
        {
            throw new MessageUnpackException("DownstreamFecSupported");
        }
        }

        public virtual int GetByteLength()
        {
        int length = 0;
        length += Target.GetByteLength();
        // Two one-byte flags follow Target; for example, a Target that packs to 4 bytes gives a
        // length of 4 + 1 + 1 = 6.
        length += 1;
        length += 1;
        return length;
        }

        #region ICloneable
        public GetFecAbilityResponse Clone()
        {
            GetFecAbilityResponse clone = new GetFecAbilityResponse();

            // Deep-copies the label; the two flags are value types and copy directly.
            clone.Target = (TaggedLabelBase)Target.Clone();

            clone.UpstreamFecSupported = UpstreamFecSupported;

            clone.DownstreamFecSupported = DownstreamFecSupported;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    };


    /// <summary>
    /// Registers the GetFecAbility request and response types under id 476 with display name,
    /// description and category, and lists which fields each side carries.
    /// </summary>
    internal class GetFecAbilityDescriptor : MessageDescriptor
    {
        public GetFecAbilityDescriptor()
            : base(typeof(GetFecAbilityRequest), typeof(GetFecAbilityResponse), (ushort)476 , "GetFecAbility", "Get FEC Ability", "Get whether or not FEC is supported on a per-ONU or per-link basis", Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters 
        {
            get
            {
                // No converters are supplied for either direction; each call returns a new empty
                // array.
                return new IMessageConverter[]{};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters 
        {
            get
            {
                return new IMessageConverter[]{};
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
        // Fields are listed in the same order the response's Pack writes them.
        return 
            new IFieldDescriptor[]{
                new GetFecAbility_IDField_TargetFieldDescriptor(),
                new GetFecAbility_Response_UpstreamFecSupportedFieldDescriptor(),
                new GetFecAbility_Response_DownstreamFecSupportedFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
        // Target is the only ID field, matching the check made in SendResult.
        return 
            new IFieldDescriptor[]{
                new GetFecAbility_IDField_TargetFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
        return 
            new IFieldDescriptor[]{
                new GetFecAbility_IDField_TargetFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
        // The response repeats the request's Target and adds both flags.
        return 
            new IFieldDescriptor[]{
                new GetFecAbility_IDField_TargetFieldDescriptor(),
                new GetFecAbility_Response_UpstreamFecSupportedFieldDescriptor(),
                new GetFecAbility_Response_DownstreamFecSupportedFieldDescriptor()
            };
        }
    };


    /// <summary>
    /// Takes both message types because Target appears in the request and the response; each
    /// SetValue goes through the Target setter and so rejects null.
    /// </summary>
    internal class GetFecAbility_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetFecAbilityRequest, GetFecAbilityResponse>
    {
        public GetFecAbility_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target ONU or ONU logical link")
        {
        }

        public override TaggedLabelBase GetValue(GetFecAbilityRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetFecAbilityRequest parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }

        public override TaggedLabelBase GetValue(GetFecAbilityResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetFecAbilityResponse parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    };

    /// <summary>
    /// Reads and writes the upstream flag on the response only, since the request has no such
    /// field.
    /// </summary>
    internal class GetFecAbility_Response_UpstreamFecSupportedFieldDescriptor : FieldDescriptor<bool, GetFecAbilityResponse>
    {
        public GetFecAbility_Response_UpstreamFecSupportedFieldDescriptor()
            : base("UpstreamFecSupported", "Upstream Fec Supported", "Is FEC supported upstream?")
        {
        }

        public override bool GetValue(GetFecAbilityResponse parent)
        {
            return parent.UpstreamFecSupported;
        }

        public override void SetValue(GetFecAbilityResponse parent, bool value)
        {
            parent.UpstreamFecSupported = value;
        }
    };

    /// <summary>
    /// Counterpart of the upstream descriptor, for the downstream flag.
    /// </summary>
    internal class GetFecAbility_Response_DownstreamFecSupportedFieldDescriptor : FieldDescriptor<bool, GetFecAbilityResponse>
    {
        public GetFecAbility_Response_DownstreamFecSupportedFieldDescriptor()
            : base("DownstreamFecSupported", "Downstream Fec Supported", "Is FEC supported downstream?")
        {
        }

        public override bool GetValue(GetFecAbilityResponse parent)
        {
            return parent.DownstreamFecSupported;
        }

        public override void SetValue(GetFecAbilityResponse parent, bool value)
        {
            parent.DownstreamFecSupported = value;
        }
    };

}
