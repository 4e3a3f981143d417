/*
 * Builds message 0x0044, a request with an empty body. Send hands it to OltCommunication with an
 * empty GetListOfDiscoveredLinksResponse to fill. SendResult adds only typed Request and Response
 * views, because there is no ID field to compare.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

#pragma warning disable 1591
namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetListOfDiscoveredLinksRequest : PackableBase, IMessageRequest, IEquatable<GetListOfDiscoveredLinksRequest>
	{
 
		public GetListOfDiscoveredLinksRequest()
		{
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x0044;
			}
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse(), timeoutMs));
		}

		
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			
			/// <summary>
			/// Unlike requests that carry an ID field, nothing is checked here, since the request
			/// has no field to match against the reply.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
			}

			public new GetListOfDiscoveredLinksRequest Request
			{
				get
				{
					return (GetListOfDiscoveredLinksRequest)base.Request;
				}
			}

			public new GetListOfDiscoveredLinksResponse Response
			{
				get
				{
					return (GetListOfDiscoveredLinksResponse)base.Response;
				}
			}
		} 
		/// <summary>
		/// With no fields, any non-null request is equal to any other.
		/// </summary>
		public bool Equals(GetListOfDiscoveredLinksRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Nothing is written or read, and GetByteLength reports 0 to match.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public int GetByteLength()
		{
			int currentByteLength = 0;
			return currentByteLength;
		}

		public new GetListOfDiscoveredLinksRequest Clone()
		{
			GetListOfDiscoveredLinksRequest clone = new GetListOfDiscoveredLinksRequest();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}	
	
	}

}
