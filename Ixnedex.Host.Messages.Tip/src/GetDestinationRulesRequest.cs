/*
 * Builds the message-516 request that asks for the rules of one destination, identified by a
 * 16-bit DestID, and sends it through an OltCommunication. Each Send overload hands the link a new
 * GetDestinationRulesResponse to fill and wraps the outcome in SendResult. On success, SendResult
 * requires the reply's DestID to equal the request's. Pack, Unpack and GetByteLength must agree on
 * the 2-byte body.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip 
{

	public sealed class GetDestinationRulesRequest : PackableBase, IMessageRequest
	{
		
		private UInt16 destID;
		
		public GetDestinationRulesRequest()
			: base()
		{

			destID = 0;
		}
		
		public GetDestinationRulesRequest(UInt16 destID) : this()
		{
			DestID = destID;
		}
		
		public UInt16 DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		/// <summary>
		/// Returns 516, the same ID the response class reports, so a request and its reply share
		/// one message ID.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 516; }
		}

		public SendResult Send(OltCommunication olt)
		{						  
			return new SendResult(olt.Send(this, new GetDestinationRulesResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{						  
			return new SendResult(olt.Send(this, new GetDestinationRulesResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{						  
			return new SendResult(olt.Send(this, new GetDestinationRulesResponse(), timeoutMs));
		}
		
		public bool Equals(GetDestinationRulesRequest other)
		{
			if(((object) other) == null)
				return false;
			return DestID.Equals(other.DestID);
		}
		
		/// <summary>
		/// BinaryWriter writes the UInt16 little-endian; for example, DestID 0x0102 goes out as
		/// bytes 02 then 01.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}
		
		public int GetByteLength()
		{
			Int32 byteLength = 0;
			// DestID is the only field, so the body length is always 2 bytes.
			byteLength += 2;
			return byteLength;
		}
		
		public GetDestinationRulesRequest Clone()
		{
			var newObject = new GetDestinationRulesRequest();
			newObject.DestID = DestID;
			return newObject;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Only DestID is copied into the new response.
		/// </summary>
		public AddDestinationRulesResponse ToAddResponse()
		{
			 var result = new AddDestinationRulesResponse();
			 result.DestID = DestID;
			 return result;
		}

		public DeleteDestinationRulesResponse ToDeleteResponse()
		{
			 var result = new DeleteDestinationRulesResponse();
			 result.DestID = DestID;
			 return result;
		}

		public sealed class SendResult : SendMessageResponse
		{


			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The DestID check runs only when the send succeeded; a failed result is built
				// without it.
				if(IsSuccess)
				{
					if (!Request.DestID.Equals(Response.DestID))
					{
						// Because the constructor throws, a reply with a different DestID never
						// reaches the caller as a SendResult.
						throw new IDFieldMismatchException(String.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
					}
				}
			}

			public new GetDestinationRulesRequest Request
			{
				get { return (GetDestinationRulesRequest) base.Request; }
			}

			public new GetDestinationRulesResponse Response
			{
				get { return (GetDestinationRulesResponse) base.Response; }
			}
			
		}

	}

}
