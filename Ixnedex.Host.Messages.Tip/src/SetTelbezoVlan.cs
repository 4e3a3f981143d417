/*
 * Defines message number 273, which sends a VLAN configuration for one ONU port: the request
 * carries the port label and a TelbezoOnuPortVlanTlv config, and the reply echoes only the label.
 * Send passes the request and a fresh response to an OltCommunication. SendResult throws
 * IDFieldMismatchException when a successful reply names a different port. The request packs label
 * then config, and on unpack the config is rebuilt by TelbezoOnuPortVlanTlv.StaticUnpack, so its
 * concrete type comes from the reader. Each side also converts into a GetTelbezoVlan message, and
 * SetTelbezoVlanDescriptor exposes those converters plus field accessors that accept the
 * GetTelbezoVlan types too.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetTelbezoVlanRequest
        : PackableBase, IMessageRequest, IEquatable<SetTelbezoVlanRequest>
    {
        /// <summary>
        /// Never null: created in the constructor and guarded by the setter.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;
        /// <summary>
        /// Typed as the base TelbezoOnuPortVlanTlv, so it may hold any subclass. Pack,
        /// GetByteLength, Clone and Equals all dispatch through whichever subclass is held.
        /// </summary>
        private TelbezoOnuPortVlanTlv config;

        public SetTelbezoVlanRequest()
        {
            targetPort = new TelbezoOnuPortLabel();
            // Starts as a TelbezoOnuPortVlanUnknown so a freshly built request already has a config
            // that can pack, clone and compare.
            config = new TelbezoOnuPortVlanUnknown();
        }

        /// <summary>
        /// Both values go through their setters, port first, so a null for either argument throws
        /// ArgumentNullException. The setters keep the given objects rather than copies.
        /// </summary>
        public SetTelbezoVlanRequest(TelbezoOnuPortLabel targetPort, TelbezoOnuPortVlanTlv config)
            : this()
        {
            TargetPort = targetPort;
            Config = config;
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }

            set
            {
                if (ReferenceEquals(value, null))
                {
                    throw new ArgumentNullException();
                }

                targetPort = value;
            }
        }

        /// <summary>
        /// Replacing Config can change the wire layout after the label, because Pack and
        /// GetByteLength both defer to the held subclass.
        /// </summary>
        public TelbezoOnuPortVlanTlv Config
        {
            get
            {
                return config;
            }

            set
            {
                if (ReferenceEquals(value, null))
                {
                    throw new ArgumentNullException();
                }

                config = value;
            }
        }

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 273;
            }
        }

        /// <summary>
        /// Each overload pairs this request with a new, empty SetTelbezoVlanResponse. They differ
        /// only in how a timeout, if any, reaches olt.Send.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezoVlanResponse()));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoVlanResponse(), timeout));
        }
	    public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoVlanResponse(), timeoutMs));
        }

        public sealed class SendResult
            : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The port is compared only on success. A failed result is wrapped without any
                // check.
                if (IsSuccess)
                {
                    // The reply's only field is its label, so this comparison is the whole
                    // consistency check. A mismatch puts both labels into the exception text.
                    if (Request.TargetPort.Equals(Response.TargetPort) == false)
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                            Request.TargetPort, Response.TargetPort
                            ));
                    }
                }
            }

            /// <summary>
            /// The casts throw InvalidCastException if the base result holds another type.
            /// </summary>
            public new SetTelbezoVlanRequest Request
            {
                get
                {
                    return (SetTelbezoVlanRequest)base.Request;
                }
            }

            public new SetTelbezoVlanResponse Response
            {
                get
                {
                    return (SetTelbezoVlanResponse)base.Response;
                }
            }
        }

        #region IBytePackable<SetTelbezoVlanRequest> Members

        /// <summary>
        /// Packs SetTelbezoVlanRequest to bytes
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Label first, then the config's own encoding. Unpack must read back in the same
            // order.
            TargetPort.Pack(writer);
            Config.Pack(writer);
        }

        /// <summary>
        /// Unpacks byte data into this object
        /// </summary>
        /// <param name="reader">Source byte data</param>
        public override void Unpack(BinaryReader reader)
        {
            // The label is read in place, but Config is replaced with whatever StaticUnpack builds
            // from the bytes, so after Unpack it may be a different subclass than before. The
            // setter throws ArgumentNullException if StaticUnpack returns null.
            TargetPort.Unpack(reader);
            Config = TelbezoOnuPortVlanTlv.StaticUnpack(reader);
        }

        /// <summary>
        /// The sum of both parts must match what Pack writes. For example, a label of N bytes and a
        /// config of M bytes give N + M.
        /// </summary>
        public int GetByteLength()
        {
            int size = 0;
            size += TargetPort.GetByteLength();
            size += Config.GetByteLength();
            return size;
        }

        #endregion

        /// <summary>
        /// Config.Clone is cast back to TelbezoOnuPortVlanTlv. A config whose Clone returned some
        /// other type would throw InvalidCastException here.
        /// </summary>
        public SetTelbezoVlanRequest Clone()
        {
            SetTelbezoVlanRequest clone = new SetTelbezoVlanRequest();
            clone.TargetPort = this.TargetPort.Clone();
            clone.Config = (TelbezoOnuPortVlanTlv)Config.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// A set request carries the same port and config that a get-VLAN reply would report, so it
        /// converts field for field into a GetTelbezoVlanResponse.
        /// </summary>
        public GetTelbezoVlanResponse ToGetResponse()
        {
            GetTelbezoVlanResponse clone = new GetTelbezoVlanResponse();
            clone.TargetPort = TargetPort.Clone();
            clone.Config = (TelbezoOnuPortVlanTlv)Config.Clone();
            return clone;
        }

        /// <summary>
        /// Config equality is decided by the held config's own Equals, including how it treats two
        /// different subclasses.
        /// </summary>
        public bool Equals(SetTelbezoVlanRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return (TargetPort.Equals(other.TargetPort))
                && (Config.Equals(other.Config))
                ;
        }
    }

    public sealed class SetTelbezoVlanResponse
        : PackableBase, IMessageResponse, IEquatable<SetTelbezoVlanResponse>
    {
        /// <summary>
        /// The reply holds only the port label, and it is never null.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        public SetTelbezoVlanResponse()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }

            set
            {
                if (ReferenceEquals(value, null))
                {
                    throw new ArgumentNullException();
                }

                targetPort = value;
            }
        }

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 273;
            }
        }

        #region IBytePackable<SetTelbezoVlanResponse> Members

        /// <summary>
        /// Packs SetTelbezoVlanResponse to bytes
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The response body is just the packed label, so its length equals
            // TargetPort.GetByteLength.
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks byte data into this object
        /// </summary>
        /// <param name="reader">Source byte data</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }

        public int GetByteLength()
        {
            int size = 0;
            size += TargetPort.GetByteLength();
            return size;
        }

        #endregion

        /// <summary>
        /// Clones the label so the copy does not share it with this response.
        /// </summary>
        public SetTelbezoVlanResponse Clone()
        {
            SetTelbezoVlanResponse clone = new SetTelbezoVlanResponse();
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies only the port label, cloned, into a new GetTelbezoVlanRequest. Any other fields
        /// of that request keep their defaults.
        /// </summary>
        public GetTelbezoVlanRequest ToGetRequest()
        {
            GetTelbezoVlanRequest clone = new GetTelbezoVlanRequest();
            clone.TargetPort = TargetPort.Clone();
            return clone;
        }

        /// <summary>
        /// Equality rests on the label alone, the reply's only field.
        /// </summary>
        public bool Equals(SetTelbezoVlanResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return (TargetPort.Equals(other.TargetPort))
                ;
        }
    }

    /// <summary>
    /// Metadata for generic tooling: names, message number, field accessors and converters for the
    /// SetTelbezoVlan pair.
    /// </summary>
    internal sealed class SetTelbezoVlanDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetTelbezoVlanRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetTelbezoVlanResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 273; }
        }

        public override string ShortName
        {
            get { return "SetTelbezoVlan"; }
        }

        public override string LongName
        {
            get { return "TELBEZO Set VLAN"; }
        }

        public override string Description
        {
            get { return "Manage ONU port VLAN configuration"; }
        }

        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Lets tooling turn a set request into the matching get-VLAN reply under message
                // number GetTelbezoVlan.
                return new IMessageConverter[1] {
                    new MessageConverter<SetTelbezoVlanRequest, GetTelbezoVlanResponse>(
                        "To TELBEZO Get VLAN Response", MessageIDs.GetTelbezoVlan, ToGetResponse),
                        };
            }
        }

        /// <summary>
        /// Pairs with RequestConverters: a set reply becomes a get-VLAN request, registered under
        /// the GetTelbezoVlan message number.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[1] {
                    new MessageConverter<SetTelbezoVlanResponse, GetTelbezoVlanRequest>(
                        "To TELBEZO Get VLAN Request", MessageIDs.GetTelbezoVlan, ToGetRequest),
                        };
            }
        }

        /// <summary>
        /// These static adapters give each converter a method that takes the source message as a
        /// parameter. They forward to the instance methods on the messages.
        /// </summary>
        static private GetTelbezoVlanResponse ToGetResponse(SetTelbezoVlanRequest source)
        {
            return source.ToGetResponse();
        }

        static private GetTelbezoVlanRequest ToGetRequest(SetTelbezoVlanResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The config field appears here even though only the request carries it. Its accessor
        /// rejects SetTelbezoVlanResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[2] {
                    new TargetPortIDFieldDescriptor(),
                    new ConfigResponseFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[1]{
                    new TargetPortIDFieldDescriptor(),
                };
        }

        /// <summary>
        /// The request lists port and config, and the response below lists only the port, matching
        /// what each class packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[2] {
                    new TargetPortIDFieldDescriptor(),
                    new ConfigResponseFieldDescriptor(),
                };
        }

        /// <summary>
        /// The reply carries nothing but the port, which is also the sole ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[1] {
                    new TargetPortIDFieldDescriptor(),
                };
        }
        
        /// <summary>
        /// Reaches the port label on all four VLAN message types (get and set, request and
        /// response). Any other object throws ArgumentException.
        /// </summary>
        private class TargetPortIDFieldDescriptor
            : FieldDescriptor<TelbezoOnuPortLabel>
        {
			public override String ShortName { get { return "TargetPort"; } }
            public override String LongName { get { return "Target Port"; } }
            public override String Description{
                get { return "Target ONU port"; } }

            /// <summary>
            /// Types are tested in a fixed order, get types before set types, and the first match
            /// returns the label object held by that message.
            /// </summary>
            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (ReferenceEquals(parent, null)) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetTelbezoVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoVlanRequest)parent).TargetPort;
                }
                if (parent != null && typeof(GetTelbezoVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoVlanResponse)parent).TargetPort;
                }
                if (parent != null && typeof(SetTelbezoVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoVlanRequest)parent).TargetPort;
                }
                if (parent != null && typeof(SetTelbezoVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoVlanResponse)parent).TargetPort;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the matched type's TargetPort setter. For the two set types shown
            /// here, a null value throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (ReferenceEquals(parent, null)) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetTelbezoVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoVlanRequest)parent).TargetPort = value;
                    return;
                }
                if (parent != null && typeof(GetTelbezoVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoVlanResponse)parent).TargetPort = value;
                    return;
                }
                if (parent != null && typeof(SetTelbezoVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoVlanRequest)parent).TargetPort = value;
                    return;
                }
                if (parent != null && typeof(SetTelbezoVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoVlanResponse)parent).TargetPort = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only GetTelbezoVlanResponse and SetTelbezoVlanRequest carry a config; the other two message
        /// types fall through to ArgumentException.
        /// </summary>
        private class ConfigResponseFieldDescriptor
            : FieldDescriptor<TelbezoOnuPortVlanTlv>
        {
			public override String ShortName { get { return "Config"; } }
            public override String LongName { get { return "Config"; } }
            public override String Description{
                get { return "Port VLAN configuration"; } }

            /// <summary>
            /// For SetTelbezoVlanRequest the held config object itself is returned, so changes made
            /// to it affect the request.
            /// </summary>
            public override TelbezoOnuPortVlanTlv GetValue(object parent)
            {
                if (ReferenceEquals(parent, null)) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetTelbezoVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoVlanResponse)parent).Config;
                }
                if (parent != null && typeof(SetTelbezoVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTelbezoVlanRequest)parent).Config;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the matched type's Config setter. For SetTelbezoVlanRequest a null
            /// value throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortVlanTlv value)
            {
                if (ReferenceEquals(parent, null)) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetTelbezoVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoVlanResponse)parent).Config = value;
                    return;
                }
                if (parent != null && typeof(SetTelbezoVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTelbezoVlanRequest)parent).Config = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
