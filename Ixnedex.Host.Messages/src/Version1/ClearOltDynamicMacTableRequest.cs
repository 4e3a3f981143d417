using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Clear all dynamic bridging entries from OLT
    /// </summary>
    /// <remarks></remarks>
    public partial class ClearOltDynamicMacTableRequest : PackableNotifyBase, IMessageRequest, IEquatable<ClearOltDynamicMacTableRequest>
	{
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <remarks></remarks>
		public ClearOltDynamicMacTableRequest()
		{
		}
		
		/// <summary>
		/// Unique ID number used in communication with OLT to verify that the response correlates to this request.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		ushort IMessagePart.MessageID
		{
			get
			{
				// ID 41 is shared with ClearOltDynamicMacTableResponse and its descriptor.
				return 41;
			}
		}
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh empty response object is supplied for olt.Send to fill.
			return new SendResult(olt.Send(this, new ClearOltDynamicMacTableResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			var ret = TrySend(olt);
			ret.ThrowErrorExceptions();
			return ret;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new ClearOltDynamicMacTableResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var ret = TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new ClearOltDynamicMacTableResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var ret = TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}
		public bool Equals(ClearOltDynamicMacTableRequest other)
		{
			if (other is null)
				return false;
			// The message has no fields, so any two non-null instances are equal.
			return true;
		}
		
		/// <summary>
		/// Packs the command in a binary format.
		/// </summary>
		/// <param name="writer"></param>
		/// <remarks></remarks>
		public override void Pack(BinaryWriter writer)
		{
		}
		
		public override void Unpack(BinaryReader reader)
		{
		}
		public virtual int GetByteLength()
		{
			// The body is empty, so the length is always zero.
			int ret = 0;
			
			return ret;
		}
		
		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public new ClearOltDynamicMacTableRequest Clone()
		{
			ClearOltDynamicMacTableRequest c = new ClearOltDynamicMacTableRequest();
			return c;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Class encapsulating the results of a SendMessage.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// There are no ID fields, so no request/response mismatch check is done, unlike the
			/// SLA result.
			/// </summary>
			internal SendResult(SendMessageResponse result): base(result)
			{
			}
			
			/// <summary>
			/// The request packet of the message transaction.
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public new ClearOltDynamicMacTableRequest Request
			{
				get
				{
					return (ClearOltDynamicMacTableRequest) (base.Request);
				}
			}
			
			/// <summary>
			/// The response packet of the message transaction.
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public new ClearOltDynamicMacTableResponse Response
			{
				get
				{
					return (ClearOltDynamicMacTableResponse) (base.Response);
				}
			}
		}
	}
}
