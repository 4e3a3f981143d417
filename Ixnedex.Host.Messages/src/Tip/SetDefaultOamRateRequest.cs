using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	using System;

	/// <summary>
	/// Holds three single-byte fields shared by the OAM rate set request and get response. The wire
	/// order is MinRate, MaxRate, OamTimeout.
	/// </summary>
	public class GetDefaultOamRateResponseBase : PackableNotifyBase,
		IEquatable<GetDefaultOamRateResponseBase>
	{
		private byte minRate;
		private byte maxRate;
		private byte oamTimeout;

		public GetDefaultOamRateResponseBase()
		{
			this.minRate = 0;
			this.maxRate = 0;
			this.oamTimeout = 0;
		}
		public GetDefaultOamRateResponseBase(byte minRate, byte maxRate, byte oamTimeout)
			: this()
		{
			MinRate = minRate;
			MaxRate = maxRate;
			OamTimeout = oamTimeout;
		}

		public byte MinRate
		{
			get
			{
				return this.minRate;
			}
			set
			{
				if (value == this.MinRate) return;
				this.minRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinRate"));
			}
		}
		public byte MaxRate
		{
			get
			{
				return this.maxRate;
			}
			set
			{
				if (value == this.MaxRate) return;
				this.maxRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
			}
		}
		public byte OamTimeout
		{
			get
			{
				return this.oamTimeout;
			}
			set
			{
				if (value == this.OamTimeout) return;
				this.oamTimeout = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OamTimeout"));
			}
		}


		public bool Equals(GetDefaultOamRateResponseBase other)
		{
			if (other == null)
			{
				return false;
			}
			// Value equality over all three bytes.
			return this.MinRate.Equals(other.MinRate) && this.MaxRate.Equals(other.MaxRate) && this.OamTimeout.Equals(other.OamTimeout);
		}
		/// <summary>
		/// Serializes this object to the specified BinaryWriter
		/// </summary>
		/// <param name="writer">BinaryWriter to pack this object into</param>
		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter.Write(byte) writes exactly one byte each, so the body is 3 bytes long.
			// The order must match Unpack.
			writer.Write(this.MinRate);
			writer.Write(this.MaxRate);
			writer.Write(this.OamTimeout);
		}

		/// <summary>
		/// Deserializes this object from the specified BinaryReader
		/// </summary>
		/// <param name="reader">BinaryReader to read this object from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Each byte is read in its own try, so a short stream reports the first missing field
			// by name. The fields read before it stay set on this object.
			try
			{
				this.MinRate = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MinRate");
			}
			try
			{
				this.MaxRate = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxRate");
			}
			try
			{
				this.OamTimeout = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OamTimeout");
			}
		}

	  /// <summary>
	  /// One byte per field, which gives a fixed length of 3.
	  /// </summary>
	  public virtual int GetByteLength()
		{
			int len = 0;
			len++;
			len++;
			len++;
			return len;
		}

	}

}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set message 1. Its body is the same 3 bytes as the get response.
	/// </summary>
	public class SetDefaultOamRateRequest : GetDefaultOamRateResponseBase, IMessageRequest, ICloneable, IEquatable<SetDefaultOamRateRequest>
	{
	  public SetDefaultOamRateRequest() : base() {}
		public SetDefaultOamRateRequest(byte minRate, byte maxRate, byte oamTimeout)
			: this()
		{
			MinRate = minRate;
			MaxRate = maxRate;
			OamTimeout = oamTimeout;
		}

	  ushort IMessagePart.MessageID
	  {
	    // This must match SetDefaultOamRateResponse and the descriptor, both of which use 1.
	    get { return 1; }
	  }


/// <summary>
/// Tries to send this message and wait for the response using the specified OLT and the default timeout length.
/// </summary>
/// <param name="olt">OLT to use for sending the message</param>
	  public SendResult TrySend(OltCommunication olt)
	  {
	  return new SendResult(olt.Send(this,new SetDefaultOamRateResponse()));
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
	  return new SendResult(olt.Send(this,new SetDefaultOamRateResponse(), timeout));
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
	  return new SendResult(olt.Send(this,new SetDefaultOamRateResponse(), timeoutMs));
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

	public bool Equals(SetDefaultOamRateRequest other)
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

		public SetDefaultOamRateRequest Clone()
		{
			var ret = new SetDefaultOamRateRequest();

			// Bytes are value types, so a plain copy gives a fully independent clone.
			ret.MinRate = this.MinRate;
			ret.MaxRate = this.MaxRate;
			ret.OamTimeout = this.OamTimeout;
			return ret;
		}
		object ICloneable.Clone()
		{
		  return Clone();
		}

		public GetDefaultOamRateResponse ToGetResponse()
		{
			var ret = new GetDefaultOamRateResponse();

			ret.MinRate = this.MinRate;
			ret.MaxRate = this.MaxRate;
			ret.OamTimeout = this.OamTimeout;
			return ret;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) {}

			public new SetDefaultOamRateRequest Request
			{
				get { return (SetDefaultOamRateRequest)base.Request; }
			}
			public new SetDefaultOamRateResponse Response
			{
				get { return (SetDefaultOamRateResponse)base.Response; }
			}
		}
	}

}
namespace Ixnedex.Host.Messages.Tip
{

