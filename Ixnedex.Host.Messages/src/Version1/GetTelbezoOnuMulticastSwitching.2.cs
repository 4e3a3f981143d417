#region automatically generated -- DO NOT MODIFY

using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	#region Base Request Class

	/// <summary>
	/// This class contains the base definition of a GetTelbezoOnuMulticastSwitchingRequestBase message and its variable fields.
	/// </summary>
	public class GetTelbezoOnuMulticastSwitchingRequestBase :
		PackableNotifyBase,
		IEquatable<GetTelbezoOnuMulticastSwitchingRequestBase>
	{
		/// <summary>
		/// This is the only request field and the ID field that the response must echo.
		/// </summary>
		private MacAddress targetOnu;

		public GetTelbezoOnuMulticastSwitchingRequestBase()
		{
			this.targetOnu = new MacAddress();
		}

		public GetTelbezoOnuMulticastSwitchingRequestBase(MacAddress targetOnu)
			: this()
		{
			TargetOnu = targetOnu;
		}

		/// <summary>
		/// Target ONU MAC address
		/// </summary>
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				if (value == this.TargetOnu) return;
				if (value == null) throw new System.ArgumentNullException();
				this.targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		/// <summary>
		/// Checks if this GetTelbezoOnuMulticastSwitchingRequestBase is equal to another.
		/// </summary>
		/// <param name="other">The other GetTelbezoOnuMulticastSwitchingRequestBase to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(GetTelbezoOnuMulticastSwitchingRequestBase other)
		{
			if ((object)other == null) return false;

			// This compares with != rather than Equals, so the result depends on how MacAddress
			// defines its operators.
			if (this.TargetOnu != other.TargetOnu) return false;

			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { TargetOnu.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			// 6 bytes for the MAC address make up the whole request body.
			length += 6;

			return length;
		}
	}

	#endregion

	#region Full Request Class

	/// <summary>
	/// This class contains the full definition of a GetTelbezoOnuMulticastSwitchingRequestBase message and its variable fields.
	/// </summary>
	public class GetTelbezoOnuMulticastSwitchingRequest :
		GetTelbezoOnuMulticastSwitchingRequestBase,
		IMessageRequest,
		ICloneable,
		IEquatable<GetTelbezoOnuMulticastSwitchingRequest>
	{
		public GetTelbezoOnuMulticastSwitchingRequest()
		{
		}

		public GetTelbezoOnuMulticastSwitchingRequest(MacAddress targetOnu)
			: this()
		{
			TargetOnu = targetOnu;
		}

		/// <summary>
		/// The message ID for this message, called "Get Telbezo Onu Multicast Switching".
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x00E2; } }

		/// <summary>
		/// Attempts to send this message to the specified OLT.
		/// </summary>
		/// <param name="olt">The OLT connection to send the message to.</param>
		/// <returns>An object that describes the results of attempting to send the message, whether or not the message send succeeded.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuMulticastSwitchingResponse()));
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
			return new SendResult(olt.Send(this, new GetTelbezoOnuMulticastSwitchingResponse(), timeout));
		}
		

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuMulticastSwitchingResponse(), timeoutMs));
		}
		

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Checks if two objects of type GetTelbezoOnuMulticastSwitchingRequest are equal.
		/// </summary>
		/// <param name="left">First GetTelbezoOnuMulticastSwitchingRequest to compare.</param>
		/// <param name="right">Second GetTelbezoOnuMulticastSwitchingRequest to compare.</param>
		/// <returns>True if the GetTelbezoOnuMulticastSwitchingRequest are equal, or false if they are not equal.</returns>
		public static bool operator ==(GetTelbezoOnuMulticastSwitchingRequest left, GetTelbezoOnuMulticastSwitchingRequest right)
		{
			// Two null references count as equal; a null left side with a non-null right side
			// counts as unequal; otherwise Equals decides.
			if (Object.ReferenceEquals(left, null)) return Object.ReferenceEquals(right, null);
			return left.Equals(right);
		}

		/// <summary>
		/// Checks if two objects of type GetTelbezoOnuMulticastSwitchingRequest are not equal.
		/// </summary>
		/// <param name="left">First GetTelbezoOnuMulticastSwitchingRequest to compare.</param>
		/// <param name="right">Second GetTelbezoOnuMulticastSwitchingRequest to compare.</param>
		/// <returns>True if the GetTelbezoOnuMulticastSwitchingRequest are not equal, or false if they are equal.</returns>
		public static bool operator !=(GetTelbezoOnuMulticastSwitchingRequest left, GetTelbezoOnuMulticastSwitchingRequest right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Checks if this GetTelbezoOnuMulticastSwitchingRequest is equal to another.
		/// </summary>
		/// <param name="other">The other GetTelbezoOnuMulticastSwitchingRequest to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(GetTelbezoOnuMulticastSwitchingRequest other)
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

		public GetTelbezoOnuMulticastSwitchingRequest Clone()
		{
			var result = new GetTelbezoOnuMulticastSwitchingRequest();
			result.TargetOnu = this.TargetOnu.Clone();
			return result;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// This builds a Set response that carries only the target ONU; Mode keeps its default
		/// value.
		/// </summary>
		public SetTelbezoOnuMulticastSwitchingResponse ToSetResponse()
		{
			var result = new SetTelbezoOnuMulticastSwitchingResponse();
			result.TargetOnu = this.TargetOnu.Clone();
			return result;
		}

		/// <summary>
		/// Describes the results of sending a GetTelbezoOnuMulticastSwitchingRequest message.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// On success the reply must name the same ONU as the request; otherwise the
				// constructor throws IDFieldMismatchException.
				if (IsSuccess && !Request.TargetOnu.Equals(Response.TargetOnu)) throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
			}

			/// <summary>
			/// The original request that was sent.
			/// </summary>
			public new GetTelbezoOnuMulticastSwitchingRequest Request { get { return (GetTelbezoOnuMulticastSwitchingRequest)base.Request; } }

			/// <summary>
			/// The response that was received from the request sent.
			/// </summary>
			public new GetTelbezoOnuMulticastSwitchingResponse Response { get { return (GetTelbezoOnuMulticastSwitchingResponse)base.Response; } }
		}
	}

	#endregion

	#region Base Response Class

	/// <summary>
	/// This class contains the base definition of a GetTelbezoOnuMulticastSwitchingResponseBase message and its variable fields.
	/// </summary>
	public class GetTelbezoOnuMulticastSwitchingResponseBase :
		PackableNotifyBase,
		IEquatable<GetTelbezoOnuMulticastSwitchingResponseBase>
	{
		private MacAddress targetOnu;
		private TelbezoOnuMulticastSwitchingMode mode;

		public GetTelbezoOnuMulticastSwitchingResponseBase()
		{
			this.targetOnu = new MacAddress();
			// The default mode is IgmpSnooping, the same default that TelbezoOnuMulticastSwitchingUtil
			// uses.
			this.mode = TelbezoOnuMulticastSwitchingMode.IgmpSnooping;
		}

		public GetTelbezoOnuMulticastSwitchingResponseBase(MacAddress targetOnu, TelbezoOnuMulticastSwitchingMode mode)
			: this()
		{
			TargetOnu = targetOnu;
			Mode = mode;
		}

		/// <summary>
		/// Target ONU MAC address
		/// </summary>
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				if (value == this.TargetOnu) return;
				if (value == null) throw new System.ArgumentNullException();
				this.targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}
		/// <summary>
		/// Multicast switching mode
		/// </summary>
		public TelbezoOnuMulticastSwitchingMode Mode
		{
			get { return mode; }
			set
			{
				if (value == this.Mode) return;
				this.mode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
			}
		}

		/// <summary>
		/// Checks if this GetTelbezoOnuMulticastSwitchingResponseBase is equal to another.
		/// </summary>
		/// <param name="other">The other GetTelbezoOnuMulticastSwitchingResponseBase to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(GetTelbezoOnuMulticastSwitchingResponseBase other)
		{
			if ((object)other == null) return false;

			// The MAC is compared with the != operator, while the mode is compared as an enum
			// value.
			if (this.TargetOnu != other.TargetOnu) return false;
			
			if (this.Mode != other.Mode) return false;

			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			// The mode is sent as one byte, so the enum's values must fit in 0 to 255.
			writer.Write((byte)Mode);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { TargetOnu.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
			// Any byte is cast to the enum without a range check, so a value outside the defined
			// members passes through as a number.
			try { Mode = (TelbezoOnuMulticastSwitchingMode)reader.ReadByte(); } catch (Exception)  { throw new MessageUnpackException("Mode"); }
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			length += 6;
			// 6 bytes MAC + 1 byte mode = 7 bytes.
			length += 1;
			return length;
		}
	}

	#endregion

	#region Full Response Class

	/// <summary>
	/// This class contains the full definition of a GetTelbezoOnuMulticastSwitchingResponseBase message and its variable fields.
	/// </summary>
	public class GetTelbezoOnuMulticastSwitchingResponse :
		GetTelbezoOnuMulticastSwitchingResponseBase,
		IMessageResponse,
		ICloneable,
		IEquatable<GetTelbezoOnuMulticastSwitchingResponse>
	{
		public GetTelbezoOnuMulticastSwitchingResponse()
		{
		}

		/// <summary>
		/// The message ID for this message, called "Get Telbezo Onu Multicast Switching".
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x00E2; } }

		/// <summary>
		/// Checks if two objects of type GetTelbezoOnuMulticastSwitchingResponse are equal.
		/// </summary>
		/// <param name="left">First GetTelbezoOnuMulticastSwitchingResponse to compare.</param>
		/// <param name="right">Second GetTelbezoOnuMulticastSwitchingResponse to compare.</param>
		/// <returns>True if the GetTelbezoOnuMulticastSwitchingResponse are equal, or false if they are not equal.</returns>
		public static bool operator ==(GetTelbezoOnuMulticastSwitchingResponse left, GetTelbezoOnuMulticastSwitchingResponse right)
		{
			// Two null references count as equal; a null left side with a non-null right side
			// counts as unequal; otherwise Equals decides.
			if (Object.ReferenceEquals(left, null)) return Object.ReferenceEquals(right, null);
			return left.Equals(right);
		}

		/// <summary>
		/// Checks if two objects of type GetTelbezoOnuMulticastSwitchingResponse are not equal.
		/// </summary>
		/// <param name="left">First GetTelbezoOnuMulticastSwitchingResponse to compare.</param>
		/// <param name="right">Second GetTelbezoOnuMulticastSwitchingResponse to compare.</param>
		/// <returns>True if the GetTelbezoOnuMulticastSwitchingResponse are not equal, or false if they are equal.</returns>
		public static bool operator !=(GetTelbezoOnuMulticastSwitchingResponse left, GetTelbezoOnuMulticastSwitchingResponse right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Checks if this GetTelbezoOnuMulticastSwitchingResponse is equal to another.
		/// </summary>
		/// <param name="other">The other GetTelbezoOnuMulticastSwitchingResponse to compare.</param>
		/// <returns>True if the objects are equal, or false if they are not equal.</returns>
		public bool Equals(GetTelbezoOnuMulticastSwitchingResponse other)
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

		public GetTelbezoOnuMulticastSwitchingResponse Clone()
		{
			var result = new GetTelbezoOnuMulticastSwitchingResponse();
			result.TargetOnu = this.TargetOnu.Clone();
			result.Mode = this.Mode;
			return result;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// This copies the ONU and mode into a Set request, so a mode just read can be written back
		/// unchanged.
		/// </summary>
		public SetTelbezoOnuMulticastSwitchingRequest ToSetRequest()
		{
			var result = new SetTelbezoOnuMulticastSwitchingRequest();
			result.TargetOnu = this.TargetOnu.Clone();
			result.Mode = this.Mode;
			return result;
		}

	}

	#endregion

	#region GetTelbezoOnuMulticastSwitchingDescriptor
	
	internal class GetTelbezoOnuMulticastSwitchingDescriptor : MessageDescriptor
	{
		/// <summary>
		/// 0x00E2 must match the MessageID of both the request and the response classes.
		/// </summary>
		public GetTelbezoOnuMulticastSwitchingDescriptor()
			: base(typeof(GetTelbezoOnuMulticastSwitchingRequest), typeof(GetTelbezoOnuMulticastSwitchingResponse), 0x00E2, "GetTelbezoOnuMulticastSwitching", "Get Telbezo Onu Multicast Switching", "Manage TELBEZO ONU multicast switching mode", Categories.Telbezo)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoOnuMulticastSwitchingRequest, SetTelbezoOnuMulticastSwitchingResponse>("Set Telbezo Onu Multicast Switching Response", 0x00E3, ToSetResponse),
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoOnuMulticastSwitchingResponse, SetTelbezoOnuMulticastSwitchingRequest>("Set Telbezo Onu Multicast Switching Request", 0x00E3, ToSetRequest),
				};
			}
		}
		private static SetTelbezoOnuMulticastSwitchingResponse ToSetResponse(GetTelbezoOnuMulticastSwitchingRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetTelbezoOnuMulticastSwitchingRequest ToSetRequest(GetTelbezoOnuMulticastSwitchingResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezoOnuMulticastSwitching_Response_ModeFieldDescriptor(),
			};
		}

		/// <summary>
		/// TargetOnu is the only ID field; it is also the value SendResult compares between request
		/// and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
			};
		}
		/// <summary>
		/// The response carries the ID field plus the mode, in the same order that Pack writes
		/// them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezoOnuMulticastSwitching_Response_ModeFieldDescriptor(),
			};
		}
	}

	#endregion

	#region GetTelbezoOnuMulticastSwitching Field Definitions

	/// <summary>
	/// One descriptor serves both the request base and the response base, because both have a
	/// TargetOnu.
	/// </summary>
	internal class GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoOnuMulticastSwitchingRequestBase, GetTelbezoOnuMulticastSwitchingResponseBase>
	{
		public GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor() : base("TargetOnu", "Target ONU", "Target ONU MAC address") { }
		public override MacAddress GetValue(GetTelbezoOnuMulticastSwitchingRequestBase parent) { return parent.TargetOnu; }
		public override void SetValue(GetTelbezoOnuMulticastSwitchingRequestBase parent, MacAddress value) { parent.TargetOnu = value; }
		public override MacAddress GetValue(GetTelbezoOnuMulticastSwitchingResponseBase parent) { return parent.TargetOnu; }
		public override void SetValue(GetTelbezoOnuMulticastSwitchingResponseBase parent, MacAddress value) { parent.TargetOnu = value; }
	}

	internal class GetTelbezoOnuMulticastSwitching_Response_ModeFieldDescriptor : FieldDescriptor<TelbezoOnuMulticastSwitchingMode, GetTelbezoOnuMulticastSwitchingResponseBase>
	{
		public GetTelbezoOnuMulticastSwitching_Response_ModeFieldDescriptor() : base("Mode", "Mode", "Multicast switching mode") { }
		public override TelbezoOnuMulticastSwitchingMode GetValue(GetTelbezoOnuMulticastSwitchingResponseBase parent) { return parent.Mode; }
		public override void SetValue(GetTelbezoOnuMulticastSwitchingResponseBase parent, TelbezoOnuMulticastSwitchingMode value) { parent.Mode = value; }
	}

	#endregion

}

#endregion
