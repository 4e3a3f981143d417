/*
 * Request for message 118, the list of all known links, which carries no payload. It packs and
 * unpacks nothing, reports a length of zero, and treats any two non-null instances as equal. The
 * TrySend overloads send it with a fresh GetListOfAllKnownLinksResponse to be filled, optionally
 * with a TimeSpan or millisecond timeout. Each Send calls its TrySend, then calls
 * ThrowErrorExceptions on the result before returning it.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
#pragma warning disable 109


namespace Ixnedex.Host.Messages.Version1
{
    public class GetListOfAllKnownLinksRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetListOfAllKnownLinksRequest>
    {
        public GetListOfAllKnownLinksRequest():base()
        {
        }


        /// <summary>
        /// Same ID, 118, as GetListOfAllKnownLinksResponse.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 118; } }

		public SendResult TrySend(OltCommunication olt)
		{
		  return new SendResult(olt.Send(this, new GetListOfAllKnownLinksResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
		  var result = TrySend(olt);
		  result.ThrowErrorExceptions();
		  return result;
		}
		

		public SendResult TrySend(OltCommunication olt, TimeSpan  timeout)
		{
		  return new SendResult(olt.Send(this, new GetListOfAllKnownLinksResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan  timeout)
		{
		  var result = TrySend(olt, timeout);
		  result.ThrowErrorExceptions();
		  return result;
		}
		

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
		  return new SendResult(olt.Send(this, new GetListOfAllKnownLinksResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
		  var result = TrySend(olt, timeoutMs);
		  result.ThrowErrorExceptions();
		  return result;
		}
		

        /// <summary>
        /// With no fields, every non-null request equals every other.
        /// </summary>
        public bool Equals(GetListOfAllKnownLinksRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Nothing is written or read because the request body is empty.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }


        /// <summary>
        /// Zero bytes, matching the empty Pack.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 ByteLength = 0;
            
              
            return ByteLength;
        }



        public GetListOfAllKnownLinksRequest Clone()
        {
            GetListOfAllKnownLinksRequest clone = new GetListOfAllKnownLinksRequest();


            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
			/// <summary>
			/// Casts the general request and response back to this message's types for callers.
			/// </summary>
			public class SendResult : OltCommunicationLib.SendMessageResponse
			{
				internal SendResult(SendMessageResponse result)
				: base(result)
				{        }
				public new GetListOfAllKnownLinksRequest Request { get { return (GetListOfAllKnownLinksRequest)base.Request; } }
				public new GetListOfAllKnownLinksResponse Response { get { return (GetListOfAllKnownLinksResponse)base.Response; } }
			}
    }
}
