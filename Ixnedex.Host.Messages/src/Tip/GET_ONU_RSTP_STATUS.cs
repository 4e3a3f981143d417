/*
 * Defines the request and response pair for message 441, which fetches RSTP status for a target
 * named by a tagged label, and the descriptor that exposes their fields to the message framework.
 * A caller builds a GetOnuRstpStatusRequest and sends it through an OltCommunication with Send or
 * TrySend. The result is a SendResult whose Response is a GetOnuRstpStatusResponse that the
 * connection has filled. The response echoes the Target and adds an OnuRstpStatusParam. In each
 * class Pack, Unpack and GetByteLength must agree on field order and size, and the ID 441 must
 * match across the request, the response and the descriptor.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuRstpStatusRequest 
		: PackableNotifyBase, 
		IMessageRequest, 
		ICloneable,
		IEquatable<GetOnuRstpStatusRequest>
	{
		#region Constructors
		public GetOnuRstpStatusRequest() 
            : base()
		{
            // Target starts as a TaggedLabelUnknown rather than null, so Pack, GetByteLength,
            // Equals and Clone can dereference it on a freshly built request.
            target = new TaggedLabelUnknown();
		}

		/// <summary>
		/// Chains to the default constructor and then assigns through the Target setter, so a null
		/// target throws ArgumentNullException.
		/// </summary>
		public GetOnuRstpStatusRequest(TaggedLabelBase target) 
            : this() 
		{
			Target = target;
		}
		#endregion

		#region Properties
        private TaggedLabelBase target;
        public TaggedLabelBase Target
        {
        	get { return this.target; }
        	set 
            { 
                // Assigning the value already held returns early, so no PropertyChanged event
                // fires for a no-op. Null is then rejected, which keeps Target non-null for the
                // packing code.
                if (value == this.Target) return;
                if (value == null) throw new ArgumentNullException();
                this.target = value; 
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
		#endregion
		#region IMessagePart

        /// <summary>
        /// Explicit implementation, so the ID is reachable only through IMessagePart. The value 441
        /// must match the response class and GetOnuRstpStatusDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 441; } }

		#endregion

		#region Send

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) 
				: base(result) 
			{
				// On a successful exchange the reply must name the same target as the request. If
				// Target.Equals fails, the constructor throws IDFieldMismatchException, so even
				// TrySend can throw here. Failed exchanges skip the check.
				if (IsSuccess && !Request.Target.Equals(Response.Target)) 
				{
					throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Target value was {0}, is now {1}",
								Request.Target, Response.Target));
				}
			}
			
			public new GetOnuRstpStatusRequest Request 
			{
				get 
				{
					// Casting through object lets the compiler accept the conversion whatever
					// base.Request is declared as. If the stored instance is some other type, the
					// cast throws InvalidCastException at run time.
					return (GetOnuRstpStatusRequest)(object)base.Request;
				}
			}

            public GetOnuRstpStatusResponse Response 
			{
				get 
				{
					return (GetOnuRstpStatusResponse)(object)base.Response;
				}
			}
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt) 
		{
			// A fresh, empty response is handed to the connection to fill on every call, and this
			// overload passes no timeout.
			return new SendResult(olt.Send(this, new GetOnuRstpStatusResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt) 
		{
			var result = TrySend(olt);
			// Send differs from TrySend only in calling ThrowErrorExceptions on the result before
			// returning it.
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) 
		{
			// Same as the first TrySend, but forwards a TimeSpan timeout to the connection's Send.
			return new SendResult(olt.Send(this, new GetOnuRstpStatusResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) 
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) 
		{
			// The timeout is a count of milliseconds, for example 2000 for two seconds.
			return new SendResult(olt.Send(this, new GetOnuRstpStatusResponse(), 
				timeoutMs));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) 
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		#region Equality

		public bool Equals(GetOnuRstpStatusRequest other) 
		{
			// Only Target takes part in equality. A null argument gives false rather than
			// throwing.
			if (Object.ReferenceEquals(other, null)) return false;
            if (!Target.Equals(other.Target)) return false;
			return true;
		}

		#endregion

		#region IPackable

		public override void Pack(BinaryWriter writer) 
		{
            // The request body is just the packed Target label.
            Target.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) 
		{
            try
            {
                // StaticUnpack yields a label that replaces Target through the setter, which can
                // raise PropertyChanged.
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch(MessageUnpackException ex)
            {
                // Rethrows with "Target" and the inner FailurePath, so the error still points to
                // the field that failed to decode.
                throw new MessageUnpackException ("Target", ex.FailurePath);
            }
		}

		#endregion

		#region IHasByteLength

		public virtual int GetByteLength() 
		{
			int length = 0;
            // This must equal the byte count Pack writes, which here is just the Target label's
            // own length.
            length += Target.GetByteLength();
            return length;
		}

		#endregion

		#region ICloneable
		public GetOnuRstpStatusRequest Clone() 
		{
			GetOnuRstpStatusRequest clone = new GetOnuRstpStatusRequest();
			// Cloning the label keeps the copy from sharing a mutable Target with the original.
			clone.Target = (TaggedLabelBase)Target.Clone();
			return clone;
		}

		object ICloneable.Clone() 
		{
			return Clone();
		}
		#endregion

	}

	public class GetOnuRstpStatusResponse 
		: PackableNotifyBase, 
		IMessageResponse, 
		ICloneable,
		IEquatable<GetOnuRstpStatusResponse>
	{
		#region Constructors
		public GetOnuRstpStatusResponse() 
            : base()
		{
            target = new TaggedLabelUnknown();
            // Param starts as an empty OnuRstpStatusParam so that Unpack can decode into it in
            // place.
            param = new OnuRstpStatusParam();
		}
		#endregion

		#region Properties
        private TaggedLabelBase target;
        public TaggedLabelBase Target
        {
        	get { return this.target; }
        	set 
            { 
                if (value == this.Target) return;
                if (value == null) throw new ArgumentNullException();
                this.target = value; 
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        private OnuRstpStatusParam param;
        public OnuRstpStatusParam Param
        {
        	get { return this.param; }
        	set 
            { 
                if (value == this.Param) return;
                if (value == null) throw new ArgumentNullException();
                this.param = value; 
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }
		#endregion
		#region IMessagePart

        ushort IMessagePart.MessageID { get { return 441; } }

		#endregion

		#region Equality

		public bool Equals(GetOnuRstpStatusResponse other) 
		{
			if (Object.ReferenceEquals(other, null)) return false;
            if (!Target.Equals(other.Target)) return false;
            // Two responses are equal only if both the target and the status parameters match.
            if (!Param.Equals(other.Param)) return false;
			return true;
		}

		#endregion

		#region IPackable

		public override void Pack(BinaryWriter writer) 
		{
            Target.Pack(writer);
            // Target then Param is the wire order, and Unpack must read the fields in that same
            // order.
            Param.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) 
		{
            try
            {
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch(MessageUnpackException ex)
            {
                throw new MessageUnpackException ("Target", ex.FailurePath);
            }
            try
            {
                // Unlike Target, Param is not replaced: the existing object decodes itself from
                // the reader.
                Param.Unpack(reader);
            }
            catch(MessageUnpackException ex)
            {
                throw new MessageUnpackException ("Param", ex.FailurePath);
            }
		}

		#endregion

		#region IHasByteLength

		public virtual int GetByteLength() 
		{
			int length = 0;
            length += Target.GetByteLength();
            // Worked example: a 4-byte target and a 10-byte param give 14, the count Pack writes.
            length += Param.GetByteLength();
            return length;
		}

		#endregion

		#region ICloneable
		public GetOnuRstpStatusResponse Clone() 
		{
			GetOnuRstpStatusResponse clone = new GetOnuRstpStatusResponse();
			clone.Target = (TaggedLabelBase)Target.Clone();
			// Param.Clone already returns the typed value, so unlike Target no cast is needed.
			clone.Param = Param.Clone();
			return clone;
		}

		object ICloneable.Clone() 
		{
			return Clone();
		}
		#endregion

	}

    #region MessageDescriptor

    /// <summary>
    /// Provides a MessageDescriptor for Get ONU RSTP Status messages.
    /// </summary>

    internal class GetOnuRstpStatusDescriptor 
        : MessageDescriptor
    {
        /// <summary>
        /// Registers both types under ID 441, with a name, a display name, a description and the
        /// Rstp category.
        /// </summary>
        public GetOnuRstpStatusDescriptor() 
            : base(
                  typeof(GetOnuRstpStatusRequest),
                  typeof(GetOnuRstpStatusResponse),
                  441,
                  "GetOnuRstpStatus",
                  "Get ONU RSTP Status",
                  "Get ONU RSTP status (per port or global)",
                  Categories.Rstp
              )
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters 
        {
            get 
            {
                // The converter list is empty, so no converters are offered for this message.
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

        public override IEnumerable<IFieldDescriptor> GetAllFields() 
        {
            // Target is listed once even though both messages carry it. Param belongs to the
            // response only.
            return new IFieldDescriptor[]
            {
                new GetOnuRstpStatus_IDField_TargetFieldDescriptor(),
                new GetOnuRstpStatus_Response_ParamFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields() 
        {
			// Target is the ID field, the same one SendResult compares between request and
			// response.
			return new IFieldDescriptor[]
			{
                new GetOnuRstpStatus_IDField_TargetFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() 
        {
			return new IFieldDescriptor[]
			{
                new GetOnuRstpStatus_IDField_TargetFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() 
        {
			return new IFieldDescriptor[]
			{
                new GetOnuRstpStatus_IDField_TargetFieldDescriptor(),
                new GetOnuRstpStatus_Response_ParamFieldDescriptor()
			};
        }
    }

    /// <summary>
    /// Describes the Target field on Get ONU RSTP Status messages.
    /// </summary>

    internal class GetOnuRstpStatus_IDField_TargetFieldDescriptor 
        : FieldDescriptor<TaggedLabelBase, GetOnuRstpStatusRequest, GetOnuRstpStatusResponse> 
    {
        public GetOnuRstpStatus_IDField_TargetFieldDescriptor() 
            : base("Target", "Target",
                  "Target ONU or ONU port")
        {
        }

        /// <summary>
        /// Separate overloads let this one descriptor read and write Target on either message type.
        /// </summary>
        public override TaggedLabelBase GetValue(GetOnuRstpStatusRequest parent) 
        {
            return parent.Target;
        }

        public override void SetValue(GetOnuRstpStatusRequest parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }

        public override TaggedLabelBase GetValue(GetOnuRstpStatusResponse parent) 
        {
            return parent.Target;
        }

        public override void SetValue(GetOnuRstpStatusResponse parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    }

    /// <summary>
    /// Describes the Param field on Get ONU RSTP Status messages.
    /// </summary>

    internal class GetOnuRstpStatus_Response_ParamFieldDescriptor 
        : FieldDescriptor<OnuRstpStatusParam, GetOnuRstpStatusResponse> 
    {
        public GetOnuRstpStatus_Response_ParamFieldDescriptor() 
            : base("Param", "Param",
                  "ONU RSTP status parameters")
        {
        }

        /// <summary>
        /// This descriptor is typed for the response only, since the request has no Param.
        /// </summary>
        public override OnuRstpStatusParam GetValue(GetOnuRstpStatusResponse parent) 
        {
            return parent.Param;
        }

        public override void SetValue(GetOnuRstpStatusResponse parent, OnuRstpStatusParam value)
        {
            parent.Param = value;
        }
    }

    #endregion
}
