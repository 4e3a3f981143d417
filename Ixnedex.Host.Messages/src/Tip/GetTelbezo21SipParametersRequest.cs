using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request for SIP parameters of one ONU, or of all ONUs. Each send builds a new response
	/// object, and the SendResult checks that the response echoes the request's TargetOnu.
	/// </summary>
	[Serializable]
	public class GetTelbezo21SipParametersRequest : GetTelbezo21SipParametersRequestBase, IMessageRequest, IEquatable < GetTelbezo21SipParametersRequest >
	{
		#region Public Constructors

		//------------------------------------------------------------------
		/// <summary>
		/// Initializes a new GetTelbezo21SipParametersRequest object.
		/// </summary>
		//------------------------------------------------------------------
		public GetTelbezo21SipParametersRequest() : base() {}
		
		/// <summary>
		/// Initializes a new GetTelbezo21SipParametersRequest object.
		/// </summary>
		//------------------------------------------------------------------
		public GetTelbezo21SipParametersRequest(MacAddress targetOnu) : this()
			{ this.TargetOnu = targetOnu; }

		#endregion Public Constructors

		#region Public Properties

		//----------------------------------------------------------------------
		/// <summary>
		/// MessageID for GetTelbezo21SipParameters.Request (0x268)
		/// </summary>
		//----------------------------------------------------------------------
		ushort IMessagePart.MessageID
		{
			// The request and response IDs differ from the TELBEZO configuration exchange, which uses
			// one ID for both.
			get { return 0x268; }
		}
		
		#endregion Public Properties

		#region Public Methods

		//---------------------------------------------------------------------
		/// <summary>
		/// Sends the GetTelbezo21SipParameters.Request through the OltCommunication 
		/// object, waiting for the OltCommunication's default timeout period 
		/// (which is by default 5 seconds).
		/// </summary>
		/// <param name="olt">OltCommunication object to send the message over</param>
		/// <returns></returns>
		/// <exception cref="TransactionErrorException">Communication error occurred with OLT</exception>
		/// <exception cref="MessageUnpackException">Unable to unpack message from OLT</exception>
		/// <exception cref="IDFieldMismatchException">Response ID fields don't match request</exception>
		//---------------------------------------------------------------------
		public GetTelbezo21SipParametersRequest.SendResult TrySend(OltCommunication olt)
		{
			// Try variants return the result without throwing for an error status. The SendResult
			// constructor can still throw IDFieldMismatchException.
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)(new GetTelbezo21SipParametersResponse())));
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Sends the GetTelbezo21SipParameters.Request through the OltCommunication 
		/// object, waiting for the OltCommunication's default timeout period 
		/// (which is by default 5 seconds).
		/// </summary>
		/// <param name="olt">OltCommunication object to send the message over</param>
		/// <returns></returns>
		/// <exception cref="TransactionErrorException">Communication error occurred with OLT</exception>
		/// <exception cref="MessageUnpackException">Unable to unpack message from OLT</exception>
		/// <exception cref="IDFieldMismatchException">Response ID fields don't match request</exception>
		//---------------------------------------------------------------------
		public GetTelbezo21SipParametersRequest.SendResult Send(OltCommunication olt)
		{
			GetTelbezo21SipParametersRequest.SendResult result = TrySend(olt);
			// Send is TrySend plus turning any error in the result into an exception.
			result.ThrowErrorExceptions();
			return result;
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Sends the GetTelbezo21SipParameters.Request through the OltCommunication 
		/// object.
		/// </summary>
		/// <param name="olt">OltCommunication object to send the message over</param>
		/// <param name="timeout">timeout period to wait for the response.</param>
		/// <returns></returns>
		/// <exception cref="TransactionErrorException">Communication error occurred with OLT</exception>
		/// <exception cref="MessageUnpackException">Unable to unpack message from OLT</exception>
		/// <exception cref="IDFieldMismatchException">Response ID fields don't match request</exception>
		//---------------------------------------------------------------------
		public GetTelbezo21SipParametersRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Same as the default-timeout overload, but waits up to the given TimeSpan.
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)(new GetTelbezo21SipParametersResponse()), timeout));
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Sends the GetTelbezo21SipParameters.Request through the OltCommunication 
		/// object.
		/// </summary>
		/// <param name="olt">OltCommunication object to send the message over</param>
		/// <param name="timeout">timeout period to wait for the response.</param>
		/// <returns></returns>
		/// <exception cref="TransactionErrorException">Communication error occurred with OLT</exception>
		/// <exception cref="MessageUnpackException">Unable to unpack message from OLT</exception>
		/// <exception cref="IDFieldMismatchException">Response ID fields don't match request</exception>
		//---------------------------------------------------------------------
		public GetTelbezo21SipParametersRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			GetTelbezo21SipParametersRequest.SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Sends the GetTelbezo21SipParameters.Request through the OltCommunication 
		/// object.
		/// </summary>
		/// <param name="olt">OltCommunication object to send the message over</param>
		/// <param name="timeoutMs">timeout measured in milliseconds</param>
		/// <returns></returns>
		/// <exception cref="TransactionErrorException">Communication error occurred with OLT</exception>
		/// <exception cref="MessageUnpackException">Unable to unpack message from OLT</exception>
		/// <exception cref="IDFieldMismatchException">Response ID fields don't match request</exception>
		//---------------------------------------------------------------------
		public GetTelbezo21SipParametersRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// The timeout is in milliseconds, so 5000 waits five seconds.
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)(new GetTelbezo21SipParametersResponse()), timeoutMs));
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Sends the GetTelbezo21SipParameters.Request through the OltCommunication 
		/// object.
		/// </summary>
		/// <param name="olt">OltCommunication object to send the message over</param>
		/// <param name="timeoutMs">timeout measured in milliseconds</param>
		/// <returns></returns>
		/// <exception cref="TransactionErrorException">Communication error occurred with OLT</exception>
		/// <exception cref="MessageUnpackException">Unable to unpack message from OLT</exception>
		/// <exception cref="IDFieldMismatchException">Response ID fields don't match request</exception>
		//---------------------------------------------------------------------
		public GetTelbezo21SipParametersRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			GetTelbezo21SipParametersRequest.SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		#region IEquatable

		//------------------------------------------------------------------
		/// <summary>
		/// Returns true if all field values are equal.
		/// </summary>
		//------------------------------------------------------------------
		public bool Equals(GetTelbezo21SipParametersRequest other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			return (this.Equals((GetTelbezo21SipParametersRequestBase)other));
		}

		#endregion IEquatable

		//----------------------------------------------------------------------
		/// <summary>
		/// Writes the GetTelbezo21SipParametersRequest.Request out in the OLT's desired
		/// byte format.
		/// </summary>
		/// <remarks>The format for the OLT's desired byte format can be obtained
		/// from separate Interface Document.</remarks>
		/// <param name="writer">BinaryWriter object.</param>
		//----------------------------------------------------------------------
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Unpacks the OLT's desired byte format and populates the data
		/// members.
		/// </summary>
		/// <remarks>The format for the OLT's desired byte format can be obtained
		/// from separate Interface Document.</remarks>
		/// <param name="reader">BinaryReader object.</param>
		//----------------------------------------------------------------------
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Returns the byte length of the message.
		/// </summary>
		/// <returns></returns>
		//---------------------------------------------------------------------
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();
			return byteLength;
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Creates a Clone of this GetTelbezo21SipParametersRequest object.
		/// </summary>
		//------------------------------------------------------------------
		public new GetTelbezo21SipParametersRequest Clone()
		{
			GetTelbezo21SipParametersRequest obj = new GetTelbezo21SipParametersRequest();
			// Clones the MAC so the copy can be retargeted without changing this request.
			obj.TargetOnu = this.TargetOnu.Clone();
			return obj;
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Implements the IClonable interface. Re-directs to Clone().
		/// </summary>
		//------------------------------------------------------------------
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds a set response carrying only the same target, matching the ID field of the set
		/// exchange.
		/// </summary>
		public SetTelbezo21SipParametersResponse ToSetResponse()
		{
			SetTelbezo21SipParametersResponse rs = new SetTelbezo21SipParametersResponse();
			rs.TargetOnu = this.TargetOnu.Clone();
			return rs;
		}
		#endregion Public Methods

		#region Public Classes

		//---------------------------------------------------------------------
		/// <summary>
		/// The generic Send Result class.
		/// </summary>
		//---------------------------------------------------------------------
		new public class SendResult : SendMessageResponse
		{
			#region Public Constructors
			
			//-----------------------------------------------------------------
			/// <summary>
			/// Initializes a new SendResult object.
			/// </summary>
			//-----------------------------------------------------------------
			internal SendResult(SendMessageResponse result) : base(result)
			{
				//Verify ID fields all match		
				if (IsSuccess && !(Request.TargetOnu.Equals(Response.TargetOnu)))
				{
					// A successful reply for a different ONU is rejected here, in the constructor,
					// so a caller never receives a result whose response belongs to another
					// target. Failed results skip this check.
					throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
						Request.TargetOnu, Response.TargetOnu));
				}
			}

			#endregion Public Constructors

			#region Public Properties

			//-----------------------------------------------------------------
			/// <summary>
			/// Message object containing the request
			/// </summary>
			//-----------------------------------------------------------------
			new public GetTelbezo21SipParametersRequest Request
			{
				get
				{
					// The casts hold because every TrySend builds the result from this request
					// type and a new GetTelbezo21SipParametersResponse.
					return (GetTelbezo21SipParametersRequest)base.Request;
				}
			}

			//-----------------------------------------------------------------
			/// <summary>
			/// Message object containing the response
			/// </summary>
			//-----------------------------------------------------------------
			new public GetTelbezo21SipParametersResponse Response
			{
				get
				{
					return (GetTelbezo21SipParametersResponse)base.Response;
				}
			}
			#endregion Public Properties
		}
		#endregion Public Classes
	}
}
