/*
 * Defines message number 274, which names one ONU port by a TelbezoOnuPortLabel and gets back that
 * label plus an enabled flag, together with descriptor metadata for tooling. Send passes the
 * request and a fresh response to an OltCommunication. The SendResult wrapper then checks, on
 * success, that the reply names the same port, and throws IDFieldMismatchException if not. On the
 * wire the request is the packed label, and the response is the packed label followed by one
 * Boolean byte. GetTelbezoPortDescriptor exposes names, category, the port as the ID field and the
 * flag as a response-only field, with no converters.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetTelbezoPortRequest
        : PackableBase, IMessageRequest, IEquatable<GetTelbezoPortRequest>
    {
        /// <summary>
        /// Never null: the constructor sets a new label and the setter rejects null.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        public GetTelbezoPortRequest()
        {
            targetPort = new TelbezoOnuPortLabel();
        }

        /// <summary>
        /// Assigns through the TargetPort setter after this(), so a null argument throws
        /// ArgumentNullException. The setter keeps the given label object itself rather than a
        /// copy.
        /// </summary>
        public GetTelbezoPortRequest(TelbezoOnuPortLabel targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return targetPort;
            }

            set
            {
                // Rejecting null here lets Pack, Unpack, GetByteLength, Clone and Equals call into
                // TargetPort without null checks.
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
                return 274;
            }
        }

        /// <summary>
        /// Each overload pairs this request with a new, empty GetTelbezoPortResponse. They differ
        /// only in how a timeout, if any, is passed to olt.Send.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezoPortResponse()));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoPortResponse(), timeout));
        }
	    public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoPortResponse(), timeoutMs));
        }

        public sealed class SendResult
            : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The port check runs only when IsSuccess is true. On failure the response's port
                // is not compared and no exception is raised here.
                if (IsSuccess)
                {
                    // Uses the label's own Equals. For example, a request for one port answered
                    // with another port's label throws, and both labels are formatted into the
                    // message by string.Format.
                    if (Request.TargetPort.Equals(Response.TargetPort) == false)
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                            Request.TargetPort, Response.TargetPort
                            ));
                    }
                }
            }

            /// <summary>
            /// The casts throw InvalidCastException if the base result holds an object of a
            /// different type.
            /// </summary>
            public new GetTelbezoPortRequest Request
            {
                get
                {
                    return (GetTelbezoPortRequest)base.Request;
                }
            }

            public new GetTelbezoPortResponse Response
            {
                get
                {
                    return (GetTelbezoPortResponse)base.Response;
                }
            }
        }

        #region IBytePackable<GetTelbezoPortRequest> Members

        /// <summary>
        /// Packs GetTelbezoPortRequest to bytes
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The request body is exactly the packed label, so its length is whatever
            // TargetPort.GetByteLength returns.
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Unpacks byte data into this object
        /// </summary>
        /// <param name="reader">Source byte data</param>
        public override void Unpack(BinaryReader reader)
        {
            // Calls Unpack on the label already held rather than assigning a new one. The bytes
            // must be in the order Pack wrote them.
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
        /// Uses the label's Clone rather than sharing the reference. The default label created by
        /// the new request's constructor is replaced.
        /// </summary>
        public GetTelbezoPortRequest Clone()
        {
            GetTelbezoPortRequest clone = new GetTelbezoPortRequest();
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Two requests are equal when their labels are equal by the label's Equals. A null
        /// argument gives false.
        /// </summary>
        public bool Equals(GetTelbezoPortRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return (TargetPort.Equals(other.TargetPort))
                ;
        }
    }

    public sealed class GetTelbezoPortResponse
        : PackableBase, IMessageResponse, IEquatable<GetTelbezoPortResponse>
    {
        /// <summary>
        /// Same non-null rule as the request: set in the constructor and guarded by the setter.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;
        private Boolean enabled;

        public GetTelbezoPortResponse()
        {
            targetPort = new TelbezoOnuPortLabel();
            // Defaults to false until the flag is set or unpacked.
            enabled = new Boolean();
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

        public Boolean Enabled
        {
            get
            {
                return enabled;
            }

            set
            {
                enabled = value;
            }
        }

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 274;
            }
        }

        #region IBytePackable<GetTelbezoPortResponse> Members

        /// <summary>
        /// Packs GetTelbezoPortResponse to bytes
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Label first, then one byte for Enabled. Unpack reads in this same order, and
            // GetByteLength adds the two sizes, so a label of N bytes gives an N + 1 byte
            // response.
            TargetPort.Pack(writer);
            writer.Write(Enabled);
        }

        /// <summary>
        /// Unpacks byte data into this object
        /// </summary>
        /// <param name="reader">Source byte data</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            TargetPort.Unpack(reader);
            // ReadBoolean consumes one byte and yields true for any non-zero value.
            Enabled = reader.ReadBoolean();
        }

        public int GetByteLength()
        {
            int size = 0;
            size += TargetPort.GetByteLength();
            size += sizeof(Boolean);
            return size;
        }

        #endregion

        /// <summary>
        /// The label is cloned through its own Clone and the Boolean is copied by value.
        /// </summary>
        public GetTelbezoPortResponse Clone()
        {
            GetTelbezoPortResponse clone = new GetTelbezoPortResponse();
            clone.TargetPort = this.TargetPort.Clone();
            clone.Enabled = this.Enabled;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Both the label and the flag must match. For example, the same port with opposite flags
        /// compares unequal.
        /// </summary>
        public bool Equals(GetTelbezoPortResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return (TargetPort.Equals(other.TargetPort))
                && (Enabled.Equals(other.Enabled))
                ;
        }
    }

    /// <summary>
    /// Describes message 274 for generic tooling: the request and response types, names, category
    /// and field accessors.
    /// </summary>
    internal sealed class GetTelbezoPortDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetTelbezoPortRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetTelbezoPortResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 274; }
        }

        public override string ShortName
        {
            get { return "GetTelbezoPort"; }
        }

        public override string LongName
        {
            get { return "TELBEZO Get Port"; }
        }

        public override string Description
        {
            get { return "Check the enabled status of an ONU port"; }
        }

        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// Both converter lists are empty arrays rather than null, so callers can enumerate them
        /// without a null check.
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

        /// <summary>
        /// Lists each field once, although TargetPort is repeated in the ID, request and response
        /// lists below.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[2] {
                    new TargetPortIDFieldDescriptor(),
                    new EnabledResponseFieldDescriptor(),
                };
        }

        /// <summary>
        /// TargetPort is the only ID field. It is the same value SendResult compares between
        /// request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[1]{
                    new TargetPortIDFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[1] {
                    new TargetPortIDFieldDescriptor(),
                };
        }

        /// <summary>
        /// The response carries both fields, in the same order Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[2] {
                    new TargetPortIDFieldDescriptor(),
                    new EnabledResponseFieldDescriptor(),
                };
        }
        
        /// <summary>
        /// Accessor for the port label on either GetTelbezoPort type; any other parent type raises
        /// ArgumentException.
        /// </summary>
        private class TargetPortIDFieldDescriptor
            : FieldDescriptor<TelbezoOnuPortLabel>
        {
			public override String ShortName { get { return "TargetPort"; } }
            public override String LongName { get { return "Target Port"; } }
            public override String Description{
                get { return "Target ONU port"; } }

            /// <summary>
            /// Types are tested in order, request first. Both message classes are sealed, so
            /// IsAssignableFrom here matches only the exact type.
            /// </summary>
            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (ReferenceEquals(parent, null)) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetTelbezoPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoPortRequest)parent).TargetPort;
                }
                if (parent != null && typeof(GetTelbezoPortResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoPortResponse)parent).TargetPort;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the target's TargetPort setter, so a null value throws
            /// ArgumentNullException from there.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (ReferenceEquals(parent, null)) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetTelbezoPortRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoPortRequest)parent).TargetPort = value;
                    return;
                }
                if (parent != null && typeof(GetTelbezoPortResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoPortResponse)parent).TargetPort = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only GetTelbezoPortResponse has Enabled. A request or any other object passed here
        /// throws ArgumentException.
        /// </summary>
        private class EnabledResponseFieldDescriptor
            : FieldDescriptor<Boolean>
        {
			public override String ShortName { get { return "Enabled"; } }
            public override String LongName { get { return "Enabled"; } }
            public override String Description{
                get { return "Port enabled state"; } }

            public override Boolean GetValue(object parent)
            {
                if (ReferenceEquals(parent, null)) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetTelbezoPortResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoPortResponse)parent).Enabled;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A Boolean cannot be null, so only the parent is checked before the flag is written
            /// to the response.
            /// </summary>
            public override void SetValue(object parent, Boolean value)
            {
                if (ReferenceEquals(parent, null)) { throw new System.ArgumentNullException("parent"); }
                if (parent != null && typeof(GetTelbezoPortResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoPortResponse)parent).Enabled = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
