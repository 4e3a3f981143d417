#region automatically generated -- DO NOT MODIFY

using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	#region Base Request Class

	/// <summary>
	/// This class contains the base definition of a GetTelbezoLinkKeyExchangeTimerRequestBase message and its variable fields.
	/// </summary>
	public class GetTelbezoLinkKeyExchangeTimerRequestBase :
		PackableNotifyBase,
		IEquatable<GetTelbezoLinkKeyExchangeTimerRequestBase>
	{
		/// <summary>
		/// This is the only field of the request and the ID field that the response must echo.
		/// </summary>
		private MacAddress targetLink;

		public GetTelbezoLinkKeyExchangeTimerRequestBase()
		{
			this.targetLink = new MacAddress();
		}

		public GetTelbezoLinkKeyExchangeTimerRequestBase(MacAddress targetLink)
			: this()
		{
			TargetLink = targetLink;
		}

		/// <summary>
		/// Target Link
		/// </summary>
		public MacAddress TargetLink
		{
			get { return targetLink; }
			set
			{
				if (value == this.TargetLink) return;
				if (value == null) throw new System.ArgumentNullException();
				this.targetLink = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
			}
		}

		/// <summary>
		/// Checks if this GetTelbezoLinkKeyExchangeTimerRequestBase is equal to another.
		/// </summary>
		/// <param name="other">The other GetTelbezoLinkKeyExchangeTimerRequestBase to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(GetTelbezoLinkKeyExchangeTimerRequestBase other)
		{
			if ((object)other == null) return false;

			if (!this.TargetLink.Equals(other.TargetLink)) return false;

			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			TargetLink.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Any read failure is reported as a MessageUnpackException named after the field; the
			// inner exception is not kept.
			try { TargetLink.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetLink"); }
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			// 6 bytes for the MAC address, so the whole request body is 6 bytes long.
			length += 6;

			return length;
		}
	}

	#endregion

	#region Full Request Class

	/// <summary>
	/// This class contains the full definition of a GetTelbezoLinkKeyExchangeTimerRequestBase message and its variable fields.
	/// </summary>
	public class GetTelbezoLinkKeyExchangeTimerRequest :
		GetTelbezoLinkKeyExchangeTimerRequestBase,
		IMessageRequest,
		ICloneable,
		IEquatable<GetTelbezoLinkKeyExchangeTimerRequest>
	{
		public GetTelbezoLinkKeyExchangeTimerRequest()
		{
		}

		public GetTelbezoLinkKeyExchangeTimerRequest(MacAddress targetLink)
			: this()
		{
			// The base default constructor has already set an empty MacAddress; this assignment
			// replaces it and throws if the argument is null.
			TargetLink = targetLink;
		}

		/// <summary>
		/// The message ID for this message, called "Get Telbezo Link Key Exchange Timer".
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x00E6; } }

		/// <summary>
		/// Attempts to send this message to the specified OLT.
		/// </summary>
		/// <param name="olt">The OLT connection to send the message to.</param>
		/// <returns>An object that describes the results of attempting to send the message, whether or not the message send succeeded.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoLinkKeyExchangeTimerResponse()));
		}
		
		/// <summary>
		/// Sends this message to the specified OLT, and throws an exception if the send fails.
		/// </summary>
		/// <param name="olt">The OLT connection to send the message to.</param>
		/// <returns>An object that describes the results of the request, if successful.</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoLinkKeyExchangeTimerResponse(), timeout));
		}
		

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoLinkKeyExchangeTimerResponse(), timeoutMs));
		}
		

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Checks if this GetTelbezoLinkKeyExchangeTimerRequest is equal to another.
		/// </summary>
		/// <param name="other">The other GetTelbezoLinkKeyExchangeTimerRequest to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(GetTelbezoLinkKeyExchangeTimerRequest other)
		{
			if ((object)other == null) return false;

			// The full request adds no fields, so equality is the base field comparison.
			if (!base.Equals(other)) return false;

			return true;
		}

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
			int length = base.GetByteLength();

			return length;
		}

		public GetTelbezoLinkKeyExchangeTimerRequest Clone()
		{
			var result = new GetTelbezoLinkKeyExchangeTimerRequest();
			result.TargetLink = this.TargetLink.Clone();
			return result;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// This builds a Set response that carries only the target link; Timer keeps its default
		/// value.
		/// </summary>
		public SetTelbezoLinkKeyExchangeTimerResponse ToSetResponse()
		{
			var result = new SetTelbezoLinkKeyExchangeTimerResponse();
			result.TargetLink = this.TargetLink.Clone();
			return result;
		}

		/// <summary>
		/// Describes the results of sending a GetTelbezoLinkKeyExchangeTimerRequest message.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// On success the reply must name the same link as the request; otherwise the
				// constructor throws IDFieldMismatchException.
				if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink)) throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetLink value was {0}, is now {1}", Request.TargetLink, Response.TargetLink));
			}

			/// <summary>
			/// The original request that was sent.
			/// </summary>
			public new GetTelbezoLinkKeyExchangeTimerRequest Request { get { return (GetTelbezoLinkKeyExchangeTimerRequest)base.Request; } }

			/// <summary>
			/// The response that was received from the request sent.
			/// </summary>
			public new GetTelbezoLinkKeyExchangeTimerResponse Response { get { return (GetTelbezoLinkKeyExchangeTimerResponse)base.Response; } }
		}
	}

	#endregion

	#region Base Response Class

	/// <summary>
	/// This class contains the base definition of a GetTelbezoLinkKeyExchangeTimerResponseBase message and its variable fields.
	/// </summary>
	public class GetTelbezoLinkKeyExchangeTimerResponseBase :
		PackableNotifyBase,
		IEquatable<GetTelbezoLinkKeyExchangeTimerResponseBase>
	{
		private MacAddress targetLink;
		private UInt16 timer;

		public GetTelbezoLinkKeyExchangeTimerResponseBase()
		{
			this.targetLink = new MacAddress();
			// A timer of 0 disables churning, as stated on the Timer property, so a freshly built
			// response reads as churning off.
			this.timer = 0;
		}

		public GetTelbezoLinkKeyExchangeTimerResponseBase(MacAddress targetLink, UInt16 timer)
			: this()
		{
			TargetLink = targetLink;
			Timer = timer;
		}

		/// <summary>
		/// Target Link
		/// </summary>
		public MacAddress TargetLink
		{
			get { return targetLink; }
			set
			{
				if (value == this.TargetLink) return;
				if (value == null) throw new System.ArgumentNullException();
				this.targetLink = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
			}
		}
		/// <summary>
		/// Seconds between key exchanges -- set to 0 to disable churning
		/// </summary>
		public UInt16 Timer
		{
			get { return timer; }
			set
			{
				if (value == this.Timer) return;
				this.timer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Timer"));
			}
		}

		/// <summary>
		/// Checks if this GetTelbezoLinkKeyExchangeTimerResponseBase is equal to another.
		/// </summary>
		/// <param name="other">The other GetTelbezoLinkKeyExchangeTimerResponseBase to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(GetTelbezoLinkKeyExchangeTimerResponseBase other)
		{
			if ((object)other == null) return false;

			if (!this.TargetLink.Equals(other.TargetLink)) return false;
			
			if (this.Timer != other.Timer) return false;

			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			TargetLink.Pack(writer);
			// BinaryWriter writes the UInt16 little-endian, right after the 6-byte MAC; Unpack
			// reads the fields back in the same order.
			writer.Write(Timer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { TargetLink.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetLink"); }
			// The MAC is read first, so a short buffer reports "TargetLink" or "Timer" depending
			// on where the data ran out.
			try { Timer = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Timer"); }
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			// 6 bytes MAC + 2 bytes timer = 8 bytes.
			length += 6;
			length += 2;
			return length;
		}
	}

	#endregion

	#region Full Response Class

	/// <summary>
	/// This class contains the full definition of a GetTelbezoLinkKeyExchangeTimerResponseBase message and its variable fields.
	/// </summary>
	public class GetTelbezoLinkKeyExchangeTimerResponse :
		GetTelbezoLinkKeyExchangeTimerResponseBase,
		IMessageResponse,
		ICloneable,
		IEquatable<GetTelbezoLinkKeyExchangeTimerResponse>
	{
		public GetTelbezoLinkKeyExchangeTimerResponse()
		{
		}

		/// <summary>
		/// The message ID for this message, called "Get Telbezo Link Key Exchange Timer".
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x00E6; } }

		/// <summary>
		/// Checks if this GetTelbezoLinkKeyExchangeTimerResponse is equal to another.
		/// </summary>
		/// <param name="other">The other GetTelbezoLinkKeyExchangeTimerResponse to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(GetTelbezoLinkKeyExchangeTimerResponse other)
		{
			if ((object)other == null) return false;

			if (!base.Equals(other)) return false;

			return true;
		}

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
			int length = base.GetByteLength();

			return length;
		}

		public GetTelbezoLinkKeyExchangeTimerResponse Clone()
		{
			var result = new GetTelbezoLinkKeyExchangeTimerResponse();
			result.TargetLink = this.TargetLink.Clone();
			result.Timer = this.Timer;
			return result;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// This copies the link and timer into a Set request, so a value just read can be written
		/// back unchanged.
		/// </summary>
		public SetTelbezoLinkKeyExchangeTimerRequest ToSetRequest()
		{
			var result = new SetTelbezoLinkKeyExchangeTimerRequest();
			result.TargetLink = this.TargetLink.Clone();
			result.Timer = this.Timer;
			return result;
		}

	}

	#endregion

	#region GetTelbezoLinkKeyExchangeTimerDescriptor
	
	internal class GetTelbezoLinkKeyExchangeTimerDescriptor : MessageDescriptor
	{
		/// <summary>
		/// 0x00E6 must match the MessageID returned by both the request and the response classes.
		/// </summary>
		public GetTelbezoLinkKeyExchangeTimerDescriptor()
			: base(typeof(GetTelbezoLinkKeyExchangeTimerRequest), typeof(GetTelbezoLinkKeyExchangeTimerResponse), 0x00E6, "GetTelbezoLinkKeyExchangeTimer", "Get Telbezo Link Key Exchange Timer", "Manage TELBEZO key exchange timer parameters", Categories.Telbezo)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoLinkKeyExchangeTimerRequest, SetTelbezoLinkKeyExchangeTimerResponse>("Set Telbezo Link Key Exchange Timer Response", 0x00E7, ToSetResponse),
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoLinkKeyExchangeTimerResponse, SetTelbezoLinkKeyExchangeTimerRequest>("Set Telbezo Link Key Exchange Timer Request", 0x00E7, ToSetRequest),
				};
			}
		}
		private static SetTelbezoLinkKeyExchangeTimerResponse ToSetResponse(GetTelbezoLinkKeyExchangeTimerRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetTelbezoLinkKeyExchangeTimerRequest ToSetRequest(GetTelbezoLinkKeyExchangeTimerResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor(),
				new GetTelbezoLinkKeyExchangeTimer_Response_TimerFieldDescriptor(),
			};
		}

		/// <summary>
		/// TargetLink is the only ID field; it is also the value SendResult compares between
		/// request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor(),
			};
		}
		/// <summary>
		/// The response carries the ID field plus the timer, in the same order that Pack writes
		/// them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor(),
				new GetTelbezoLinkKeyExchangeTimer_Response_TimerFieldDescriptor(),
			};
		}
	}

	#endregion

	#region GetTelbezoLinkKeyExchangeTimer Field Definitions

	/// <summary>
	/// One descriptor serves both the request base and the response base, because both have a
	/// TargetLink.
	/// </summary>
	internal class GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoLinkKeyExchangeTimerRequestBase, GetTelbezoLinkKeyExchangeTimerResponseBase>
	{
		public GetTelbezoLinkKeyExchangeTimer_IDField_TargetLinkFieldDescriptor() : base("TargetLink", "Target Link", "Target link MAC address") { }
		public override MacAddress GetValue(GetTelbezoLinkKeyExchangeTimerRequestBase parent) { return parent.TargetLink; }
		public override void SetValue(GetTelbezoLinkKeyExchangeTimerRequestBase parent, MacAddress value) { parent.TargetLink = value; }
		public override MacAddress GetValue(GetTelbezoLinkKeyExchangeTimerResponseBase parent) { return parent.TargetLink; }
		public override void SetValue(GetTelbezoLinkKeyExchangeTimerResponseBase parent, MacAddress value) { parent.TargetLink = value; }
	}

	internal class GetTelbezoLinkKeyExchangeTimer_Response_TimerFieldDescriptor : FieldDescriptor<UInt16, GetTelbezoLinkKeyExchangeTimerResponseBase>
	{
		public GetTelbezoLinkKeyExchangeTimer_Response_TimerFieldDescriptor() : base("Timer", "Timer", "Seconds between key exchanges -- set to 0 to disable churning") { }
		public override UInt16 GetValue(GetTelbezoLinkKeyExchangeTimerResponseBase parent) { return parent.Timer; }
		public override void SetValue(GetTelbezoLinkKeyExchangeTimerResponseBase parent, UInt16 value) { parent.Timer = value; }
	}

	#endregion

}

#endregion
