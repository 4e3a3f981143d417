/*
 * Defines the request and response pair for message 575 and its descriptor. The message fetches,
 * for an ONU named by a MAC address, whether software learning is bypassed. OnuMac, Bypass and
 * their packing live in the RequestBase and ResponseBase classes, and the overrides here forward
 * to them unchanged. TrySend hands the request and an empty response to the connection, and
 * SendResult checks that the reply echoes the same OnuMac. Two conversions turn a get request into
 * a set response and a get response into a set request, so a value that was fetched can be written
 * back. The descriptor exposes both conversions as converters.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuSwitchBypassSoftwareLearningRequest 
		: GetOnuSwitchBypassSoftwareLearningRequestBase,
		IMessageRequest, 
		System.ICloneable,
		IEquatable<GetOnuSwitchBypassSoftwareLearningRequest>
	{
		#region Constructors
		public GetOnuSwitchBypassSoftwareLearningRequest() 
            : base()
		{
		}

		/// <summary>
		/// Assigns through the OnuMac property, so whatever the base setter enforces applies here
		/// too.
		/// </summary>
		public GetOnuSwitchBypassSoftwareLearningRequest(MacAddress onuMac) 
            : this() 
		{
			OnuMac = onuMac;
		}
		#endregion

		#region IMessagePart

        /// <summary>
        /// The value 575 must match the response class and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 575; } }

		#endregion

		#region Send

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) 
				: base(result) 
			{
				// If a successful reply's OnuMac differs from the request's, the constructor
				// throws IDFieldMismatchException, even when called from TrySend. Unsuccessful
				// exchanges are not checked.
				if (IsSuccess && !Request.OnuMac.Equals(Response.OnuMac)) 
				{
					throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! OnuMac value was {0}, is now {1}",
								Request.OnuMac, Response.OnuMac));
				}
			}
			
			public new GetOnuSwitchBypassSoftwareLearningRequest Request 
			{
				get 
				{
					// Casting through object reaches the derived type. A different stored instance
					// fails with InvalidCastException at run time.
					return (GetOnuSwitchBypassSoftwareLearningRequest)(object)base.Request;
				}
			}

            public GetOnuSwitchBypassSoftwareLearningResponse Response 
			{
				get 
				{
					return (GetOnuSwitchBypassSoftwareLearningResponse)(object)base.Response;
				}
			}
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt) 
		{
			// Each send creates a fresh response, so nothing from an earlier call is reused.
			return new SendResult(olt.Send(this, new GetOnuSwitchBypassSoftwareLearningResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt) 
		{
			var result = TrySend(olt);
			// Send is TrySend followed by ThrowErrorExceptions on the result.
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) 
		{
			// The TimeSpan timeout is forwarded unchanged.
			return new SendResult(olt.Send(this, new GetOnuSwitchBypassSoftwareLearningResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) 
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) 
		{
			// The timeout is in milliseconds, for example 500 for half a second.
			return new SendResult(olt.Send(this, new GetOnuSwitchBypassSoftwareLearningResponse(), 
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

		public bool Equals(GetOnuSwitchBypassSoftwareLearningRequest other) 
		{
			if (Object.ReferenceEquals(other, null)) return false;
            // A null argument gives false. Otherwise equality is whatever the base class defines.
            return base.Equals(other);
		}

		#endregion

		#region IPackable

		public override void Pack(BinaryWriter writer) 
		{
			// No fields are added at this level, so the wire format is exactly the base's.
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) 
		{
			base.Unpack(reader);
		}

		#endregion

		#region IHasByteLength

		public override int GetByteLength() 
		{
			// Returns the base length unchanged, matching what Pack writes.
			int length = base.GetByteLength();
            return length;
		}

		#endregion

		#region ICloneable
		/// <summary>
		/// The new modifier hides the base Clone so callers get the derived type. Only OnuMac is
		/// copied, and it is cloned so the copy does not share the address object.
		/// </summary>
		public new GetOnuSwitchBypassSoftwareLearningRequest Clone() 
		{
			GetOnuSwitchBypassSoftwareLearningRequest clone = new GetOnuSwitchBypassSoftwareLearningRequest();
			clone.OnuMac = OnuMac.Clone();
			return clone;
		}

		object ICloneable.Clone() 
		{
			return Clone();
		}
		#endregion

		#region Conversions

        /// <summary>
        /// The set response carries only this request's OnuMac, as a clone.
        /// </summary>
        public SetOnuSwitchBypassSoftwareLearningResponse ToSetResponse()
		{
            var converted = new SetOnuSwitchBypassSoftwareLearningResponse();
            converted.OnuMac = OnuMac.Clone();
			return converted;
		}

		#endregion

	}

	public class GetOnuSwitchBypassSoftwareLearningResponse 
		: GetOnuSwitchBypassSoftwareLearningResponseBase,
		IMessageResponse, 
		ICloneable,
		IEquatable<GetOnuSwitchBypassSoftwareLearningResponse>
	{
		#region Constructors
		public GetOnuSwitchBypassSoftwareLearningResponse() 
            : base()
		{
		}
		#endregion

		#region IMessagePart

        /// <summary>
        /// Uses the same ID as the request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 575; } }

		#endregion

		#region Equality

		public bool Equals(GetOnuSwitchBypassSoftwareLearningResponse other) 
		{
			if (Object.ReferenceEquals(other, null)) return false;
            return base.Equals(other);
		}

		#endregion

		#region IPackable

		public override void Pack(BinaryWriter writer) 
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) 
		{
			// Decoding is done entirely by the base, since the response adds no fields.
			base.Unpack(reader);
		}

		#endregion

		#region IHasByteLength

		public override int GetByteLength() 
		{
			int length = base.GetByteLength();
            return length;
		}

		#endregion

		#region ICloneable
		public new GetOnuSwitchBypassSoftwareLearningResponse Clone() 
		{
			GetOnuSwitchBypassSoftwareLearningResponse clone = new GetOnuSwitchBypassSoftwareLearningResponse();
			clone.OnuMac = OnuMac.Clone();
			// Bypass is a bool, so plain assignment copies it.
			clone.Bypass = Bypass;
			return clone;
		}

		object ICloneable.Clone() 
		{
			return Clone();
		}
		#endregion

		#region Conversions

        /// <summary>
        /// Builds a set request from this reply with the same OnuMac (cloned) and the same Bypass.
        /// For example, a reply with Bypass true yields a request that sets Bypass true on the same
        /// ONU.
        /// </summary>
        public SetOnuSwitchBypassSoftwareLearningRequest ToSetRequest()
		{
            var converted = new SetOnuSwitchBypassSoftwareLearningRequest();
            converted.OnuMac = OnuMac.Clone();
            converted.Bypass = Bypass;
			return converted;
		}

		#endregion

	}

    #region MessageDescriptor

    /// <summary>
    /// Provides a MessageDescriptor for Get ONU Switch Bypass Software Learning messages.
    /// </summary>

    internal class GetOnuSwitchBypassSoftwareLearningDescriptor 
        : MessageDescriptor
    {
        /// <summary>
        /// Registered under 575 in the SwitchProvisioning category.
        /// </summary>
        public GetOnuSwitchBypassSoftwareLearningDescriptor() 
            : base(
                  typeof(GetOnuSwitchBypassSoftwareLearningRequest),
                  typeof(GetOnuSwitchBypassSoftwareLearningResponse),
                  575,
                  "GetOnuSwitchBypassSoftwareLearning",
                  "Get ONU Switch Bypass Software Learning",
                  "Manage whether or not to bypass software learning on switch ONUs",
                  Categories.SwitchProvisioning
              )
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters 
        {
            get 
            {
                // One converter, built from a display name, the number 576 and the static
                // ToSetResponse below.
                return new IMessageConverter[] 
                { 
                  new MessageConverter<GetOnuSwitchBypassSoftwareLearningRequest, SetOnuSwitchBypassSoftwareLearningResponse>(
                          "Set ONU Switch Bypass Software Learning Response",
                          576,
                          ToSetResponse)
                  };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters 
        {
            get 
            {
                // Mirrors the request converter, wrapping ToSetRequest.
                return new IMessageConverter[] 
                { 
                  new MessageConverter<GetOnuSwitchBypassSoftwareLearningResponse, SetOnuSwitchBypassSoftwareLearningRequest>(
                          "Set ONU Switch Bypass Software Learning Request",
                          576,
                          ToSetRequest)
                  };
            }
        }

        /// <summary>
        /// Static adapters that match the converter's delegate shape. Each one just calls the
        /// instance conversion on source.
        /// </summary>
        private static SetOnuSwitchBypassSoftwareLearningResponse ToSetResponse(GetOnuSwitchBypassSoftwareLearningRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOnuSwitchBypassSoftwareLearningRequest ToSetRequest(GetOnuSwitchBypassSoftwareLearningResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields() 
        {
            // OnuMac is listed once, then Bypass, which only the response carries.
            return new IFieldDescriptor[]
            {
                new GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor(),
                new GetOnuSwitchBypassSoftwareLearning_Response_BypassFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields() 
        {
			// OnuMac is the ID field, the same one SendResult compares.
			return new IFieldDescriptor[]
			{
                new GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() 
        {
			return new IFieldDescriptor[]
			{
                new GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() 
        {
			return new IFieldDescriptor[]
			{
                new GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor(),
                new GetOnuSwitchBypassSoftwareLearning_Response_BypassFieldDescriptor()
			};
        }
    }

    /// <summary>
    /// Describes the OnuMac field on Get ONU Switch Bypass Software Learning messages.
    /// </summary>

    internal class GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor 
        : FieldDescriptor<MacAddress, GetOnuSwitchBypassSoftwareLearningRequestBase, GetOnuSwitchBypassSoftwareLearningResponseBase> 
    {
        public GetOnuSwitchBypassSoftwareLearning_IDField_OnuMacFieldDescriptor() 
            : base("OnuMac", "ONU MAC",
                  "Target ONU MAC address")
        {
        }

        /// <summary>
        /// These overloads are typed on the base classes, so they work for any message deriving
        /// from them, not just this Get pair.
        /// </summary>
        public override MacAddress GetValue(GetOnuSwitchBypassSoftwareLearningRequestBase parent) 
        {
            return parent.OnuMac;
        }

        public override void SetValue(GetOnuSwitchBypassSoftwareLearningRequestBase parent, MacAddress value)
        {
            parent.OnuMac = value;
        }

        public override MacAddress GetValue(GetOnuSwitchBypassSoftwareLearningResponseBase parent) 
        {
            return parent.OnuMac;
        }

        public override void SetValue(GetOnuSwitchBypassSoftwareLearningResponseBase parent, MacAddress value)
        {
            parent.OnuMac = value;
        }
    }

    /// <summary>
    /// Describes the Bypass field on Get ONU Switch Bypass Software Learning messages.
    /// </summary>

    internal class GetOnuSwitchBypassSoftwareLearning_Response_BypassFieldDescriptor 
        : FieldDescriptor<bool, GetOnuSwitchBypassSoftwareLearningResponseBase> 
    {
        public GetOnuSwitchBypassSoftwareLearning_Response_BypassFieldDescriptor() 
            : base("Bypass", "Bypass",
                  "If set, software learning is disabled, boosting the learning rate but losing the capability for MAC access control")
        {
        }

        /// <summary>
        /// This descriptor applies only to the response base, since the request carries no Bypass.
        /// </summary>
        public override bool GetValue(GetOnuSwitchBypassSoftwareLearningResponseBase parent) 
        {
            return parent.Bypass;
        }

        public override void SetValue(GetOnuSwitchBypassSoftwareLearningResponseBase parent, bool value)
        {
            parent.Bypass = value;
        }
    }

    #endregion
}
