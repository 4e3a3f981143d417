/*
 * Defines the restore-OLT-defaults exchange, message ID 10. It holds a request and a response that
 * carry no payload, a SendResult with typed accessors, and a descriptor that registers both types.
 * Every TrySend overload passes the request and a fresh response to the connection's Send, with or
 * without a timeout, and wraps what comes back. Each Send overload calls the matching TrySend and
 * then ThrowErrorExceptions. Pack and Unpack do nothing, so GetByteLength is 0 and all non-null
 * instances compare equal.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// RestoreOltDefaultsRequest
	/// </summary>
	public class RestoreOltDefaultsRequest
		: PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<RestoreOltDefaultsRequest>
	{
		#region Constructors

		public RestoreOltDefaultsRequest()
		{
		}

		#endregion
		#region IMessageRequest Members

		ushort IMessagePart.MessageID
		{
			get
			{
				// Shared with RestoreOltDefaultsResponse and the descriptor; all three must agree.
				return 10;
			}
		}

		/// <summary>
		/// The typed accessors cast the base Request and Response. The casts hold because TrySend
		/// always sends this request type with a RestoreOltDefaultsResponse.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{}
			public new RestoreOltDefaultsRequest Request
			{
				get { return (RestoreOltDefaultsRequest)base.Request; }
			}
			public new RestoreOltDefaultsResponse Response
			{
				get { return (RestoreOltDefaultsResponse)base.Response; }
			}
		}

		public SendResult TrySend(OltCommunication olt)
		{
			// A new response object is supplied on each call for the connection to fill.
			return new SendResult(olt.Send(this, new RestoreOltDefaultsResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// Throws when the result holds errors; otherwise the same result is returned
			// unchanged.
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// The TimeSpan overload hands its limit to the connection's Send; the overload without a
		/// limit passes none.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new RestoreOltDefaultsResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Here the limit is given in milliseconds as an int.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new RestoreOltDefaultsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion
		//------------------------------------------------------------------
		#region Fields and Properties
		#endregion
		public bool Equals(RestoreOltDefaultsRequest other)
		{
			if(other == null)
			{
				return false;
			}
			// There are no fields, so every non-null request is equal to every other.
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
		}
		public override void Unpack(BinaryReader reader)
		{
		}
		/// <summary>
		/// Returns the byte length of this packer when packed.
		/// </summary>
		/// <returns></returns>
		public virtual int GetByteLength()
		{
		 	int length = 0;
		 	// Zero bytes, matching the empty Pack.
		 	return length;
		}
		public RestoreOltDefaultsRequest Clone()
		{
			RestoreOltDefaultsRequest clone = new RestoreOltDefaultsRequest();
			return clone;
		}
		#region ICloneable Members
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
	/// <summary>
	/// RestoreOltDefaultsResponse
	/// </summary>
	public class RestoreOltDefaultsResponse
		: PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<RestoreOltDefaultsResponse>
	{
		#region Constructors

		public RestoreOltDefaultsResponse()
		{
		}

		#endregion
		#region IMessageResponse Members

		ushort IMessagePart.MessageID
		{
			get
			{
				// Must match the request's ID 10 so the reply is paired with it.
				return 10;
			}
		}
		#endregion
		//------------------------------------------------------------------
		#region Fields and Properties
		#endregion
		public bool Equals(RestoreOltDefaultsResponse other)
		{
			if(other == null)
			{
				return false;
			}
			// There are no fields, so every non-null response is equal to every other.
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
		}
		public override void Unpack(BinaryReader reader)
		{
		}
		/// <summary>
		/// Returns the byte length of this packer when packed.
		/// </summary>
		/// <returns></returns>
		public virtual int GetByteLength()
		{
		 	int length = 0;
		 	return length;
		}
		public RestoreOltDefaultsResponse Clone()
		{
			RestoreOltDefaultsResponse clone = new RestoreOltDefaultsResponse();
			return clone;
		}
		#region ICloneable Members
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
	/// <summary>
	/// This is used to use the internal message registration library to send restore OLT defaults request
	/// </summary>
	internal class RestoreOltDefaultsDescriptor
		: MessageDescriptor
	{
		#region Construction
		/// <summary>
		/// Unlike the notification descriptors, this one names both a request type and a response
		/// type, under ID 10.
		/// </summary>
		public RestoreOltDefaultsDescriptor()
			: base(  typeof(RestoreOltDefaultsRequest)
				,	typeof(RestoreOltDefaultsResponse)
				,	(ushort)10
				,	"RestoreOltDefaults"
				,	"Restore OLT Defaults"
				,	"Restore OLT default configuration by erasing NVS"
				,	Categories.OltManagement
			)
		{ }
		#endregion

		#region IMessageDescriptor Members

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// No converters apply; each call returns a new empty array.
			get { return new IMessageConverter[0]; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[0]; }
		}

		#endregion
	}
}
