/*
 * Defines the request and response bodies for message 308, each carrying only a target ONU port
 * label, along with helpers that send a request over an OLT connection. TrySend passes the request
 * and an empty response to the connection's Send and wraps the outcome in SendResult. On success,
 * the SendResult constructor checks that the response names the same port as the request. The Send
 * variants then call ThrowErrorExceptions on that result; the three pairs differ only in whether
 * and how a timeout is passed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region Request Class
	public class TelbezoClearMulticastGroupsRequest : PackableNotifyBase, IMessageRequest, IEquatable<TelbezoClearMulticastGroupsRequest>
	{
		public TelbezoClearMulticastGroupsRequest()
		{
			// A new request starts with a TelbezoOnuPortLabel21, so TargetPort is never null; the
			// setter keeps it that way by rejecting null.
			targetPort = new TelbezoOnuPortLabel21();
		}
		public TelbezoClearMulticastGroupsRequest(TelbezoOnuPortLabelBase targetPort) : this()
		{
			this.TargetPort = targetPort;
		}
		private TelbezoOnuPortLabelBase targetPort;
		public TelbezoOnuPortLabelBase TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == TargetPort) return;
				if (value == null) throw new ArgumentNullException();
				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		#region IMessagePart Members
		UInt16 IMessagePart.MessageID
		{
			// Must match the ID used by the response class and by the message descriptor.
			get { return 308; }
		}
		#endregion
				
		#region IPackable
			
		public bool Equals(TelbezoClearMulticastGroupsRequest other)
		{
			if (other == null) return false;

			return
			TargetPort.Equals(other.TargetPort);
		}
		
		public override void Pack(BinaryWriter writer)
		{	
			((PackableBase)TargetPort).Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// StaticUnpack picks the concrete label type from the stream, so the stored
				// instance may not be a TelbezoOnuPortLabel21.
				TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
		}
		
		public virtual int GetByteLength()
		{
			int result = 0;
				
			// The body is just the port label, so the message length is the label's own length.
			result += TargetPort.GetByteLength();

			return result;
		}
		#endregion
		
		#region ICloneable Members
		public TelbezoClearMulticastGroupsRequest Clone()
		{
			TelbezoClearMulticastGroupsRequest result = new TelbezoClearMulticastGroupsRequest();
			
			result.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		
		#region Transmit Functions
		
		#region Send Result Class
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
				// TargetPort is the message's ID field; a response naming another port throws
				// IDFieldMismatchException here, even from TrySend, before the caller sees the
				// result.
				if (!(Request.TargetPort.Equals(Response.TargetPort)))
					throw new IDFieldMismatchException(String.Format(
						"ID field mismatch! TargetPort value was {0}, is now {1}",
						Request.TargetPort, Response.TargetPort));

				}
			}
			public new TelbezoClearMulticastGroupsRequest Request
			{
				// The cast relies on the base result holding the request that TrySend passed to
				// the connection's Send.
				get { return (TelbezoClearMulticastGroupsRequest)base.Request; }
			}
			public new TelbezoClearMulticastGroupsResponse Response
			{
				get { return (TelbezoClearMulticastGroupsResponse)base.Response; }
			}
		}
		#endregion
			
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// The connection fills the fresh response object; unlike Send, TrySend does not call
			// ThrowErrorExceptions, so error results come back to the caller.
			return new SendResult(
				olt.Send(this, new TelbezoClearMulticastGroupsResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(this, new TelbezoClearMulticastGroupsResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(
				olt.Send(this, new TelbezoClearMulticastGroupsResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		#endregion
	}
	#endregion
	
	#region Response Class
	public class TelbezoClearMulticastGroupsResponse : PackableNotifyBase, IMessageResponse, IEquatable<TelbezoClearMulticastGroupsResponse>
	{
		public TelbezoClearMulticastGroupsResponse()
		{
			// Starts from the same default label as the request, so a response that has not been
			// unpacked still has a non-null port.
			targetPort = new TelbezoOnuPortLabel21();
		}
		private TelbezoOnuPortLabelBase targetPort;
		public TelbezoOnuPortLabelBase TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == TargetPort) return;
				if (value == null) throw new ArgumentNullException();
				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			get { return 308; }
		}

		#endregion
		
		#region IPackable
		public bool Equals(TelbezoClearMulticastGroupsResponse other)
		{
			if (other == null) return false;

			return
			TargetPort.Equals(other.TargetPort);
		}
		
		public override void Pack(BinaryWriter writer)
		{	
			((PackableBase)TargetPort).Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
		}
		#endregion
		
		#region ICloneable Members
		public TelbezoClearMulticastGroupsResponse Clone()
		{
			TelbezoClearMulticastGroupsResponse result = new TelbezoClearMulticastGroupsResponse();
			result.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		
		public virtual int GetByteLength()
		{
			int result = 0;
			
			result += TargetPort.GetByteLength();

			return result;
		}
	}
	#endregion
}
