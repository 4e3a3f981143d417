/*
 * Defines the legacy TELBEZO key-exchange-timer set message, ID 231, and registers it with the
 * message framework. SetTelbezoKeyExchangeTimerLegacyRequest takes its TargetLink and Timer fields
 * and their packing from GetTelbezoKeyExchangeTimerLegacyResponseBase. The reply,
 * SetTelbezoKeyExchangeTimerLegacyResponse, inherits from
 * GetTelbezoKeyExchangeTimerLegacyRequestBase and carries only TargetLink. Sending pairs a request
 * with a new reply, and SendResult checks that the reply names the same link.
 * SetTelbezoKeyExchangeTimerLegacyDescriptor lists the two types, their field descriptors and the
 * converters to the get messages, which have ID 230.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetTelbezoKeyExchangeTimerLegacyRequest : GetTelbezoKeyExchangeTimerLegacyResponseBase, IMessageRequest, IEquatable<SetTelbezoKeyExchangeTimerLegacyRequest>
	{
		public SetTelbezoKeyExchangeTimerLegacyRequest()
		{
		}

		/// <summary>
		/// Assigns through the inherited TargetLink and Timer properties after this() has run.
		/// </summary>
		public SetTelbezoKeyExchangeTimerLegacyRequest(MacAddress targetLink, ushort timer)
			: this()
		{
			TargetLink = targetLink;
			Timer = timer;
		}

		#region IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			// Request and response share ID 231, the same number the descriptor registers.
			get { return 231; }
		}

		#endregion

		#region Send Methods

		public SendResult TrySend(OltCommunication olt)
		{
			// Returns without calling ThrowErrorExceptions, but the SendResult constructor still
			// throws if a successful reply names a different TargetLink.
			SendMessageResponse result = olt.Send(this, new SetTelbezoKeyExchangeTimerLegacyResponse());
			return new SendResult(result); // Validation required
		}

		public SendResult Send(OltCommunication olt)
		{
			// Send adds ThrowErrorExceptions on top of TrySend; the timeout overloads pass the
			// TimeSpan or millisecond value on to olt.Send.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			SendMessageResponse result = olt.Send(this, new SetTelbezoKeyExchangeTimerLegacyResponse(), timeout);
			return new SendResult(result); // Validation required
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			SendMessageResponse result = olt.Send(this, new SetTelbezoKeyExchangeTimerLegacyResponse(), timeoutMs);
			return new SendResult(result); // Validation required
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion

		#region Class SendResult

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Checked only when IsSuccess; a mismatch throws from the constructor, so no
				// SendResult reaches the caller.
				if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetLink value was {0}, is now {1}", Request.TargetLink, Response.TargetLink));
			}

			public new SetTelbezoKeyExchangeTimerLegacyRequest Request
			{
				// These casts hold because every TrySend pairs this request with a fresh
				// SetTelbezoKeyExchangeTimerLegacyResponse.
				get { return (SetTelbezoKeyExchangeTimerLegacyRequest)base.Request; }
			}

			public new SetTelbezoKeyExchangeTimerLegacyResponse Response
			{
				get { return (SetTelbezoKeyExchangeTimerLegacyResponse)base.Response; }
			}
		}

		#endregion

		#region IEquatable<SetTelbezoKeyExchangeTimerLegacyRequest> Implementation

		public bool Equals(SetTelbezoKeyExchangeTimerLegacyRequest other)
		{
			if (other == null)
				return false;

			return base.Equals(other);
		}

		#endregion

		#region IPackable Implementation

		/// <summary>
		/// All packing lives in the inherited base; this class adds only the message ID, sending
		/// and cloning.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			var length = base.GetByteLength();
			return length;
		}

		#endregion

		#region ICloneable Implementation

		public new SetTelbezoKeyExchangeTimerLegacyRequest Clone()
		{
			var o = new SetTelbezoKeyExchangeTimerLegacyRequest();
			// TargetLink is cloned rather than assigned.
			o.TargetLink = TargetLink.Clone();
			o.Timer = Timer; // Copy by value

			return o;

		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// Copies the request's values into a GetTelbezoKeyExchangeTimerLegacyResponse; the
		/// descriptor's RequestConverters reach this through its static ToGetResponse.
		/// </summary>
		public GetTelbezoKeyExchangeTimerLegacyResponse ToGetResponse()
		{
			var msg = new GetTelbezoKeyExchangeTimerLegacyResponse();
			msg.TargetLink = TargetLink.Clone();
			msg.Timer = Timer;
			return msg;
		}

	}

	public class GetTelbezoKeyExchangeTimerLegacyRequestBase : PackableNotifyBase, IEquatable<GetTelbezoKeyExchangeTimerLegacyRequestBase>
	{
		/// <summary>
		/// Set to a new MacAddress in the parameterless constructor, so TargetLink is non-null
		/// before any setter runs.
		/// </summary>
		MacAddress targetLink;

		public GetTelbezoKeyExchangeTimerLegacyRequestBase()
		{
			targetLink = new MacAddress();
		}

		public GetTelbezoKeyExchangeTimerLegacyRequestBase(MacAddress targetLink)
			: this()
		{
			TargetLink = targetLink;
		}

		public MacAddress TargetLink
		{
			get { return targetLink; }
			set
			{
				// An unchanged value returns early without PropertyChanged; null is rejected only
				// after that check.
				if (value == TargetLink)
					return;

				if (value == null)
					throw new ArgumentNullException();

				targetLink = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetLink"));
			}
		}


		#region IEquatable<GetTelbezoKeyExchangeTimerLegacyRequestBase> Implementation

		public bool Equals(GetTelbezoKeyExchangeTimerLegacyRequestBase other)
		{
			if (other == null)
				return false;

			return TargetLink.Equals(other.TargetLink);
		}

		#endregion

		#region IPackable Implementation

		public override void Pack(BinaryWriter writer)
		{
			TargetLink.Pack(writer);

		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Any exception while reading becomes a MessageUnpackException naming TargetLink.
				TargetLink.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TargetLink");
			}

		}

		public virtual int GetByteLength()
		{
			var length = 0;
			// 6 bytes for the TargetLink MAC, the only field.
			length += 6;

			return length;
		}

		#endregion

	}

	public class SetTelbezoKeyExchangeTimerLegacyResponse : GetTelbezoKeyExchangeTimerLegacyRequestBase, IMessageResponse, IEquatable<SetTelbezoKeyExchangeTimerLegacyResponse>
	{
		public SetTelbezoKeyExchangeTimerLegacyResponse()
		{

		}

		#region IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get { return 231; }
		}

		#endregion

		#region IEquatable<SetTelbezoKeyExchangeTimerLegacyResponse> Implementation

		public bool Equals(SetTelbezoKeyExchangeTimerLegacyResponse other)
		{
			if (other == null)
				return false;

			return base.Equals(other);
		}

		#endregion


		#region IPackable Implementation

		public override void Pack(BinaryWriter writer)
		{
			// The reply packs only TargetLink, through the base.
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			var length = base.GetByteLength();
			return length;
		}

		#endregion

		#region ICloneable Implementation

		public new SetTelbezoKeyExchangeTimerLegacyResponse Clone()
		{
			var o = new SetTelbezoKeyExchangeTimerLegacyResponse();
			o.TargetLink = TargetLink.Clone();

			return o;

		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// Used through the descriptor's ResponseConverters to turn the reply into a get request
		/// for the same link.
		/// </summary>
		public GetTelbezoKeyExchangeTimerLegacyRequest ToGetRequest()
		{
			var msg = new GetTelbezoKeyExchangeTimerLegacyRequest();
			msg.TargetLink = TargetLink.Clone();
			return msg;
		}

	}

    /// <summary>
    /// Registers the request and response types under ID 231 with a name, short and extended
    /// descriptions and the Telbezo category.
    /// </summary>
    class SetTelbezoKeyExchangeTimerLegacyDescriptor : MessageDescriptor
	{
        public SetTelbezoKeyExchangeTimerLegacyDescriptor()
            : base(typeof(SetTelbezoKeyExchangeTimerLegacyRequest), typeof(SetTelbezoKeyExchangeTimerLegacyResponse), 231, "SetTelbezoKeyExchangeTimerLegacy", // ID
                   "TELBEZO Set Key Exchange Timer (Legacy)", // Short description
                   "Manage TELBEZO key exchange timer parameters", // Extended description
                   Categories.Telbezo)
                         {

                         }

        public override MessageOptions Options
        {
            get
            {
                // The getter returns a constant, so MayBroadcast applies to every use of this
                // message.
                return MessageOptions.MayBroadcast;
            }
        }

		/// <summary>
		/// Each call returns a new array holding one converter from the set request to the get
		/// response with ID 230, using the static ToGetResponse below.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Request contains all fields that are in the response

                // Request contains all fields that are in the 'set' response

				return new IMessageConverter[]
                {
                   new MessageConverter<SetTelbezoKeyExchangeTimerLegacyRequest, GetTelbezoKeyExchangeTimerLegacyResponse>("TELBEZO Get Key Exchange Timer (Legacy) Response", 230, ToGetResponse)
               };

			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Response contains all ID fields in the request

				return new IMessageConverter[]
				       	{
				       		new MessageConverter<SetTelbezoKeyExchangeTimerLegacyResponse,
                                GetTelbezoKeyExchangeTimerLegacyRequest>("TELBEZO Get Key Exchange Timer (Legacy) Request", 230, ToGetRequest)
				       	};

			}
		}

        /// <summary>
        /// Static adapters that the converters take as method groups; each forwards to the instance
        /// method on the message.
        /// </summary>
        private static GetTelbezoKeyExchangeTimerLegacyResponse ToGetResponse(SetTelbezoKeyExchangeTimerLegacyRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezoKeyExchangeTimerLegacyRequest ToGetRequest(SetTelbezoKeyExchangeTimerLegacyResponse source)
        {
            return source.ToGetRequest();
        }

		/// <summary>
		/// All fields and request fields list TargetLink and Timer, while ID fields and response
		/// fields list TargetLink alone, matching the reply that carries only TargetLink; each call
		/// builds new descriptor instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
                       {
						   new GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor(),
						   new GetTelbezoKeyExchangeTimerLegacy_Response_TimerFieldDescriptor()
					   };
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
                       {
						   new GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor()
					   };
		}

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
						   new GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor(),
						   new GetTelbezoKeyExchangeTimerLegacy_Response_TimerFieldDescriptor()
					   };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
						   new GetTelbezoKeyExchangeTimerLegacy_IDField_TargetLinkFieldDescriptor()
					   };
        }

	}
}
