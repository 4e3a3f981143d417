using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetTelbezoOnuFecAbilityRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetTelbezoOnuFecAbilityRequest>
	{

		///
		/// Gets the message ID assigned to this message
		///
		ushort IMessagePart.MessageID
		{
			get { return 292; }
		}

		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is supplied for each send so the reply is unpacked into a
			// clean instance.
			return new SendResult(olt.Send(this, new GetTelbezoOnuFecAbilityResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult response = TrySend(olt);
			response.ThrowErrorExceptions();
			return response;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuFecAbilityResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult response = TrySend(olt, timeout);
			response.ThrowErrorExceptions();
			return response;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoOnuFecAbilityResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult response = TrySend(olt, timeoutMs);
			response.ThrowErrorExceptions();
			return response;
		}

		///
		/// The result of a transaction for a message of type GetTelbezoOnuFecAbilityRequest.
		///
		public class SendResult : SendMessageResponse
		{
			///
			/// The request returned by the transaction.
			///
			public new GetTelbezoOnuFecAbilityRequest Request
			{
				get
				{
					return (GetTelbezoOnuFecAbilityRequest)(base.Request);
				}
			}

			///
			/// The response returned by the transaction.
			///
			public new GetTelbezoOnuFecAbilityResponse Response
			{
				get
				{
					return (GetTelbezoOnuFecAbilityResponse)(base.Response);
				}
			}

			///
			/// Performs an equality check of the message IDs
			///
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The ID check only applies to successful transactions, since a failed one may
				// have no response to compare.
				if (!IsSuccess) return;
				// The reply must echo the MAC that was queried. A mismatch means the response
				// belongs to a different ONU, so it throws instead of returning the result.
				if(!Request.TargetOnu.Equals(Response.TargetOnu)) throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",Request.TargetOnu,Response.TargetOnu));
			}

		}

		///
		/// Used to determine whether or not another GetTelbezoOnuFecAbilityRequest object is equivalent to this one.
		///
		/// The GetTelbezoOnuFecAbilityRequest object to compare to.
		/// true if the GetTelbezoOnuFecAbilityRequest objects are equivalent to each other, false if they are not.
		public bool Equals(GetTelbezoOnuFecAbilityRequest other)
		{
			if(other == null)
				return false;
			return TargetOnu.Equals(other.TargetOnu);
		}

		private MacAddress targetOnu;

		public GetTelbezoOnuFecAbilityRequest()
		{
			targetOnu = new MacAddress();
		}

		public GetTelbezoOnuFecAbilityRequest(MacAddress targetOnu) : this()
		{
			TargetOnu = targetOnu;
		}

		///
		/// Target ONU MAC address
		///
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				if (value == TargetOnu) return;
				if (value == null) throw new ArgumentNullException();
				targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		///
		/// Writes the contents of this GetTelbezoOnuFecAbilityRequest object to a BinaryWriter object.
		///
		/// The BinaryWriter object to write this object's contents to.
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
		}

		///
		/// Reads the contents of a BinaryReader object and fills this object with the values.
		///
		/// The BinaryReader object to read this object's contents from.
		public override void Unpack(BinaryReader reader)
		{
			// Any exception, including a short stream, is turned into a MessageUnpackException
			// that names the field. The original exception is not kept.
			try { TargetOnu.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("TargetOnu"); }
		}
		///
		/// Gets the byte length of this GetTelbezoOnuFecAbilityRequest instance
		///
		///The length in bytes.
		public virtual int GetByteLength()
		{
			int result = 0;
			// The 6 bytes are the packed MAC address, the only field in the request.
			result += 6;
			return result;
		}

		///
		/// Creates a clone of the current GetTelbezoOnuFecAbilityRequest
		///
		/// The cloned GetTelbezoOnuFecAbilityRequest
		public GetTelbezoOnuFecAbilityRequest Clone()
		{
			GetTelbezoOnuFecAbilityRequest result = new GetTelbezoOnuFecAbilityRequest();
			result.TargetOnu = TargetOnu.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}




	}

	public class GetTelbezoOnuFecAbilityResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetTelbezoOnuFecAbilityResponse>
	{

		///
		/// Gets the message ID assigned to this message
		///
		ushort IMessagePart.MessageID
		{
			get { return 292; }
		}

		///
		/// Used to determine whether or not another GetTelbezoOnuFecAbilityResponse object is equivalent to this one.
		///
		/// The GetTelbezoOnuFecAbilityResponse object to compare to.
		/// true if the GetTelbezoOnuFecAbilityResponse objects are equivalent to each other, false if they are not.
		public bool Equals(GetTelbezoOnuFecAbilityResponse other)
		{
			if(other == null)
				return false;
			return TargetOnu.Equals(other.TargetOnu) && Mode.Equals(other.Mode);
		}

		private MacAddress targetOnu;

		private Structures.TelbezoOnuFecModeType mode;

		public GetTelbezoOnuFecAbilityResponse()
		{
			targetOnu = new MacAddress();
			// FecNotSupported is the value reported until a reply has been unpacked.
			mode = Structures.TelbezoOnuFecModeType.FecNotSupported;
		}

		///
		/// Target ONU MAC address
		///
		public MacAddress TargetOnu
		{
			get { return targetOnu; }
			set
			{
				if (value == TargetOnu) return;
				if (value == null) throw new ArgumentNullException();
				targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		///
		/// Whether or not this ONU supports FEC
		///
		public Structures.TelbezoOnuFecModeType Mode
		{
			get { return mode; }
			set
			{
				// Mode is a value type, so there is no null check; an unchanged value raises no
				// event.
				if (value == Mode) return;
				mode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
			}
		}

		///
		/// Writes the contents of this GetTelbezoOnuFecAbilityResponse object to a BinaryWriter object.
		///
		/// The BinaryWriter object to write this object's contents to.
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			// Mode is written as a single byte, so its underlying values must fit in 0 to 255.
			writer.Write((byte)Mode);
		}

		///
		/// Reads the contents of a BinaryReader object and fills this object with the values.
		///
		/// The BinaryReader object to read this object's contents from.
		public override void Unpack(BinaryReader reader)
		{
			try { TargetOnu.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("TargetOnu"); }
			// The byte is cast to the enum without a range check, so a value with no named member
			// is stored as it is.
			try { Mode = (Structures.TelbezoOnuFecModeType)reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("Mode"); }
		}
		///
		/// Gets the byte length of this GetTelbezoOnuFecAbilityResponse instance
		///
		///The length in bytes.
		public virtual int GetByteLength()
		{
			int result = 0;
			result += 6;
			// The total is 6 for the MAC plus 1 for the Mode byte, giving 7 bytes.
			result += 1;
			return result;
		}

		///
		/// Creates a clone of the current GetTelbezoOnuFecAbilityResponse
		///
		/// The cloned GetTelbezoOnuFecAbilityResponse
		public GetTelbezoOnuFecAbilityResponse Clone()
		{
			GetTelbezoOnuFecAbilityResponse result = new GetTelbezoOnuFecAbilityResponse();
			result.TargetOnu = TargetOnu.Clone();
			result.Mode = Mode;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}




	}

	/// <summary>
	/// Maps message ID 292 to the FEC ability request and response. The ID must match the MessageID
	/// of both classes.
	/// </summary>
	internal class GetTelbezoOnuFecAbilityDescriptor : MessageDescriptor
	{
		public GetTelbezoOnuFecAbilityDescriptor()
			: base(typeof(GetTelbezoOnuFecAbilityRequest),typeof(GetTelbezoOnuFecAbilityResponse),292,"GetTelbezoOnuFecAbility","Get Telbezo ONU Fec Ability","Get ONU FEC ability",Categories.Telbezo)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[2];
			result[0] = new GetTelbezoOnuFecAbility_IDField_TargetOnuFieldDescriptor();
			result[1] = new GetTelbezoOnuFecAbility_Response_ModeFieldDescriptor();

			return result;
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[1];
			result[0] = new GetTelbezoOnuFecAbility_IDField_TargetOnuFieldDescriptor();

			return result;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[1];
			result[0] = new GetTelbezoOnuFecAbility_IDField_TargetOnuFieldDescriptor();

			return result;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[2];
			result[0] = new GetTelbezoOnuFecAbility_IDField_TargetOnuFieldDescriptor();
			result[1] = new GetTelbezoOnuFecAbility_Response_ModeFieldDescriptor();

			return result;
		}

	}

	/// <summary>
	/// TargetOnu is the ID field that SendResult compares between the request and its response.
	/// </summary>
	internal class GetTelbezoOnuFecAbility_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress,GetTelbezoOnuFecAbilityRequest,GetTelbezoOnuFecAbilityResponse>
	{
		public GetTelbezoOnuFecAbility_IDField_TargetOnuFieldDescriptor()
			: base("TargetOnu","Target ONU","Target ONU MAC address")
		{ }

		public override MacAddress GetValue(GetTelbezoOnuFecAbilityRequest parent)
		{ return parent.TargetOnu; }

		public override void SetValue(GetTelbezoOnuFecAbilityRequest parent, MacAddress value)
		{ parent.TargetOnu = value; }

		public override MacAddress GetValue(GetTelbezoOnuFecAbilityResponse parent)
		{ return parent.TargetOnu; }

		public override void SetValue(GetTelbezoOnuFecAbilityResponse parent, MacAddress value)
		{ parent.TargetOnu = value; }
	}

		internal class GetTelbezoOnuFecAbility_Response_ModeFieldDescriptor : FieldDescriptor<Structures.TelbezoOnuFecModeType, GetTelbezoOnuFecAbilityResponse>
		{
			public GetTelbezoOnuFecAbility_Response_ModeFieldDescriptor()
				: base("Mode", "Mode", "Whether or not this ONU supports FEC")
			{ }

			public override Structures.TelbezoOnuFecModeType GetValue(GetTelbezoOnuFecAbilityResponse parent)
			{ return parent.Mode; }

			public override void SetValue(GetTelbezoOnuFecAbilityResponse parent, Structures.TelbezoOnuFecModeType value)
			{ parent.Mode = value; }
		}
}
