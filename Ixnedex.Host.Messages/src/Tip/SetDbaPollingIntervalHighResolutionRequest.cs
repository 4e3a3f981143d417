using System;
using System.IO;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	using System;

	/// <summary>
	/// Set message 355. It reuses the get response body, which holds a port and a list of rates.
	/// </summary>
	public class SetDbaPollingIntervalHighResolutionRequest : GetDbaPollingIntervalHighResolutionResponseBase, IMessageRequest, ICloneable, IEquatable<SetDbaPollingIntervalHighResolutionRequest>
	{
		public SetDbaPollingIntervalHighResolutionRequest() : base() {}
		public SetDbaPollingIntervalHighResolutionRequest(PortLabel port, IList<ushort> rates)
			: this()
		{
			Port = port;
			// The rates are copied into the existing Rates collection with SetEntries rather than
			// by replacing the list object.
			Rates.SetEntries(rates);
		}

	  ushort IMessagePart.MessageID
	  {
	    // This must match the ID in SetDbaPollingIntervalHighResolutionResponse.
	    get { return 355; }
	  }


/// <summary>
/// Tries to send this message and wait for the response using the specified OLT and the default timeout length.
/// </summary>
/// <param name="olt">OLT to use for sending the message</param>
	  public SendResult TrySend(OltCommunication olt)
	  {
	  return new SendResult(olt.Send(this,new SetDbaPollingIntervalHighResolutionResponse()));
	  }
	  /// <summary>
	  /// Sends this message and returns the response using the specified OLT and  the default timeout length.  An exception is thrown if the message times out or if the response is of the wrong type.
	  /// </summary>
	  /// <param name="olt">OLT to use for sending the message</param>
	  public SendResult Send(OltCommunication olt)
	  {
	    var ret = TrySend(olt);
	    ret.ThrowErrorExceptions();
	    return ret;
	  }
	  /// <summary>
	  /// Tries to send this message and wait for the response using the specified OLT, message timeout.
	  /// </summary>
	  /// <param name="olt">OLT to use for sending the message</param>
	  public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
	  {
	  return new SendResult(olt.Send(this,new SetDbaPollingIntervalHighResolutionResponse(), timeout));
	  }
	  /// <summary>
	  /// Sends this message and returns the response using the specified OLT and message timeout.  An exception is thrown if the message times out or if the response is of the wrong type.
	  /// </summary>
	  /// <param name="olt">OLT to use for sending the message</param>
	  /// <param name="timeout">Amount of time to wait for a reply</param>
	  public SendResult Send(OltCommunication olt, TimeSpan timeout)
	  {
	    var ret =TrySend(olt,timeout);
	    ret.ThrowErrorExceptions();
	    return ret;
	  }
	  /// <summary>
	  /// Tries to send this message and wait for the response using the specified OLT, message timeout.
	  /// </summary>
	  /// <param name="olt">OLT to use for sending the message</param>
	  /// <param name="timeoutMs">Amount of time (in milliseconds) to wait for a reply</param>
	  public SendResult TrySend(OltCommunication olt, int timeoutMs)
	  {
	  return new SendResult(olt.Send(this,new SetDbaPollingIntervalHighResolutionResponse(), timeoutMs));
	  }
	  /// <summary>
	  /// Sends this message and returns the response using the specified OLT and message timeout.  An exception is thrown if the message times out or if the response is of the wrong type.
	  /// </summary>
	  /// <param name="olt">OLT to use for sending the message</param>
	  /// <param name="timeoutMs">Amount of time (in milliseconds) to wait for a reply</param>
	  public SendResult Send(OltCommunication olt, int timeoutMs)
	  {
	    var ret =TrySend(olt,timeoutMs);
	    ret.ThrowErrorExceptions();
	    return ret;
	  }

	public bool Equals(SetDbaPollingIntervalHighResolutionRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return base.Equals(other);
		}
		/// <summary>
		/// Serializes this object to the specified BinaryWriter
		/// </summary>
		/// <param name="writer">BinaryWriter to pack this object into</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes this object from the specified BinaryReader
		/// </summary>
		/// <param name="reader">BinaryReader to read this object from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

	  public override int GetByteLength()
		{
			var len = base.GetByteLength();
			return len;
		}

		public SetDbaPollingIntervalHighResolutionRequest Clone()
		{
			var ret = new SetDbaPollingIntervalHighResolutionRequest();

			ret.Port = this.Port.Clone();
			// The port and the rates are both cloned, so the copy does not share mutable state
			// with this request.
			ret.Rates = this.Rates.Clone();
			return ret;
		}
		object ICloneable.Clone()
		{
		  return Clone();
		}

		public GetDbaPollingIntervalHighResolutionResponse ToGetResponse()
		{
			var ret = new GetDbaPollingIntervalHighResolutionResponse();

			ret.Port = this.Port.Clone();
			ret.Rates = this.Rates.Clone();
			return ret;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Port identifies which port the reply is about. The check runs only on success,
				// because a failed result may carry no usable response. A reply for a different
				// port throws when the result is built, so even TrySend can raise this exception.
				if (IsSuccess && !Request.Port.Equals(Response.Port))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}

			public new SetDbaPollingIntervalHighResolutionRequest Request
			{
				get { return (SetDbaPollingIntervalHighResolutionRequest)base.Request; }
			}
			public new SetDbaPollingIntervalHighResolutionResponse Response
			{
				get { return (SetDbaPollingIntervalHighResolutionResponse)base.Response; }
			}
		}
	}

}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The acknowledgement echoes only the Port, which SendResult compares against the request.
	/// </summary>
	public class SetDbaPollingIntervalHighResolutionResponse : GetDbaPollingIntervalHighResolutionRequestBase, IMessageResponse, ICloneable, IEquatable<SetDbaPollingIntervalHighResolutionResponse>
	{
		public SetDbaPollingIntervalHighResolutionResponse() : base() {}



  ushort IMessagePart.MessageID
  {
    get { return 355; }
  }


public bool Equals(SetDbaPollingIntervalHighResolutionResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return base.Equals(other);
		}
		/// <summary>
		/// Serializes this object to the specified BinaryWriter
		/// </summary>
		/// <param name="writer">BinaryWriter to pack this object into</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes this object from the specified BinaryReader
		/// </summary>
		/// <param name="reader">BinaryReader to read this object from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

	  public override int GetByteLength()
		{
			var len = base.GetByteLength();
			return len;
		}

		public SetDbaPollingIntervalHighResolutionResponse Clone()
		{
			var ret = new SetDbaPollingIntervalHighResolutionResponse();

			// Only Port is copied, because the response base holds no rates.
			ret.Port = this.Port.Clone();
			return ret;
		}
		object ICloneable.Clone()
		{
		  return Clone();
		}

		public GetDbaPollingIntervalHighResolutionRequest ToGetRequest()
		{
			var ret = new GetDbaPollingIntervalHighResolutionRequest();

			ret.Port = this.Port.Clone();
			return ret;
		}

	}

}
