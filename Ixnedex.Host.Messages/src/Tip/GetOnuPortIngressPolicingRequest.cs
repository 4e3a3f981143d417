using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Holds the single OnuPort field of a Get Onu Port Ingress Policing request. Pack, Unpack,
	/// Equals and length checks are all built on this field.
	/// </summary>
	public class GetOnuPortIngressPolicingRequestBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, System.IEquatable<GetOnuPortIngressPolicingRequestBase>
	{
		private Utilities.PortLabel onuPort;

		public GetOnuPortIngressPolicingRequestBase()
		{
			// OnuPort is never null: it starts as a fresh label, and the setter throws
			// ArgumentNullException on null.
			onuPort = new Utilities.PortLabel();
		}

		public GetOnuPortIngressPolicingRequestBase(Utilities.PortLabel onuPort)
			:
			this()
		{
			OnuPort = onuPort;
		}

		#region Public properties

		// ONU port to manage
		public Utilities.PortLabel OnuPort
		{
			get
			{
				return this.onuPort;
			}

			set
			{
				// The equality test runs before the null check, so setting null while the field
				// already compares equal to null returns without throwing.
				if (value == OnuPort)
				{
					return;
				}

				if (value == null)
				{
					throw new System.ArgumentNullException();
				}

				this.onuPort = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
			}
		}
		#endregion

		/// <summary>
		/// Determines if this instance and another specified instance have the same value.
		/// </summary>
		/// <param name="other">The another specified instance to check.</param>
		/// <returns>If other has the same value as this instance, true; else false.</returns>
		public bool Equals(GetOnuPortIngressPolicingRequestBase other)
		{
			if (other == null)
			{
				return false;
			}

			// Equality covers only the port, so the whole request is identified by it.
			return OnuPort.Equals(other.OnuPort)

					;
		}
		/// <summary>
		/// Writes this instance to the given stream in binary format.
		/// </summary>
		/// <param name="writer">Binary stream to write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
		}
		/// <summary>
		/// Reads a packed instance from the given stream, overwriting this instance.
		/// </summary>
		/// <param name="reader">Binary stream to read from.</param>
		public override void Unpack(BinaryReader reader)
		{

			try
			{
				OnuPort.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("OnuPort");
			}
		}
		/// <summary>
		/// Gets the maximum possible packed byte length of an instance of this message.
		/// </summary>
		/// <returns>The maximum byte length of a packed instance.</returns>
		public virtual int GetByteLength()
		{
			int result = 0;


			// A packed port label is taken to be 8 bytes, the same width used for the port in the
			// response's length.
			result += 8;


			return result;
		}
	}
}

/// <summary>
/// Request. Methods and properties used to manage ingress policing configured for a specific ONU port.
/// </summary>

namespace Ixnedex.Host.Messages.Tip
{
	using OltCommunicationLib;

