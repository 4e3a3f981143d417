/*
 * Defines message 71, which writes a value to one OLT register, together with the descriptor that
 * registers it. The request holds Reg and Val and is laid out like the Get register response; the
 * response echoes Reg only and is laid out like the Get register request. TrySend wraps the reply
 * in SendResult, which checks that Reg came back unchanged, and Send also raises any recorded
 * error. SetOltRegisterDescriptor lists the types, ID, strings, category and field sets, plus the
 * converters that map the pair to the Get message with ID 70.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Sets the value of an OLT register.
	/// </summary>
	public class SetOltRegisterRequest : GetOltRegisterResponseBase, IMessageRequest, IEquatable<SetOltRegisterRequest>
	{
		public SetOltRegisterRequest() { }

		public SetOltRegisterRequest(UInt32 reg, UInt32 val) : this()
		{
			Reg = reg;
			Val = val;
		}

		#region Explicit IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get { return 71; }
		}

		#endregion

		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					// Reg is the ID field, so a successful reply with a different Reg does not
					// belong to this request, and the constructor throws instead of returning it.
					// For example, writing register 0x10 and receiving an echo of 0x14 throws
					// IDFieldMismatchException.
					if (!Request.Reg.Equals(Response.Reg))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", Request.Reg, Response.Reg));
					}
				}
			}

			public new SetOltRegisterRequest Request
			{
				get { return (SetOltRegisterRequest)base.Request; }
			}

			public new SetOltRegisterResponse Response
			{
				get { return (SetOltRegisterResponse)base.Response; }
			}
		}

		/// <summary>
		/// The new SetOltRegisterResponse receives the reply's echoed Reg.
		/// </summary>
		public new SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltRegisterResponse()));
		}

		public new SendResult Send(OltCommunication olt)
		{
			// Throws for any error recorded in the result; TrySend leaves such errors for the
			// caller to check.
			var ret = TrySend(olt);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}

		public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltRegisterResponse(), timeout));
		}

		public new SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var ret = TrySend(olt, timeout);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}

		public new SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltRegisterResponse(), timeoutMs));
		}

		public new SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var ret = TrySend(olt, timeoutMs);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}


		#region Equality

		public bool Equals(SetOltRegisterRequest other)
		{
			if ((object)other == null) { return false; }
			return base.Equals(other);
		}

		#endregion

		#region Pack / Unpack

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
			var res = base.GetByteLength();
			return res;
		}
		#endregion

		#region Clone
		
		/// <summary>
		/// Reg and Val are UInt32 values, so copying the fields already gives a fully independent
		/// copy.
		/// </summary>
		public SetOltRegisterRequest Clone()
		{
			var ret = new SetOltRegisterRequest();
			ret.Reg = Reg;
			ret.Val = Val;
			return ret;
		}
		Object ICloneable.Clone() { return Clone(); }

		#endregion

		#region Conversion To GetOltRegisterResponse
		/// <summary>
		/// Returns the GetOltRegisterResponse equivalent of the
		/// current SetOltRegisterRequest.
		/// </summary>
		/// <returns>Returns the GetOltRegisterResponse equivalent of the
		/// current SetOltRegisterRequest.
		/// </returns>
		public GetOltRegisterResponse ToGetResponse()
		{
			// Both fields carry over, so the result reads as if a Get had returned the value just
			// written.
			var ret = new GetOltRegisterResponse();
			ret.Reg = Reg;
			ret.Val = Val;
			return ret;
		}
		#endregion
	}

	/// <summary>
	/// Id-only response type for the message SetOltRegister.
	/// </summary>
	public class SetOltRegisterResponse : GetOltRegisterRequestBase, IMessageResponse, IEquatable<SetOltRegisterResponse>
	{
		public SetOltRegisterResponse() { }


		#region Explicit IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get { return 71; }
		}

		#endregion

		#region Equality

		/// <summary>
		/// The object cast keeps the null test a reference check; otherwise comparison is left to
		/// the base class.
		/// </summary>
		public bool Equals(SetOltRegisterResponse other)
		{
			if ((object)other == null) { return false; }
			return base.Equals(other);
		}

		#endregion

		#region Pack / Unpack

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
			var res = base.GetByteLength();
			return res;
		}
		#endregion

		#region Clone
		
		public SetOltRegisterResponse Clone()
		{
			var ret = new SetOltRegisterResponse();
			ret.Reg = Reg;
			return ret;
		}
		Object ICloneable.Clone() { return Clone(); }

		#endregion

		#region Conversion to GetOltRegisterRequest Equivalent
		/// <summary>
		/// Returns the GetOltRegisterRequest equivalent of the
		/// current SetOltRegisterResponse.
		/// </summary>
		/// <returns>Returns the GetOltRegisterRequest equivalent of the
		/// current SetOltRegisterResponse.
		/// </returns>
		public GetOltRegisterRequest ToGetRequest()
		{
			var ret = new GetOltRegisterRequest();
			ret.Reg = Reg;
			return ret;
		}
		#endregion
	}

	/// <summary>
	/// Sets the value of an OLT register.
	/// </summary>
	class SetOltRegisterDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Arguments in order are the request type, the response type, message ID 71 (which must
		/// match IMessagePart.MessageID in both classes), three strings and the category.
		/// </summary>
		public SetOltRegisterDescriptor() : base(typeof(SetOltRegisterRequest), typeof(SetOltRegisterResponse), 71, "SetOltRegister", "Set OLT Register", "OLT register read/write", Categories.OltLowLevel) { }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// A new array is built on each read; the single converter is tagged with ID 70 of the
			// Get message and calls ToGetResponse below.
			get { return new IMessageConverter[] {
				new MessageConverter<SetOltRegisterRequest, GetOltRegisterResponse>("Get OLT Register Response", 70,
				             new MessagePartConverter<SetOltRegisterRequest, GetOltRegisterResponse>(ToGetResponse))
						}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {
				new MessageConverter<SetOltRegisterResponse, GetOltRegisterRequest>("Get OLT Register Request", 70,
				             new MessagePartConverter<SetOltRegisterResponse, GetOltRegisterRequest>(ToGetRequest))
						}; }
		}

		private static GetOltRegisterResponse ToGetResponse(SetOltRegisterRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetOltRegisterRequest ToGetRequest(SetOltRegisterResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// All fields are Reg and Val, and Reg alone is the ID field, the same one SendResult
		/// compares.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltRegister_IDField_RegFieldDescriptor(),
				new GetOltRegister_Response_ValFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltRegister_IDField_RegFieldDescriptor()
			};
		}

		/// <summary>
		/// The request carries both the register number and the value to write.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltRegister_IDField_RegFieldDescriptor(),
				new GetOltRegister_Response_ValFieldDescriptor()
			};
		}

		/// <summary>
		/// The response lists only Reg, since SetOltRegisterResponse holds just the echoed register
		/// number.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltRegister_IDField_RegFieldDescriptor()
			};
		}
	}
}
