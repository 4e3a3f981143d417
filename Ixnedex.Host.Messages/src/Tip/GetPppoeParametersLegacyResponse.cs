namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using System.ComponentModel.Design;
	using System.Diagnostics.CodeAnalysis;
	using System.Collections.Generic;
	using Utilities;
	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

	/// <summary>
	/// Get PPPoE Parameters (Legacy) Response
	/// </summary>
	public class GetPppoeParametersLegacyResponse : GetPppoeParametersLegacyResponseBase, Ixnedex.Host.MessageFramework.IMessageResponse, IEquatable<GetPppoeParametersLegacyResponse>
	{
		public const ushort MessageID = 254;
		/// <summary>
		/// Constructor
		/// </summary>
		public GetPppoeParametersLegacyResponse()
			: base()
		{
		}

		/// <summary>
		/// The message ID reported to and used by Ixnedex Host/OAM applications.
		/// Corresponds to the "msgtype" portion of the PDU.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return MessageID;
			}
		}

		/// <summary>
		/// Used for IEquatable
		/// </summary>
		public bool Equals(GetPppoeParametersLegacyResponse other)
		{
			if(other == null)
			{
				return false;
			}
			return base.Equals(other);
		}

		/// <summary>
		/// Pack
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpack
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Return the maximum byte length this message may have.
		/// </summary>
		public override int GetByteLength()
		{
			int totalLength = base.GetByteLength();

			return totalLength;
		}

		/// <summary>
		/// Clone
		/// </summary>
		public GetPppoeParametersLegacyResponse Clone()
		{
			GetPppoeParametersLegacyResponse other = new GetPppoeParametersLegacyResponse();
			// Every field is copied one by one; a new field added to the base class must be added
			// here too, or clones will silently drop it.
			other.Mode = this.Mode;
            other.MaxLearnedMacs = this.MaxLearnedMacs;
            other.MinGuaranteedMacs = this.MinGuaranteedMacs;
            other.MaxSessionsPerClient = this.MaxSessionsPerClient;
            other.TimerInterval = this.TimerInterval;
            other.RespTimerTicks = this.RespTimerTicks;
            other.SessionTimeout = this.SessionTimeout;
            other.PppoePlusTagType = this.PppoePlusTagType;
            other.Reserved = this.Reserved;

			return other;
		}

		/// <summary>
		/// Clone
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Converts this message to a Set message with the same field values.
		/// </summary>
		public SetPppoeParametersLegacyRequest ToSetRequest()
		{
			SetPppoeParametersLegacyRequest message = new SetPppoeParametersLegacyRequest();
            // Field-by-field copy into the Set request, including Reserved, so a read followed by
            // a write returns the device's values unchanged. New fields must be added here as
            // well.
            message.Mode = this.Mode;
            message.MaxLearnedMacs = this.MaxLearnedMacs;
            message.MinGuaranteedMacs = this.MinGuaranteedMacs;
            message.MaxSessionsPerClient = this.MaxSessionsPerClient;
            message.TimerInterval = this.TimerInterval;
            message.RespTimerTicks = this.RespTimerTicks;
            message.SessionTimeout = this.SessionTimeout;
            message.PppoePlusTagType = this.PppoePlusTagType;
            message.Reserved = this.Reserved;
			return message;
		}
	}

		/// <summary>
		/// Get PPPoE Parameters (Legacy) Response
		/// </summary>
		class GetPppoeParametersLegacyDescriptor : MessageDescriptor
		{
			/// <summary>
			/// Constructor
			/// </summary>
			public GetPppoeParametersLegacyDescriptor()
				: base(
					typeof(GetPppoeParametersLegacyRequest),
					typeof(GetPppoeParametersLegacyResponse),
					GetPppoeParametersLegacyResponse.MessageID,
					"GetPppoeParametersLegacy",
					"Get PPPoE Parameters (Legacy)",
					"OLT PPPoE Parameters",
					Categories.Pppoe)
			{
			}

			/// <summary>
			/// Converters from request type(s) to this message type.
			/// </summary>
			public override IEnumerable<IMessageConverter> RequestConverters
			{
				get
				{
					// The empty Get request maps to an empty Set response, so the exchange can be
					// shown as a write.
					return new IMessageConverter[]
					{
						new MessageConverter<GetPppoeParametersLegacyRequest, SetPppoeParametersLegacyResponse>(
							"Set PPPoE Parameters (Legacy) Response", SetPppoeParametersLegacyResponse.MessageID, 
							ToSetResponse),
					};
				}
			}

			/// <summary>
			/// Converters from response type(s) to this message type.
			/// </summary>
			public override IEnumerable<IMessageConverter> ResponseConverters
			{
				get
				{
					// A read result becomes a write request that holds the same nine values.
					return new IMessageConverter[]
					{
						new MessageConverter<GetPppoeParametersLegacyResponse, SetPppoeParametersLegacyRequest>(
							"Set PPPoE Parameters (Legacy) Request", SetPppoeParametersLegacyRequest.MessageID, 
							ToSetRequest),
					};
				}
			}

			#region Converter methods

			private static SetPppoeParametersLegacyResponse ToSetResponse(GetPppoeParametersLegacyRequest source)
			{
				return source.ToSetResponse();
			}

			private static SetPppoeParametersLegacyRequest ToSetRequest(GetPppoeParametersLegacyResponse source)
			{
				return source.ToSetRequest();
			}

			#endregion

            /// <summary>
            /// Get all fields in this message
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetAllFields()
            {
                // The order of these descriptors sets the order of fields in generic displays and
                // editors.
                return new IFieldDescriptor[]
                {
					new GetPppoeParametersLegacy_Response_ModeFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_MaxLearnedMacsFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_MinGuaranteedMacsFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_MaxSessionsPerClientFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_TimerIntervalFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_RespTimerTicksFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_SessionTimeoutFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_PppoePlusTagTypeFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_ReservedFieldDescriptor(),
                };
            }

            /// <summary>
            /// Get all fields in the response portion of this message
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetResponseFields()
            {
                // The response holds every field of the message, so this list matches GetAllFields
                // exactly; keep the two in step.
                return new IFieldDescriptor[]
                {
					new GetPppoeParametersLegacy_Response_ModeFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_MaxLearnedMacsFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_MinGuaranteedMacsFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_MaxSessionsPerClientFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_TimerIntervalFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_RespTimerTicksFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_SessionTimeoutFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_PppoePlusTagTypeFieldDescriptor(),
					new GetPppoeParametersLegacy_Response_ReservedFieldDescriptor(),
                };
            }
		}

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.Mode" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_ModeFieldDescriptor : FieldDescriptor<OltLegacyPppoeMode, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_ModeFieldDescriptor()
                : base("Mode", "Mode", "PPPoE mode bits (0 = all features disabled)")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override OltLegacyPppoeMode GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.Mode;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, OltLegacyPppoeMode value)
            {
                parent.Mode = value;
            }
        }

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.MaxLearnedMacs" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_MaxLearnedMacsFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_MaxLearnedMacsFieldDescriptor()
                : base("MaxLearnedMacs", "Max Learned Macs", "Maximum number of learned PPPoE client MAC addresses")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override ushort GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.MaxLearnedMacs;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, ushort value)
            {
                parent.MaxLearnedMacs = value;
            }
        }

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.MinGuaranteedMacs" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_MinGuaranteedMacsFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_MinGuaranteedMacsFieldDescriptor()
                : base("MinGuaranteedMacs", "Min Guaranteed Macs", "Minimum guaranteed number of PPPoE client MAC addresses")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override ushort GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.MinGuaranteedMacs;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, ushort value)
            {
                parent.MinGuaranteedMacs = value;
            }
        }

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.MaxSessionsPerClient" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_MaxSessionsPerClientFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_MaxSessionsPerClientFieldDescriptor()
                : base("MaxSessionsPerClient", "Max Sessions Per Client", "Maximum number of PPPoE sessions per client")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override ushort GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.MaxSessionsPerClient;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, ushort value)
            {
                parent.MaxSessionsPerClient = value;
            }
        }

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.TimerInterval" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_TimerIntervalFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_TimerIntervalFieldDescriptor()
                : base("TimerInterval", "Timer Interval", "PPPoE timer interval")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override ushort GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.TimerInterval;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, ushort value)
            {
                parent.TimerInterval = value;
            }
        }

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.RespTimerTicks" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_RespTimerTicksFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_RespTimerTicksFieldDescriptor()
                : base("RespTimerTicks", "Resp Timer Ticks", "PPPoE response timer ticks (in PPPoE timer intervals)")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override ushort GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.RespTimerTicks;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, ushort value)
            {
                parent.RespTimerTicks = value;
            }
        }

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.SessionTimeout" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_SessionTimeoutFieldDescriptor : FieldDescriptor<uint, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_SessionTimeoutFieldDescriptor()
                : base("SessionTimeout", "Session Timeout", "PPPoE session timeout (0 = no timeout)")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override uint GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.SessionTimeout;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, uint value)
            {
                parent.SessionTimeout = value;
            }
        }

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.PppoePlusTagType" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_PppoePlusTagTypeFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_PppoePlusTagTypeFieldDescriptor()
                : base("PppoePlusTagType", "Pppoe Plus Tag Type", "PPPoE+ TAG type")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override ushort GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.PppoePlusTagType;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, ushort value)
            {
                parent.PppoePlusTagType = value;
            }
        }

        /// <summary>
        /// Field descriptor for the <see cref="GetPppoeParametersLegacyResponse.Reserved" /> field.
        /// </summary>
        class GetPppoeParametersLegacy_Response_ReservedFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersLegacyResponseBase>
        {
            /// <summary>
            /// Constructor
            /// </summary>
            public GetPppoeParametersLegacy_Response_ReservedFieldDescriptor()
                : base("Reserved", "Reserved", "Reserved -- do not use")
            {
            }

            /// <summary>
            /// Get a field value
            /// </summary>
            public override ushort GetValue(GetPppoeParametersLegacyResponseBase parent)
            {
                return parent.Reserved;
            }

            /// <summary>
            /// Set a field value
            /// </summary>
            public override void SetValue(GetPppoeParametersLegacyResponseBase parent, ushort value)
            {
                parent.Reserved = value;
            }
        }
}
