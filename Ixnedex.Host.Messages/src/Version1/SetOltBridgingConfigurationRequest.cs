/*
 * Request for message 80 that carries the OLT's global bridging settings, with fields and wire
 * format taken from the Get response base. TrySend hands this request and a new empty response
 * object to OltCommunication.Send and wraps what comes back in a typed SendResult. Send does the
 * same, then calls ThrowErrorExceptions so a failure raises an exception instead of being
 * returned. Clone and ToGetResponse copy all thirteen settings field by field.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Errors;
	using Ixnedex.Host.Messages.Version1.Structures;
	using System.IO;
	using System;
	using Utilities;
	using OltCommunicationLib;

	public class SetOltBridgingConfigurationRequest : GetOltBridgingConfigurationResponseBase, IMessageRequest, IEquatable<SetOltBridgingConfigurationRequest>
	{

		public SetOltBridgingConfigurationRequest()
		{
		}

		/// <summary>
		/// Sets every setting in one call. numSharedVlans is a Byte, so it holds 0 to 255.
		/// </summary>
		public SetOltBridgingConfigurationRequest(UInt32 ageTimeMs, Boolean downFramesResetAgeTime, Byte numSharedVlans, Boolean allowSimpleBridge, Boolean macOverwrite, Boolean discardUnlearned, Boolean allowTaggedOnSimpleBridge, Boolean reserved0, Boolean reserved1, Boolean reserved2, Boolean reserved3, Boolean reserved4, Boolean reserved5)
			: this()
		{
			this.AgeTimeMs = ageTimeMs;
			this.DownFramesResetAgeTime = downFramesResetAgeTime;
			this.NumSharedVlans = numSharedVlans;
			this.AllowSimpleBridge = allowSimpleBridge;
			this.MacOverwrite = macOverwrite;
			this.DiscardUnlearned = discardUnlearned;
			this.AllowTaggedOnSimpleBridge = allowTaggedOnSimpleBridge;
			this.Reserved0 = reserved0;
			this.Reserved1 = reserved1;
			this.Reserved2 = reserved2;
			this.Reserved3 = reserved3;
			this.Reserved4 = reserved4;
			this.Reserved5 = reserved5;
		}

		/// <summary>
		/// Explicit interface member. The value 80 must equal the ID in the descriptor and the
		/// response so the framework pairs this request with its reply.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 80;
			}
		}

		#region TrySend Methods

		/// <summary>
		/// Typed view of a send result. The internal constructor limits creation to this assembly,
		/// and the new properties cast the base Request and Response back to the Set types.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			public new SetOltBridgingConfigurationRequest Request
			{
				get
				{
					// The cast succeeds for results built by TrySend, which always passes this
					// request.
					return (SetOltBridgingConfigurationRequest)base.Request;
				}
			}

			public new SetOltBridgingConfigurationResponse Response
			{
				get
				{
					return (SetOltBridgingConfigurationResponse)base.Response;
				}
			}
		}

		/// <summary>
		/// No-timeout overload. The new response object is passed to Send together with the
		/// request, so the result has a response of the matching type to cast.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse()));
		}

		/// <summary>
		/// Throwing variant. ThrowErrorExceptions turns an error in the result into an exception.
		/// On success the same result is returned.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}


		/// <summary>
		/// Same as the first TrySend, but passes a TimeSpan timeout through to
		/// OltCommunication.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Millisecond overload. For example, 500 waits half a second, the same as
		/// TimeSpan.FromMilliseconds(500) in the overload above.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion // TrySend Methods

		#region IEquatable optional methods

		/// <summary>
		/// The cast to object compares against null by reference, so no == operator runs. A null
		/// argument gives false. Otherwise the base class compares the settings.
		/// </summary>
		public bool Equals(SetOltBridgingConfigurationRequest other)
		{
			if ((object)other == null) return false;
			return base.Equals(other);
		}

		#endregion

		#region Serialization Methods

		/// <summary>
		/// Adds nothing to the base layout, so packing, unpacking and GetByteLength all match the
		/// Get response exactly.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		#endregion // Serialization Methods

		#region ICloneable Optional Methods

		/// <summary>
		/// Hides the base Clone and returns this exact type. Every field is copied by assignment,
		/// so all thirteen must be listed here when a field is added.
		/// </summary>
		public new SetOltBridgingConfigurationRequest Clone()
		{
			var newMe = new SetOltBridgingConfigurationRequest();
			newMe.AgeTimeMs = this.AgeTimeMs;
			newMe.DownFramesResetAgeTime = this.DownFramesResetAgeTime;
			newMe.NumSharedVlans = this.NumSharedVlans;
			newMe.AllowSimpleBridge = this.AllowSimpleBridge;
			newMe.MacOverwrite = this.MacOverwrite;
			newMe.DiscardUnlearned = this.DiscardUnlearned;
			newMe.AllowTaggedOnSimpleBridge = this.AllowTaggedOnSimpleBridge;
			newMe.Reserved0 = this.Reserved0;
			newMe.Reserved1 = this.Reserved1;
			newMe.Reserved2 = this.Reserved2;
			newMe.Reserved3 = this.Reserved3;
			newMe.Reserved4 = this.Reserved4;
			newMe.Reserved5 = this.Reserved5;
			return newMe;
		}

		/// <summary>
		/// Routes the untyped ICloneable call to the typed Clone above.
		/// </summary>
		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Optional Methods

		#region Message Conversion Methods

		/// <summary>
		/// Used by the descriptor's converter to the Get response (ID 79). It copies the same
		/// thirteen fields as Clone.
		/// </summary>
		public GetOltBridgingConfigurationResponse ToGetResponse()
		{
			var newMe = new GetOltBridgingConfigurationResponse();
			newMe.AgeTimeMs = this.AgeTimeMs;
			newMe.DownFramesResetAgeTime = this.DownFramesResetAgeTime;
			newMe.NumSharedVlans = this.NumSharedVlans;
			newMe.AllowSimpleBridge = this.AllowSimpleBridge;
			newMe.MacOverwrite = this.MacOverwrite;
			newMe.DiscardUnlearned = this.DiscardUnlearned;
			newMe.AllowTaggedOnSimpleBridge = this.AllowTaggedOnSimpleBridge;
			newMe.Reserved0 = this.Reserved0;
			newMe.Reserved1 = this.Reserved1;
			newMe.Reserved2 = this.Reserved2;
			newMe.Reserved3 = this.Reserved3;
			newMe.Reserved4 = this.Reserved4;
			newMe.Reserved5 = this.Reserved5;
			return newMe;
		}
		#endregion

	}
}