	/// <summary>
	/// This base is empty, so the get request and the set acknowledgement send no body bytes.
	/// </summary>
	public class GetDefaultOamRateRequestBase : PackableNotifyBase,
		IEquatable<GetDefaultOamRateRequestBase>
	{
		public GetDefaultOamRateRequestBase()
		{
		}

		public bool Equals(GetDefaultOamRateRequestBase other)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}
	  /// <summary>
	  /// Serializes this object to the specified BinaryWriter
	  /// </summary>
	  /// <param name="writer">BinaryWriter to pack this object into</param>
	  public override void Pack(BinaryWriter writer)
	  {
	  }

	  /// <summary>
	  /// Deserializes this object from the specified BinaryReader
	  /// </summary>
	  /// <param name="reader">BinaryReader to read this object from</param>
	  public override void Unpack(BinaryReader reader)
	  {

	  }

	  public virtual int GetByteLength()
		{
			int len = 0;
			return len;
		}

	}

}
namespace Ixnedex.Host.Messages.Tip
{

	/// <summary>
	/// The acknowledgement for message 1 carries no payload.
	/// </summary>
	public class SetDefaultOamRateResponse : GetDefaultOamRateRequestBase, IMessageResponse, ICloneable, IEquatable<SetDefaultOamRateResponse>
	{
		public SetDefaultOamRateResponse() : base() {}



  ushort IMessagePart.MessageID
  {
    get { return 1; }
  }


public bool Equals(SetDefaultOamRateResponse other)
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

		public SetDefaultOamRateResponse Clone()
		{
			var ret = new SetDefaultOamRateResponse();

			return ret;
		}
		object ICloneable.Clone()
		{
		  return Clone();
		}

		public GetDefaultOamRateRequest ToGetRequest()
		{
			var ret = new GetDefaultOamRateRequest();

			return ret;
		}

	}

}
namespace Ixnedex.Host.Messages.Tip
{
	using System.Collections.Generic;

	using Ixnedex.Host.MessageFramework;

	 /// <summary>
	 /// This registers message 1 under the NetworkParams category, with converters to the get
	 /// messages, which use ID 0.
	 /// </summary>
	 class SetDefaultOamRateDescriptor : MessageDescriptor
	{
	  public SetDefaultOamRateDescriptor ()
	    : base(typeof(SetDefaultOamRateRequest), typeof(SetDefaultOamRateResponse), 1, "SetDefaultOamRate", "Set Default OAM Rate", "Sets OLT default OAM rates for ONUs", Categories.NetworkParams)
		{}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetDefaultOamRateRequest,GetDefaultOamRateResponse>("Get Default OAM Rate Response", 0, ToGetResponse)
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetDefaultOamRateResponse,GetDefaultOamRateRequest>(
						"Get Default OAM Rate Request", 0, ToGetRequest)
				};
			}
		}

		private static GetDefaultOamRateResponse ToGetResponse(SetDefaultOamRateRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetDefaultOamRateRequest ToGetRequest(SetDefaultOamRateResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// The fields are listed in wire order: MinRate, MaxRate, OamTimeout. They must stay
		/// aligned with Pack.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetDefaultOamRate_Response_MinRateFieldDescriptor(),
				new GetDefaultOamRate_Response_MaxRateFieldDescriptor(),
				new GetDefaultOamRate_Response_OamTimeoutFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetDefaultOamRate_Response_MinRateFieldDescriptor(),
				new GetDefaultOamRate_Response_MaxRateFieldDescriptor(),
				new GetDefaultOamRate_Response_OamTimeoutFieldDescriptor(),
			};
		}

	}

}
