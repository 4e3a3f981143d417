using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes message 474; its converters turn a get into the matching set message 475 and back.
    /// </summary>
    internal sealed class GetFecModeDescriptor : MessageDescriptor
    {
        public override System.Type RequestType
        {
            get
            {
                return typeof(GetFecModeRequest);
            }
        }

        public override System.Type ResponseType
        {
            get
            {
                return typeof(GetFecModeResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                return 474;
            }
        }

        public override string ShortName
        {
            get
            {
                return "GetFecMode";
            }
        }

        public override string LongName
        {
            get
            {
                return "Get FEC Mode";
            }
        }

        public override string Description
        {
            get
            {
                return "Control FEC on a per-ONU or per-link basis";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.NetworkParams;
            }
        }

        /// <summary>
        /// A get request becomes a set response that carries only the same target, since a set
        /// response has no FEC flags.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                    {
                        new MessageConverter<GetFecModeRequest, SetFecModeResponse>(
                              "To Set FEC Mode Response", 
                              475, 
                              new MessagePartConverter<GetFecModeRequest, SetFecModeResponse>(ToSetResponse))
                    };
            }
        }

        /// <summary>
        /// A get response becomes a set request with the target and both flags, so a read state can
        /// be written back as it is.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                    {
                        new MessageConverter<GetFecModeResponse, SetFecModeRequest>(
                              "To Set FEC Mode Request", 
                              475, 
                              new MessagePartConverter<GetFecModeResponse, SetFecModeRequest>(ToSetRequest))
                    };
            }
        }

        private static SetFecModeResponse ToSetResponse(GetFecModeRequest source)
        {
          return source.ToSetResponse();
        }
        private static SetFecModeRequest ToSetRequest(GetFecModeResponse source)
        {
          return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new UpstreamFecEnabledResponseFieldDescriptor(),
                    new DownstreamFecEnabledResponseFieldDescriptor()
                };
        }
         
        /// <summary>
        /// Target is the only ID field; the two flags appear only in the response list because the
        /// get request carries none.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor()
                };
        }
         
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor()
                };
        }
         
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new UpstreamFecEnabledResponseFieldDescriptor(),
                    new DownstreamFecEnabledResponseFieldDescriptor()
                };
        }
         
        /// <summary>
        /// Serves all four FEC messages, since each of them carries a target.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get
                {
                    return "Target";
                }
            }
         
            public override string LongName
            {
                get
                {
                    return "Target";
                }
            }
         
            public override string Description
            {
                get
                {
                    return "Target ONU or ONU logical link";
                }
            }
         
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Order matters only for clarity: the four types are distinct sealed classes, so
                // at most one branch can match.
                if (parent != null && typeof(GetFecModeRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    return ((GetFecModeRequest)parent).Target;
                if (parent != null && typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    return ((GetFecModeResponse)parent).Target;
                if (parent != null && typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    return ((SetFecModeRequest)parent).Target;
                if (parent != null && typeof(SetFecModeResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    return ((SetFecModeResponse)parent).Target;
                // Any other parent type throws rather than returning a null target.
                throw new ArgumentException("parent was not of correct type for this field");
            }
         
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetFecModeRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    ((GetFecModeRequest)parent).Target = value;
                else if (parent != null && typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    ((GetFecModeResponse)parent).Target = value;
                else if (parent != null && typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    ((SetFecModeRequest)parent).Target = value;
                else if (parent != null && typeof(SetFecModeResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    ((SetFecModeResponse)parent).Target = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only the get response and the set request carry the upstream flag, so other parents
        /// throw.
        /// </summary>
        private class UpstreamFecEnabledResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get
                {
                    return "UpstreamFecEnabled";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Upstream Fec Enabled";
                }
            }

            public override string Description
            {
                get
                {
                    return "Is FEC enabled upstream?";
                }
            }

            /// <summary>
            /// A get request or set response passed here throws ArgumentException, as neither has
            /// this flag.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    return ((GetFecModeResponse)parent).UpstreamFecEnabled;
                if (parent != null && typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    return ((SetFecModeRequest)parent).UpstreamFecEnabled;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    ((GetFecModeResponse)parent).UpstreamFecEnabled = value;
                else if (parent != null && typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    ((SetFecModeRequest)parent).UpstreamFecEnabled = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Same two parent types as the upstream flag, read and written independently.
        /// </summary>
        private class DownstreamFecEnabledResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get
                {
                    return "DownstreamFecEnabled";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Downstream Fec Enabled";
                }
            }

            public override string Description
            {
                get
                {
                    return "Is FEC enabled downstream?";
                }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    return ((GetFecModeResponse)parent).DownstreamFecEnabled;
                if (parent != null && typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    return ((SetFecModeRequest)parent).DownstreamFecEnabled;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    ((GetFecModeResponse)parent).DownstreamFecEnabled = value;
                else if (parent != null && typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
                    ((SetFecModeRequest)parent).DownstreamFecEnabled = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }

    /// <summary>
    /// This class defines data to be sent to the EPL via a <see cref="GetFecModeRequest.Send(OltCommunicationLib.OltCommunication)"/> message.
    /// </summary>
    public sealed class GetFecModeRequest : PackableBase, IMessageRequest, IEquatable<GetFecModeRequest>
    {
        /// <summary>
        /// Never null: it starts as TaggedLabelUnknown and the setter rejects null.
        /// </summary>
        TaggedLabelBase target;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetFecModeRequest"/> class.
        /// </summary>
        public GetFecModeRequest()
            : base()
        {
            // The placeholder keeps Pack, Equals and Clone from dereferencing null before a real
            // target is set.
            target = new TaggedLabelUnknown();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetFecModeRequest"/> class.
        /// </summary>
        /// <param name="target">Target ONU or ONU logical link.</param>
        public GetFecModeRequest(TaggedLabelBase target)
            : this()
        {
            // Goes through the property so a null argument throws ArgumentNullException.
            this.Target = target;
        }

        /// <summary>
        /// Target ONU or ONU logical link.
        /// <para>
        /// Size: <see cref="TaggedLabelBase"/> 
        /// <br/>Range: Any <see cref="TaggedLabel"/> but <see cref="TaggedLabelUnknown"/>
        /// </para>
        /// </summary>
        /// <exception cref="System.ArgumentNullException">If assigned value is null.</exception>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
            }
        }

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get { return 474; }
        }

        #endregion

        /// <summary>
        /// Sends this message with no timeout.  This direct send should be used when no event notifications are to be sent to other hosts.
        /// The Request and Response property of the returned <see cref="SendResult"/> object can be used to 
        /// inspect what was sent and what was returned.
        /// </summary>
        /// <param name="olt">Communications device.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response instance is passed in for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new GetFecModeResponse()));
        }

        /// <summary>
        /// Sends this message with the specified timeout.  This direct send should be used when no event notifications are to be sent to other hosts.
        /// The Request and Response property of the returned <see cref="SendResult"/> object can be used to 
        /// inspect what was sent and what was returned.
        /// </summary>
        /// <param name="olt">Communications device.</param>
        /// <param name="timeout">Timeout for operation.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetFecModeResponse(), timeout));
        }

        /// <summary>
        /// Sends this message with the specified timeout in milliseconds.  This direct send should be used 
        /// when no event notifications are to be sent to other hosts.
        /// The Request and Response property of the returned <see cref="SendResult"/> object can be used to 
        /// inspect what was sent and what was returned.
        /// </summary>
        /// <param name="olt">Communications device.</param>
        /// <param name="timeoutMs">Timeout in milliseconds for operation.</param>
        /// <returns>The result of the operation.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetFecModeResponse(), timeoutMs));
        }

        /// <summary>
        /// The class contains the result of <see cref="GetFecModeRequest.Send(OltCommunicationLib.OltCommunication)"/> and related functions
        /// as well as a strongly typed Request and Response (<see cref="GetFecModeRequest"/> and <see cref="GetFecModeResponse"/>) objects.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only on success: a reply for a different target throws instead of being returned
                // as a valid result.
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            /// <summary>
            /// Type-safe Request Message.
            /// </summary>
            public new GetFecModeRequest Request
            {
                // The cast holds because Send always pairs this request with a GetFecModeResponse.
                get { return (GetFecModeRequest)base.Request; }
            }

            /// <summary>
            /// Type-safe Response Message.
            /// </summary>
            public new GetFecModeResponse Response
            {
                get { return (GetFecModeResponse)base.Response; }
            }
        }
        #region IEquatable<GetFecModeRequest> Members

        /// <summary>
        /// <inheritdocs cref="IEquatable{T}.Equals(T)" />
        /// <para>
        /// Returns true if all members of both instances match.
        /// </para>
        /// </summary>
        /// <param name="other">A object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(GetFecModeRequest other)
        {
            if (other == null) return false;

            // Only the target is compared, as it is the only field; a null other gives false.
            if (!Target.Equals(other.Target))
                return false;
            return true;
        }

        #endregion

        #region PackableBase Members

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <param name="writer"><inheritdocs/></param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire form is exactly the packed target, so GetByteLength must match Pack field
            // for field.
            this.Target.Pack(writer);
        }

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <param name="reader"><inheritdocs/></param>
        public override void Unpack(BinaryReader reader)
        {
            // The label type comes from the stream; a null result would throw in the Target
            // setter.
            this.Target = TaggedLabelBase.StaticUnpack(reader);
        }

        /// <summary>
        /// <inheritdocs/>
        /// </summary>
        /// <returns><inheritdocs/></returns>
        public int GetByteLength()
        {
            int result = 0;
            // The total equals the target's own length, since nothing else is packed.
            result += this.Target.GetByteLength();
            return result;
        }


        #endregion


        #region ICloneable<GetFecModeRequest> Members

        /// <summary>
        /// <inheritdocs cref="ICloneable.Clone" />
        /// <para>
        /// All perimeters will be cloned if clone is implemented).
        /// </para>
        /// </summary>
        /// <returns>A new instance, deep-cloned from the original.</returns>
        public new GetFecModeRequest Clone()
        {
            GetFecModeRequest clone = new GetFecModeRequest();
            // The target is cloned so the copy and the original never share a label.
            clone.Target = (TaggedLabelBase)this.Target.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// The set response receives a cloned target only; it has no FEC flags to copy.
        /// </summary>
        public SetFecModeResponse ToSetResponse()
        {
          SetFecModeResponse setResponse = new SetFecModeResponse();
          setResponse.Target = (TaggedLabelBase)this.Target.Clone();
          return setResponse;
        }
    }
}
