/*
 * Request for the legacy list of multicast links. It has no fields, so it packs to zero bytes and
 * any two instances compare equal. Each Send overload pairs it with a fresh
 * GetListOfMulticastLinksLegacyResponse and returns a SendResult that exposes the request and the
 * reply as their concrete types.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetListOfMulticastLinksLegacyRequest : PackableBase, IMessageRequest, IEquatable<GetListOfMulticastLinksLegacyRequest>
    {
		#region IMessagePart Members for GetListOfMulticastLinksLegacy
		
		ushort IMessagePart.MessageID
		{
			get { return GetListOfMulticastLinksLegacyDescriptor.MessageOpCode; }
		}
		
		#endregion

		
		public GetListOfMulticastLinksLegacyRequest()
        {
        }

		#region IMessageRequest Members
		
		public SendResult Send(OltCommunication olt) 
		{
			return new SendResult(olt.Send(this, new GetListOfMulticastLinksLegacyResponse()));
		} 
 		
		public SendResult Send(OltCommunication olt, TimeSpan timeout) 
		{
			return new SendResult(olt.Send(this, new GetListOfMulticastLinksLegacyResponse(), timeout));
		} 
		
		public SendResult Send(OltCommunication olt, int timeoutMs) 
		{
			return new SendResult(olt.Send(this, new GetListOfMulticastLinksLegacyResponse(), timeoutMs));
		} 
		#endregion IMessageRequest Members 

		
        #region IEquatable<GetListOfMulticastLinksLegacyRequest> Members

        /// <summary>
        /// With no fields to compare, any two non-null instances are equal.
        /// </summary>
        public bool Equals(GetListOfMulticastLinksLegacyRequest other)
        {
            if (other == null) { return false; }
            return true;
        }

        #endregion IEquatable<GetListOfMulticastLinksLegacyRequest> Members

        #region IPackable Members

        /// <summary>
        /// There is nothing to write; the body is empty, matching the zero returned by
        /// GetByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
		{
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
		}
		
		#endregion
		
		#region IHasByteLength Members
		
		public int GetByteLength()
		{
			int byteLength = 0;
			return byteLength;
		}

		#endregion

		#region IMessagePart Members
		
		/// <summary>
		/// A clone is just a new instance, since there is no state to copy.
		/// </summary>
		public GetListOfMulticastLinksLegacyRequest Clone()
		{
			GetListOfMulticastLinksLegacyRequest newMessagePart = new GetListOfMulticastLinksLegacyRequest();
			return newMessagePart;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		#endregion

		#region SendResult
		
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
				}
			}
		
			/// <summary>
			/// Hides the base property with a typed view. The cast matches the objects the Send
			/// overloads pass in.
			/// </summary>
			public new GetListOfMulticastLinksLegacyRequest Request
			{
			    get { return (GetListOfMulticastLinksLegacyRequest)base.Request; }
			}

			public new GetListOfMulticastLinksLegacyResponse Response
			{
			    get { return (GetListOfMulticastLinksLegacyResponse)base.Response; }
			}
		}
		
		#endregion


	}
}