	public class GetOnuPortIngressPolicingRequest : Ixnedex.Host.Messages.Tip.GetOnuPortIngressPolicingRequestBase
									, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuPortIngressPolicingRequest>
	{
		public GetOnuPortIngressPolicingRequest()
		{
		}

		public GetOnuPortIngressPolicingRequest(Utilities.PortLabel onuPort)
			:
			this()
		{
			OnuPort = onuPort;
		}

		/// <summary>
		/// 203 must match the response's MessageID and the descriptor's, since the request and
		/// response are paired through this ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 203;
			}
		}


		/// <summary>
		/// Attempts to send this request as a Get Onu Port Ingress Policing request.
		/// </summary>
		/// <param name="olt">Communication channel to the OLT.</param>
		/// <returns>An object describing the result of the attempt alongside the optional response.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is handed in for Send to fill. SendResult checks it before
			// the result reaches the caller.
			return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse()));
		}
		/// <summary>
		/// Attempts to send this request as a Get Onu Port Ingress Policing request.
		/// </summary>
		/// <param name="olt">Communication channel to the OLT.</param>
		/// <exception cref="MessageTimeoutException">Thrown if then time allotted (based on the connection's send timeout configuration) elapsed without a response received.</exception>
		/// <exception cref="OltResponseErrorException">Thrown if the response had an Olt Response Error Code.</exception>
		/// <returns>An object describing the result of the attempt including the response.</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			
				// Only the Send overloads throw; the TrySend overloads leave inspecting the result
				// to the caller.
				result.ThrowErrorExceptions();
			
			return result;
		}
		/// <summary>
		/// Attempts to send this request as a Get Onu Port Ingress Policing request.
		/// </summary>
		/// <param name="olt">Communication channel to the OLT.</param>
		/// <param name="timeout">Amount of time to wait for the response before considering the communication failed.</param>
		/// <returns>An object describing the result of the attempt alongside the optional response.</returns>
		public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse(), timeout));
		}
		/// <summary>
		/// Attempts to send this request as a Get Onu Port Ingress Policing request.
		/// </summary>
		/// <param name="olt">Communication channel to the OLT.</param>
		/// <param name="timeout">Amount of time to wait for the response before considering the communication failed.</param>
		/// <exception cref="MessageTimeoutException">Thrown if the specified amount of time elapsed without a response received.</exception>
		/// <exception cref="OltResponseErrorException">Thrown if the response had an Olt Response Error Code.</exception>
		/// <returns>An object describing the result of the attempt including the response.</returns>
		public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			
				result.ThrowErrorExceptions();
			
			return result;
		}
		/// <summary>
		/// Attempts to send this request as a Get Onu Port Ingress Policing request.
		/// </summary>
		/// <param name="olt">Communication channel to the OLT.</param>
		/// <param name="timeoutMs">Amount of time in milliseconds to wait for the response before considering the communication failed.</param>
		/// <returns>An object describing the result of the attempt alongside the optional response.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuPortIngressPolicingResponse(), timeoutMs));
		}
		/// <summary>
		/// Attempts to send this request as a Get Onu Port Ingress Policing request.
		/// </summary>
		/// <param name="olt">Communication channel to the OLT.</param>
		/// <param name="timeoutMs">Amount of time in milliseconds to wait for the response before considering the communication failed.</param>
		/// <exception cref="MessageTimeoutException">Thrown if the specified amount of time elapsed without a response received.</exception>
		/// <exception cref="OltResponseErrorException">Thrown if the response had an Olt Response Error Code.</exception>
		/// <returns>An object describing the result of the attempt including the response.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			
				result.ThrowErrorExceptions();
			
			return result;
		}

		/// <summary>
		/// Result of attempting to send a Get Onu Port Ingress Policing request.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				:
				base(result)
			{
				// On a successful send, the response must echo the port that was asked for. A
				// mismatch throws IDFieldMismatchException from the constructor, so even TrySend
				// can throw in that case.
				if (IsSuccess)
				{
					if (!Request.OnuPort.Equals(Response.OnuPort))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
					}
				}
			}

			public new Ixnedex.Host.Messages.Tip.GetOnuPortIngressPolicingRequest Request
			{
				get
				{
					return (Ixnedex.Host.Messages.Tip.GetOnuPortIngressPolicingRequest)base.Request;
				}
			}

			/// <summary>
			/// Gets the response associated with this SendResult.
			/// </summary>
			public new Ixnedex.Host.Messages.Tip.GetOnuPortIngressPolicingResponse Response
			{
				get
				{
					return (Ixnedex.Host.Messages.Tip.GetOnuPortIngressPolicingResponse)base.Response;
				}
			}
		}
		/// <summary>
		/// Determines if this instance and another specified instance have the same value.
		/// </summary>
		/// <param name="other">The another specified instance to check.</param>
		/// <returns>If other has the same value as this instance, true; else false.</returns>
		public bool Equals(GetOnuPortIngressPolicingRequest other)
		{
			if (other == null)
			{
				return false;
			}

			return
				base.Equals(other);
		}
		/// <summary>
		/// Writes this instance to the given stream in binary format.
		/// </summary>
		/// <param name="writer">Binary stream to write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		/// <summary>
		/// Reads a packed instance from the given stream, overwriting this instance.
		/// </summary>
		/// <param name="reader">Binary stream to read from.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		/// <summary>
		/// Gets the maximum possible packed byte length of an instance of this message.
		/// </summary>
		/// <returns>The maximum byte length of a packed instance.</returns>
		public override int GetByteLength()
		{
			int result = 0;

			result += base.GetByteLength();


			return result;
		}
		/// <summary>
		/// Makes a copy of this instance.
		/// </summary>
		/// <returns>The copy.</returns>
		public new GetOnuPortIngressPolicingRequest Clone()
		{
			// The port is cloned so the copy can be edited independently of this request.
			GetOnuPortIngressPolicingRequest clone = new GetOnuPortIngressPolicingRequest();
			clone.OnuPort = this.OnuPort.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Answers this request with a Set Onu Port Ingress Policing response.
		/// </summary>
		public SetOnuPortIngressPolicingResponse ToSetResponse()
		{
			// Carries only the port over into the response, which uses message ID 204 according to
			// the descriptor.
			SetOnuPortIngressPolicingResponse response = new SetOnuPortIngressPolicingResponse();

			response.OnuPort = this.OnuPort.Clone();


			return response;
		}
	}
}
