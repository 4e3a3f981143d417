/*
 * Message 593 request that sets the LLID queue table for one ONU port. It inherits its fields and
 * wire format from the get-response base, so it packs exactly like that response. Each TrySend
 * overload hands the request and a fresh response object to the OLT connection and wraps the
 * outcome in SendResult, whose constructor checks that the response names the same port. Each Send
 * overload calls its TrySend and then throws any error the result holds. ToGetResponse reshapes
 * the request into the matching get response for the descriptor's converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	public class SetTelbezo21LlidQueueConfigurationRequest : GetTelbezo21LlidQueueConfigurationResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetTelbezo21LlidQueueConfigurationRequest>
	{

		public SetTelbezo21LlidQueueConfigurationRequest() { }

		public SetTelbezo21LlidQueueConfigurationRequest(
			Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort,
			IEnumerable<Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue> llidQueueTable)
			: this()
		{
			this.TargetPort = targetPort;
			this.LlidQueueTable.AddRange(llidQueueTable);
		}

		public SetTelbezo21LlidQueueConfigurationRequest(
			Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort,
			params Ixnedex.Host.Messages.Tip.Structures.Telbezo21OnuLlidQueue[] llidQueueTable)
			: this()
		{
			this.TargetPort = targetPort;
			this.LlidQueueTable.AddRange(llidQueueTable);
		}


		/// <summary>
		/// Explicit implementation, so the ID can only be read through IMessagePart. It matches the
		/// ID the descriptor registers.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 593; } }


		public SendResult TrySend(OltCommunication olt)
		{
			// The new response object receives the reply. The two TrySend overloads below differ
			// only in passing a TimeSpan or a millisecond timeout to Send.
			return new SendResult(olt.Send(this, new SetTelbezo21LlidQueueConfigurationResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetTelbezo21LlidQueueConfigurationResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetTelbezo21LlidQueueConfigurationResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public new bool Equals(SetTelbezo21LlidQueueConfigurationRequest other)
		{
			if (other == null)
				return false;

			// Hides the base Equals. After the null check, equality is decided in the base class
			// by the port and the table entries.
			return base.Equals(other);
		}


		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}

		// override to make the request clonable
		new public SetTelbezo21LlidQueueConfigurationRequest Clone()
		{
			SetTelbezo21LlidQueueConfigurationRequest cloneRequest = new SetTelbezo21LlidQueueConfigurationRequest();
			cloneRequest.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			// Goes through the LlidQueueTable setter, so the cloned list must keep the default
			// entry bounds of a new request, or the setter throws.
			cloneRequest.LlidQueueTable = this.LlidQueueTable.Clone();
			return cloneRequest;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		// convert a request to the a response.
		public GetTelbezo21LlidQueueConfigurationResponse ToGetResponse()
		{
			GetTelbezo21LlidQueueConfigurationResponse r = new GetTelbezo21LlidQueueConfigurationResponse();

			r.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			r.LlidQueueTable = this.LlidQueueTable.Clone();


			return r;
		}


		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Runs only on success, so a failed send is returned without the check. A response
				// with a different TargetPort makes the constructor throw IDFieldMismatchException
				// naming both values.
				if (IsSuccess)
				{
					if (!Request.TargetPort.Equals(Response.TargetPort))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
				}
			}

			new public SetTelbezo21LlidQueueConfigurationRequest Request
			{
				get { return (SetTelbezo21LlidQueueConfigurationRequest)base.Request; }
			}

			new public SetTelbezo21LlidQueueConfigurationResponse Response
			{
				get { return (SetTelbezo21LlidQueueConfigurationResponse)base.Response; }
			}
		}
	}
}
