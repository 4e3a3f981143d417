using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Set ONU GPIO Mode
	/// </summary>
	public class SetOnuGpioModeRequest : GetOnuGpioModeResponseBase, IMessageRequest, IEquatable<SetOnuGpioModeRequest>
	{
		#region Constructors
		#region Default Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SetOnuGpioModeRequest()
		{
		}
		#endregion
		#region Full Constructor
		/// <summary>
		/// Constructor where all the properties are initialized.
		/// </summary>
		/// <param name="onu">Onu</param>
		/// <param name="alerts">Alerts</param>
		public SetOnuGpioModeRequest(MacAddress onu, UInt32 alerts) : this()
		{
			Onu = onu;
			Alerts = alerts;
		}
		#endregion
		#endregion


		ushort IMessagePart.MessageID
		{
			// ID 0x005C is shared with SetOnuGpioModeResponse and must stay equal on both.
			get { return 0x005C; }
		}

		/// <summary>
		/// Except any error messages
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if(IsSuccess)
				{
				    
					// Onu is the only ID field; Alerts is not echoed, so it cannot be checked.
					if(!this.Request.Onu.Equals(this.Response.Onu))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				    
				}
			}

			/// <summary>
			/// Strongly typed request.
			/// </summary>
			public new SetOnuGpioModeRequest Request
			{
				// The cast holds because TrySend always sends this request type.
				get { return (SetOnuGpioModeRequest) base.Request; }
			}

			/// <summary>
			/// Strongly typed response.
			/// </summary>
			public new SetOnuGpioModeResponse Response
			{
				get { return (SetOnuGpioModeResponse) base.Response; }
			}
		}
		/// <summary>
		/// Send this request and wait for a response. It does not except any
		/// error from sending process and if no response is received from OLT,
		/// return an empty result.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// Each call builds a new response object to unpack into.
			return new SendResult(olt.Send(this, new SetOnuGpioModeResponse()));
		}
		/// <summary>
		/// Send this request and wait for a response. It does except any
		/// error from sending process. If no response is received from OLT,
		/// it throws an error.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt)
		{
			// An Onu mismatch throws from the SendResult constructor, inside TrySend, before
			// ThrowErrorExceptions is reached.
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Send this request and wait for a response. It does not except any
		/// error from sending process and if no response is received from OLT,
		/// return an empty result. If the receive time is longer than the given
		/// timeout value, return an empty result.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout">Total round trip timeout value.</param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuGpioModeResponse(), timeout));
		}
		/// <summary>
		/// Send this request and wait for a response. It does except any
		/// error from sending process. If no response is received from OLT,
		/// it throws an error.  If the receive time is longer than the given
		/// timeout value, it throws an error.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout">Total round trip timeout value.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Send this request and wait for a response. It does not except any
		/// error from sending process and if no response is received from OLT,
		/// return an empty result. If the receive time is longer than the given
		/// timeout value, return an empty result.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs">Total round trip timeout value in milliseconds.</param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuGpioModeResponse(), timeoutMs));
		}
		/// <summary>
		/// Send this request and wait for a response. It does except any
		/// error from sending process. If no response is received from OLT,
		/// it throws an error.  If the receive time is longer than the given
		/// timeout value, it throws an error.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs">Total round trip timeout value in milliseconds.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(SetOnuGpioModeRequest other)
		{
			if(other == null)
			{
				return false;
			}
			// Equality is the base comparison of Onu and Alerts.
			return base.Equals(other);
		}


		/// <summary>
		/// Packs the instance into the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The wire layout is the base one: Onu and then Alerts, 10 bytes.
			base.Pack(writer);
		}
		/// <summary>
		/// Unpacks the instance from the given BinaryReader.
		/// </summary>
		/// <param name="reader">The BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		/// <summary>
		/// Calculates the byte length of this instance.
		/// </summary>
		/// <returns>The byte length of this instance. Does not take into
		/// account the byte length prefix.</returns>
		public override int GetByteLength()
		{
			int bytes = 0;
			bytes += base.GetByteLength();
			return bytes;
		}
		/// <summary>
		/// Returns a new SetOnuGpioModeRequest that is a copy of this instance.
		/// </summary>
		/// <returns>A new SetOnuGpioModeRequest that is a copy of this instance.</returns>
		public new SetOnuGpioModeRequest Clone()
		{
			var result = new SetOnuGpioModeRequest();
			// A cloned Onu keeps the copy independent of the original.
			result.Onu = Onu.Clone();
			result.Alerts = Alerts;
			return result;
		}
		/// <summary>
		/// Returns a new SetOnuGpioModeRequest that is a copy of this instance.
		/// </summary>
		/// <returns>A new SetOnuGpioModeRequest that is a copy of this instance.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Creates a matching get response.
		/// </summary>
		/// <returns>A corresponding GetOnuGpioMode response.</returns>
		public GetOnuGpioModeResponse ToGetResponse()
		{
			var response = new GetOnuGpioModeResponse();
			// The get response mirrors the set request field for field.
			response.Onu = Onu.Clone();
			response.Alerts = Alerts;
			return response;
		}
	}
}
