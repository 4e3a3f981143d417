/*
 * Wraps the EPON loop timing query, message 246, as a request that sends itself over an
 * OltCommunication link and returns a typed result. Each TrySend overload pairs the request with a
 * fresh GetEponLoopTimingResponse for olt.Send to fill. Each Send overload calls the matching
 * TrySend, then calls ThrowErrorExceptions on that result before returning it. Packing, unpacking,
 * size and field equality come from GetEponLoopTimingRequestBase.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
#pragma warning disable 109


namespace Ixnedex.Host.Messages.Version1
{
    public class GetEponLoopTimingRequest : GetEponLoopTimingRequestBase, IMessageRequest, IEquatable<GetEponLoopTimingRequest>
    {
        public GetEponLoopTimingRequest():base()
        {
        }


        /// <summary>
        /// Same ID, 246, as GetEponLoopTimingResponse reports for its side of the exchange.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 246; } }

		public SendResult TrySend(OltCommunication olt)
		{
		  return new SendResult(olt.Send(this, new GetEponLoopTimingResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
		  var result = TrySend(olt);
		  result.ThrowErrorExceptions();
		  return result;
		}
		

		/// <summary>
		/// The timeout overloads only pass the TimeSpan or millisecond value through to olt.Send,
		/// and still create a new response object for each call.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan  timeout)
		{
		  return new SendResult(olt.Send(this, new GetEponLoopTimingResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan  timeout)
		{
		  var result = TrySend(olt, timeout);
		  result.ThrowErrorExceptions();
		  return result;
		}
		

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
		  return new SendResult(olt.Send(this, new GetEponLoopTimingResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
		  var result = TrySend(olt, timeoutMs);
		  result.ThrowErrorExceptions();
		  return result;
		}
		

        /// <summary>
        /// Adds only the null check; field comparison is left to the base Equals.
        /// </summary>
        public bool Equals(GetEponLoopTimingRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        /// <summary>
        /// This class adds no bytes of its own, so the length is the base length.
        /// </summary>
        public override Int32 GetByteLength()
        {
            Int32 ByteLength = base.GetByteLength();
            
              
            return ByteLength;
        }



        public GetEponLoopTimingRequest Clone()
        {
            GetEponLoopTimingRequest clone = new GetEponLoopTimingRequest();


            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }


        /// <summary>
        /// Builds an empty SetEponLoopTimingResponse; no values are taken from this request.
        /// </summary>
        public SetEponLoopTimingResponse ToSetResponse()
        {
            SetEponLoopTimingResponse clone = new SetEponLoopTimingResponse();


            return clone;
        }
			/// <summary>
			/// Casts the general request and response back to this message's own types, so callers
			/// need no casts of their own.
			/// </summary>
			public class SendResult : OltCommunicationLib.SendMessageResponse
			{
				internal SendResult(SendMessageResponse result)
				: base(result)
				{        }
				public new GetEponLoopTimingRequest Request { get { return (GetEponLoopTimingRequest)base.Request; } }
				public new GetEponLoopTimingResponse Response { get { return (GetEponLoopTimingResponse)base.Response; } }
			}
    }
}
