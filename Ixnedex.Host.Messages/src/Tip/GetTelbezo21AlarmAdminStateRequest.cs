/*
 * Sends the request over an OltCommunication link and wraps the reply in a typed result. Each
 * TrySend overload passes the link a fresh response object to fill, with no timeout, a TimeSpan,
 * or a millisecond count. Each Send calls the matching TrySend and then throws any errors the
 * result reports.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	public partial class GetTelbezo21AlarmAdminStateRequest
	{
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezo21AlarmAdminStateResponse())); 
		}
		
		public SendResult Send(OltCommunication olt)
		{
			SendResult sendResult = TrySend(olt);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezo21AlarmAdminStateResponse(), timeout)); 
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult sendResult = TrySend(olt, timeout);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezo21AlarmAdminStateResponse(), timeoutMs)); 
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult sendResult = TrySend(olt, timeoutMs);
			sendResult.ThrowErrorExceptions();
			return sendResult;
		}
		
		/// <summary>
		/// Typed view of the send outcome; its Request and Response hide the base properties and
		/// cast them to this message's types.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The echoed TargetPort is compared only on success; a mismatch throws from this
				// constructor, so TrySend itself can throw.
				if (base.IsSuccess)
				{
					if (!Request.TargetPort.Equals(Response.TargetPort))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
				}
			}
			
			public new GetTelbezo21AlarmAdminStateRequest Request { get { return (GetTelbezo21AlarmAdminStateRequest)base.Request; } }

			public new GetTelbezo21AlarmAdminStateResponse Response { get { return (GetTelbezo21AlarmAdminStateResponse)base.Response; } }
		}
	}
}
