/*
 * Sends an SLA weights update to the OLT as message 101, reusing the shared SLA weights fields for
 * its body. Each TrySend overload pairs the request with a fresh SetSlaWeightsResponse for the
 * reply and wraps the outcome in SendResult. Each Send overload calls the matching TrySend and
 * then calls ThrowErrorExceptions on the result. On success, SendResult checks that the reply
 * echoes the request's Target and Dir.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	public class SetSlaWeightsRequest : GetSlaWeightsResponseBase, IMessageRequest, IEquatable<SetSlaWeightsRequest>
	{
		public SetSlaWeightsRequest(){ }

		/// <summary>
		/// Chains to the parameterless constructor and then assigns through the setters, so a null
		/// target throws ArgumentNullException.
		/// </summary>
		public SetSlaWeightsRequest(Structures.LogLink target, Structures.Direction dir, ushort dbaTokens, ushort minTokens, ushort maxTokens) : this()
		{
			this.Target = target;
			this.Dir = dir;
			this.DbaTokens = dbaTokens;
			this.MinTokens = minTokens;
			this.MaxTokens = maxTokens;
		}
		
		UInt16 IMessagePart.MessageID
		{
			get { return 101; }
		}
					
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetSlaWeightsResponse()));
		}

        public SendResult Send(OltCommunication olt)
        {
			SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
		}

        /// <summary>
        /// Same as the first TrySend, with a TimeSpan timeout handed to OltCommunication.Send; the
        /// int overload below takes milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
			return new SendResult(olt.Send(this, new SetSlaWeightsResponse(), timeout));
		}

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
			return new SendResult(olt.Send(this, new SetSlaWeightsResponse(), timeoutMs));
		}

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// The checks run only on success; a Target or Dir mismatch throws
			/// IDFieldMismatchException from this constructor, so TrySend and Send throw it as
			/// well.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if(IsSuccess)
				{
					if(!Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
					if(!Request.Dir.Equals(Response.Dir)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
				}
			}

			/// <summary>
			/// Hides the base property with a typed view; every send in this class passes this
			/// request, so the cast holds.
			/// </summary>
			public new SetSlaWeightsRequest Request
			{
				get { return (SetSlaWeightsRequest)base.Request; }
			}
			
			/// <summary>
			/// Each send passes a new SetSlaWeightsResponse, so the cast holds.
			/// </summary>
			public new SetSlaWeightsResponse Response
			{
				get { return (SetSlaWeightsResponse)base.Response; }
			}
		}
		
		public bool Equals(SetSlaWeightsRequest other)
		{
			if(other == null) return false;
			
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
			int result = base.GetByteLength();
			return result;
		}

		/// <summary>
		/// Target goes through LogLink.Clone rather than being assigned directly; the other fields
		/// are values.
		/// </summary>
		public SetSlaWeightsRequest Clone()
		{
			SetSlaWeightsRequest clone = new SetSlaWeightsRequest();
			clone.Target = this.Target.Clone();
			clone.Dir = this.Dir;
			clone.DbaTokens = this.DbaTokens;
			clone.MinTokens = this.MinTokens;
			clone.MaxTokens = this.MaxTokens;
			return clone;
		}
		
		object ICloneable.Clone()
		{
		  return this.Clone();
		}

		/// <summary>
		/// Builds the matching get response carrying the same values, again taking Target through
		/// LogLink.Clone.
		/// </summary>
		public GetSlaWeightsResponse ToGetResponse()
		{
			GetSlaWeightsResponse result = new GetSlaWeightsResponse();
			result.Target = this.Target.Clone();
			result.Dir = this.Dir;
			result.DbaTokens = this.DbaTokens;
			result.MinTokens = this.MinTokens;
			result.MaxTokens = this.MaxTokens;
			return result;
		}
	}
}
