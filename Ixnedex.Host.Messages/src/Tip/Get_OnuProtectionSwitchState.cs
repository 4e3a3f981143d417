using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Registers message 637 with its request and response types. The ID here must stay equal to
	/// the MessageID both classes report.
	/// </summary>
	internal class GetOnuProtectionSwitchStateDescriptor : MessageDescriptor
	{
		public GetOnuProtectionSwitchStateDescriptor()
			: base(typeof(GetOnuProtectionSwitchStateRequest), typeof(GetOnuProtectionSwitchStateResponse),
				637, "GetOnuProtectionSwitchState","Get ONU Protection Switch State", "", Categories.ProtectionSwitching)
		{
		}

		/// <summary>
		/// Maps a get request onto a set response for message 638. Only the port carries over,
		/// since the request has no flags.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {

					new MessageConverter<GetOnuProtectionSwitchStateRequest, SetOnuProtectionSwitchStateResponse>(
					"Set ONU Protection Switch State Response", 638,
					ToSetResponse), 

					};
			}
		}

		/// <summary>
		/// Maps a get response onto a set request for message 638. This lets a state that was read
		/// be written back with the same port and flags.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {

					new MessageConverter<GetOnuProtectionSwitchStateResponse, SetOnuProtectionSwitchStateRequest>(
					"Set ONU Protection Switch State Request", 638,
					ToSetRequest), 

					};
			}
		}

		private static SetOnuProtectionSwitchStateResponse ToSetResponse(GetOnuProtectionSwitchStateRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuProtectionSwitchStateRequest ToSetRequest(GetOnuProtectionSwitchStateResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor(),
			new GetOnuProtectionSwitchState_Response_OnuPSStateFlagsFieldDescriptor(),
				};
		}

		/// <summary>
		/// EponPort is the ID field: it appears in both request and response, and SendResult checks
		/// that the two match.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor(),
				};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor(),
				};
		}

		/// <summary>
		/// Lists the ID field again because the response repeats the port before the flags.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
			new GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor(),
			new GetOnuProtectionSwitchState_Response_OnuPSStateFlagsFieldDescriptor(),
				};
		}
	}

	/// <summary>
	/// One descriptor serves both the request and the response base, since both expose an EponPort.
	/// </summary>
	internal class GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor : FieldDescriptor<PortLabel,
		GetOnuProtectionSwitchStateRequestBase, GetOnuProtectionSwitchStateResponseBase>
	{
		public GetOnuProtectionSwitchState_IDField_EponPortFieldDescriptor()
			: base("EponPort", "Epon Port", "Target ONU EPON port")
		{
		}

		public override PortLabel GetValue(GetOnuProtectionSwitchStateRequestBase parent)
		{
			return parent.EponPort;
		}

		public override void SetValue(GetOnuProtectionSwitchStateRequestBase parent, PortLabel value)
		{
			parent.EponPort = value;
		}

		public override PortLabel GetValue(GetOnuProtectionSwitchStateResponseBase parent)
		{
			return parent.EponPort;
		}

		public override void SetValue(GetOnuProtectionSwitchStateResponseBase parent, PortLabel value)
		{
			parent.EponPort = value;
		}

	}

	internal class GetOnuProtectionSwitchState_Response_OnuPSStateFlagsFieldDescriptor : FieldDescriptor<OnuPSStateFlags,
		GetOnuProtectionSwitchStateResponseBase>
	{
		public GetOnuProtectionSwitchState_Response_OnuPSStateFlagsFieldDescriptor()
			: base("OnuPSStateFlags", "Onu PS State Flags", "ONU PS State Flags")
		{
		}

		public override OnuPSStateFlags GetValue(GetOnuProtectionSwitchStateResponseBase parent)
		{
			return parent.OnuPSStateFlags;
		}

		public override void SetValue(GetOnuProtectionSwitchStateResponseBase parent, OnuPSStateFlags value)
		{
			parent.OnuPSStateFlags = value;
		}

	}

	public class GetOnuProtectionSwitchStateRequestBase : PackableNotifyBase, IEquatable<GetOnuProtectionSwitchStateRequestBase>
	{
		private PortLabel eponPort;

		public GetOnuProtectionSwitchStateRequestBase()
		{
			// A default label is created so that EponPort is never null, as the setter comparison
			// and Pack rely on that.
			eponPort = new PortLabel();
		}

		/// <summary>
		/// Runs the default constructor first, so the setter compares against a real label. A null
		/// argument then throws ArgumentNullException.
		/// </summary>
		public GetOnuProtectionSwitchStateRequestBase(PortLabel eponPort)
			: this()
		{
			EponPort = eponPort;
		}

		public PortLabel EponPort
		{
			get
			{
				return eponPort;
			}
			set
			{
				if (value == EponPort)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				eponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
			}
		}

		public bool Equals(GetOnuProtectionSwitchStateRequestBase other)
		{
			if (other == null)
			{
				return false;
			}

			return
			EponPort.Equals(other.EponPort);
		}

		#region Pack and Unpack

		public override void Pack(BinaryWriter writer)
		{
			EponPort.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				EponPort.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("EponPort");
			}
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			// 8 bytes is the packed size of a PortLabel. It must change if PortLabel's packing
			// does.
			length += 8; //EponPort
			return length;
		}
		#endregion //Pack and Unpack
	}

	public class GetOnuProtectionSwitchStateRequest : GetOnuProtectionSwitchStateRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuProtectionSwitchStateRequest>
	{
		public GetOnuProtectionSwitchStateRequest()
			: base()
		{
		}

		public GetOnuProtectionSwitchStateRequest(PortLabel eponPort)
			: this()
		{
			EponPort = eponPort;
		}

		/// <summary>
		/// Must equal the ID registered in the descriptor, which is 637.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 637; }
		}

		/// <summary>
		/// Send a GetOnuProtectionSwitchState request on a specified communications object.  Does not throw
		/// exceptions for comm errors.  Examine response returned to check for success.
		/// </summary>
		/// <param name="olt">Communications object on which to send request</param>
		/// <returns>Response to send operation</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// Despite the summary, this can throw: the SendResult constructor raises
			// IDFieldMismatchException when a successful reply names a different port.
			return new SendResult(olt.Send(this, new GetOnuProtectionSwitchStateResponse()));
		}

		/// <summary>
		/// Send a GetOnuProtectionSwitchState request on a specified communications object.
		/// Throws an exception if there are errors in communication.
		/// </summary>
		/// <param name="olt">Communications object on which to send request</param>
		/// <returns>Response to send operation</returns>
		public SendResult Send(OltCommunication olt)
		{
			var r = TrySend(olt);
			r.ThrowErrorExceptions();
			return r;
		}

		/// <summary>
		/// Send a GetOnuProtectionSwitchState request on a specified communications object.  Does not throw
		/// exceptions for comm errors.  Examine response returned to check for success.
		/// </summary>
		/// <param name="olt">Communications object on which to send request</param>
		/// <param name="timeout">The timespan length to wait for a response.</param>
		/// <returns>Response to send operation</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuProtectionSwitchStateResponse(), timeout));
		}

		/// <summary>
		/// Send a GetOnuProtectionSwitchState request on a specified communications object.
		/// Throws an exception if there are errors in communication.
		/// </summary>
		/// <param name="olt">Communications object on which to send request</param>
		/// <param name="timeout">The timespan length to wait for a response.</param>
		/// <returns>Response to send operation</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var r = TrySend(olt, timeout);
			r.ThrowErrorExceptions();
			return r;
		}

		/// <summary>
		/// Send a GetOnuProtectionSwitchState request on a specified communications object.  Does not throw
		/// exceptions for comm errors.  Examine response returned to check for success.
		/// </summary>
		/// <param name="olt">Communications object on which to send request</param>
		/// <param name="timeoutMs">The number of milleseconds to wait for a response.</param>
		/// <returns>Response to send operation</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuProtectionSwitchStateResponse(), timeoutMs));
		}

		/// <summary>
		/// Send a GetOnuProtectionSwitchState request on a specified communications object.
		/// Throws an exception if there are errors in communication.
		/// </summary>
		/// <param name="olt">Communications object on which to send request</param>
		/// <param name="timeoutMs">The number of milleseconds to wait for a response.</param>
		/// <returns>Response to send operation</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var r = TrySend(olt, timeoutMs);
			r.ThrowErrorExceptions();
			return r;
		}

		/// <summary>
		/// Returned by Send messages.  Includes response object with parsed values returned from OLT.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only checked on success, because Response may not be usable otherwise. The
				// mismatch is reported as an exception, not as a failed result.
				if (IsSuccess && !Request.EponPort.Equals(Response.EponPort))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! EponPort value was {0}, is now {1}", Request.EponPort, Response.EponPort));
				}
			}

			public new GetOnuProtectionSwitchStateRequest Request
			{
				get
				{
					// The casts hold because TrySend always passes this request type and a new
					// response of the matching type.
					return (GetOnuProtectionSwitchStateRequest)base.Request;
				}
			}

			public new GetOnuProtectionSwitchStateResponse Response
			{
				get
				{
					return (GetOnuProtectionSwitchStateResponse)base.Response;
				}
			}

		}

		public bool Equals(GetOnuProtectionSwitchStateRequest other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other);
		}

		#region Pack and Unpack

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
		#endregion //Pack and Unpack
		/// <summary>
		/// The port is cloned so that the copy and the original do not share a mutable label.
		/// </summary>
		public GetOnuProtectionSwitchStateRequest Clone()
		{
			GetOnuProtectionSwitchStateRequest clone = new GetOnuProtectionSwitchStateRequest();
			clone.EponPort = this.EponPort.Clone();
			return clone;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// This method creates and returns a new <see cref="SetOnuProtectionSwitchStateResponse"/> object
		/// which contains any values that are common to both message trees.
		/// </summary>
		/// <returns>
		/// A response object based on this value.
		/// </returns>		
		public SetOnuProtectionSwitchStateResponse ToSetResponse()
		{
			// The set response receives only the port. Its other fields stay at their defaults.
			SetOnuProtectionSwitchStateResponse target = new SetOnuProtectionSwitchStateResponse();
			target.EponPort = this.EponPort.Clone();
			return target;
		}
	}

	public class GetOnuProtectionSwitchStateResponseBase : PackableNotifyBase, IEquatable<GetOnuProtectionSwitchStateResponseBase>
	{
		private PortLabel eponPort;
		private OnuPSStateFlags onuPSStateFlags;

		public GetOnuProtectionSwitchStateResponseBase()
		{
			// Defaults give a valid empty response: a non-null port and no flags set.
			eponPort = new PortLabel();
			onuPSStateFlags = OnuPSStateFlags.None;
		}

		public GetOnuProtectionSwitchStateResponseBase(PortLabel eponPort, OnuPSStateFlags onuPSStateFlags)
			: this()
		{
			EponPort = eponPort;
			OnuPSStateFlags = onuPSStateFlags;
		}

		public PortLabel EponPort
		{
			get
			{
				return eponPort;
			}
			set
			{
				if (value == EponPort)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				eponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
			}
		}

		public OnuPSStateFlags OnuPSStateFlags
		{
			get
			{
				return onuPSStateFlags;
			}
			set
			{
				if (value == OnuPSStateFlags)
				{
					return;
				}

				onuPSStateFlags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuPSStateFlags"));
			}
		}

		public bool Equals(GetOnuProtectionSwitchStateResponseBase other)
		{
			if (other == null)
			{
				return false;
			}

			return
			EponPort.Equals(other.EponPort) &&
			(OnuPSStateFlags.Equals(other.OnuPSStateFlags)
			);
		}

		#region Pack and Unpack

		public override void Pack(BinaryWriter writer)
		{
			EponPort.Pack(writer);
			// Flags go on the wire as two bytes. This must match ReadUInt16 in Unpack and the 2
			// counted in GetByteLength.
			writer.Write((UInt16)OnuPSStateFlags);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				EponPort.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("EponPort");
			}

			try
			{
				// The cast keeps whatever bit pattern arrives, including bits that name no defined
				// flag.
				OnuPSStateFlags = (OnuPSStateFlags)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuPSStateFlags");
			}
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			// Total length is 8 + 2 = 10 bytes: the port label followed by the 16-bit flags.
			length += 8; //EponPort
			length += 2; //OnuPSStateFlags
			return length;
		}
		#endregion //Pack and Unpack
	}

	public class GetOnuProtectionSwitchStateResponse : GetOnuProtectionSwitchStateResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuProtectionSwitchStateResponse>
	{
		public GetOnuProtectionSwitchStateResponse()
			: base()
		{
		}

		/// <summary>
		/// Shares ID 637 with the request. The response is paired with its request through this ID.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 637; }
		}

		public bool Equals(GetOnuProtectionSwitchStateResponse other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other);
		}

		#region Pack and Unpack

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
		#endregion //Pack and Unpack
		public GetOnuProtectionSwitchStateResponse Clone()
		{
			GetOnuProtectionSwitchStateResponse clone = new GetOnuProtectionSwitchStateResponse();
			// Flags are a value type and copy directly; only the port needs cloning.
			clone.EponPort = this.EponPort.Clone();
			clone.OnuPSStateFlags = this.OnuPSStateFlags;
			return clone;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// This method creates and returns a new <see cref="SetOnuProtectionSwitchStateRequest"/> object
		/// which contains any values that are common to both message trees.
		/// </summary>
		/// <returns>
		/// A request object based on this value.
		/// </returns>		
		public SetOnuProtectionSwitchStateRequest ToSetRequest()
		{
			SetOnuProtectionSwitchStateRequest target = new SetOnuProtectionSwitchStateRequest();
			// The port is cloned so that editing the set request leaves this response unchanged.
			target.EponPort = this.EponPort.Clone();
			target.OnuPSStateFlags = this.OnuPSStateFlags;
			return target;
		}
	}


}
