using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	using System;

	/// <summary>
	/// Holds the fields shared by the set request and the get response, so both sides pack the same
	/// wire layout: the Duid followed by the client address.
	/// </summary>
	public class GetFloatingIpv6ServiceBindingResponseBase : PackableNotifyBase, IEquatable<GetFloatingIpv6ServiceBindingResponseBase>
	{
		private Duid duid;
		private Ipv6Address clientAddr;

		public GetFloatingIpv6ServiceBindingResponseBase()
		{
			this.duid = new Duid();
			this.clientAddr = new Ipv6Address();
		}
		public GetFloatingIpv6ServiceBindingResponseBase(Duid duid, Ipv6Address clientAddr)
			: this()
		{
			Duid = duid;
			ClientAddr = clientAddr;
		}

		public Duid Duid
		{
			get
			{
				return this.duid;
			}
			set
			{
				// The check against the current value comes before the null check, so setting the
				// same instance again returns quietly and raises no change event.
				if (value == this.Duid) return;
				// A null Duid is rejected because Pack, Unpack and Equals all call members on it
				// without a null check.
				if (value == null) throw new ArgumentNullException();
				this.duid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duid"));
			}
		}
		public Ipv6Address ClientAddr
		{
			get
			{
				return this.clientAddr;
			}
			set
			{
				if (value == this.ClientAddr) return;
				// A null address is rejected for the same reason as Duid: Pack, Unpack, Equals and
				// Clone dereference it.
				if (value == null) throw new ArgumentNullException();
				this.clientAddr = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ClientAddr"));
			}
		}


		public bool Equals(GetFloatingIpv6ServiceBindingResponseBase other)
		{
			if (other == null)
			{
				return false;
			}
			// Equality compares only the two field values, so two bindings with equal Duid and
			// address are equal even when they are different instances.
			return this.Duid.Equals(other.Duid) && this.ClientAddr.Equals(other.ClientAddr);
		}
		/// <summary>
		/// Serializes this object to the specified BinaryWriter
		/// </summary>
		/// <param name="writer">BinaryWriter to pack this object into</param>
		public override void Pack(BinaryWriter writer)
		{
			// The order is part of the wire format: Duid first, then the address. Unpack reads in
			// the same order, and swapping either side misreads every field.
			this.Duid.Pack(writer);
			this.ClientAddr.Pack(writer);
		}

		/// <summary>
		/// Deserializes this object from the specified BinaryReader
		/// </summary>
		/// <param name="reader">BinaryReader to read this object from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The field is unpacked in place, so the instance made by the constructor is
				// reused. If a failure is partway through, the object can hold a partly read
				// value.
				this.Duid.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// The failure path from the nested unpack is kept and prefixed with "Duid", so the
				// error names the exact inner field.
				throw new MessageUnpackException("Duid", ex.FailurePath);
			}
			try
			{
				this.ClientAddr.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ClientAddr");
			}
		}

	  /// <summary>
	  /// The length is fixed and does not depend on field contents: 10 bytes for the Duid plus 16
	  /// for the address, 26 in total. This assumes Duid.Pack always writes exactly 10 bytes.
	  /// </summary>
	  public virtual int GetByteLength()
		{
			int len = 0;
			len += 10;
			len += 16;
			return len;
		}

	}

}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set message 491. Its body is identical to the get response, so it reuses that base and adds
	/// nothing to the wire format.
	/// </summary>
	public class SetFloatingIpv6ServiceBindingRequest : GetFloatingIpv6ServiceBindingResponseBase, IMessageRequest, ICloneable, IEquatable<SetFloatingIpv6ServiceBindingRequest>
	{
	  public SetFloatingIpv6ServiceBindingRequest() : base() {}
		public SetFloatingIpv6ServiceBindingRequest(Duid duid, Ipv6Address clientAddr)
			: this()
		{
			Duid = duid;
			ClientAddr = clientAddr;
		}

	  ushort IMessagePart.MessageID
	  {
	    // This must match the ID in SetFloatingIpv6ServiceBindingResponse and in the descriptor,
	    // or responses will not be paired with this request.
	    get { return 491; }
	  }


/// <summary>
/// Tries to send this message and wait for the response using the specified OLT and the default timeout length.
/// </summary>
/// <param name="olt">OLT to use for sending the message</param>
	  public SendResult TrySend(OltCommunication olt)
	  {
	  return new SendResult(olt.Send(this,new SetFloatingIpv6ServiceBindingResponse()));
	  }
	  /// <summary>
	  /// Sends this message and returns the response using the specified OLT and  the default timeout length.  An exception is thrown if the message times out or if the response is of the wrong type.
	  /// </summary>
	  /// <param name="olt">OLT to use for sending the message</param>
	  public SendResult Send(OltCommunication olt)
	  {
	    var ret = TrySend(olt);
	    // Send differs from TrySend only here: it turns a failed or mismatched result into an
	    // exception.
	    ret.ThrowErrorExceptions();
	    return ret;
	  }
	  /// <summary>
	  /// Tries to send this message and wait for the response using the specified OLT, message timeout.
	  /// </summary>
	  /// <param name="olt">OLT to use for sending the message</param>
	  public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
	  {
	  return new SendResult(olt.Send(this,new SetFloatingIpv6ServiceBindingResponse(), timeout));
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
	  return new SendResult(olt.Send(this,new SetFloatingIpv6ServiceBindingResponse(), timeoutMs));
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

	public bool Equals(SetFloatingIpv6ServiceBindingRequest other)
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

		public SetFloatingIpv6ServiceBindingRequest Clone()
		{
			var ret = new SetFloatingIpv6ServiceBindingRequest();

			// The fields are cloned deeply, so changes to the copy's Duid or address do not reach
			// this request.
			ret.Duid = this.Duid.Clone();
			ret.ClientAddr = this.ClientAddr.Clone();
			return ret;
		}
		object ICloneable.Clone()
		{
		  return Clone();
		}

		public GetFloatingIpv6ServiceBindingResponse ToGetResponse()
		{
			var ret = new GetFloatingIpv6ServiceBindingResponse();

			// The get response is built from clones, so the converted message shares no mutable
			// field objects with the source.
			ret.Duid = this.Duid.Clone();
			ret.ClientAddr = this.ClientAddr.Clone();
			return ret;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) {}

			public new SetFloatingIpv6ServiceBindingRequest Request
			{
				get { return (SetFloatingIpv6ServiceBindingRequest)base.Request; }
			}
			public new SetFloatingIpv6ServiceBindingResponse Response
			{
				get { return (SetFloatingIpv6ServiceBindingResponse)base.Response; }
			}
		}
	}

}
namespace Ixnedex.Host.Messages.Tip
{

	/// <summary>
	/// This base is empty, so the get request and the set acknowledgement have a zero-length body.
	/// </summary>
	public class GetFloatingIpv6ServiceBindingRequestBase : PackableNotifyBase,
		IEquatable<GetFloatingIpv6ServiceBindingRequestBase>
	{
		public GetFloatingIpv6ServiceBindingRequestBase()
		{
		}

		public bool Equals(GetFloatingIpv6ServiceBindingRequestBase other)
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
	/// The acknowledgement for message 491 carries no payload. A successful reply only confirms
	/// that the binding was applied.
	/// </summary>
	public class SetFloatingIpv6ServiceBindingResponse : GetFloatingIpv6ServiceBindingRequestBase, IMessageResponse, ICloneable, IEquatable<SetFloatingIpv6ServiceBindingResponse>
	{
		public SetFloatingIpv6ServiceBindingResponse() : base() {}



  ushort IMessagePart.MessageID
  {
    get { return 491; }
  }


public bool Equals(SetFloatingIpv6ServiceBindingResponse other)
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

		public SetFloatingIpv6ServiceBindingResponse Clone()
		{
			var ret = new SetFloatingIpv6ServiceBindingResponse();

			return ret;
		}
		object ICloneable.Clone()
		{
		  return Clone();
		}

		public GetFloatingIpv6ServiceBindingRequest ToGetRequest()
		{
			var ret = new GetFloatingIpv6ServiceBindingRequest();

			return ret;
		}

	}

}
namespace Ixnedex.Host.Messages.Tip
{
	using System.Collections.Generic;

	using Ixnedex.Host.MessageFramework;

	 /// <summary>
	 /// This registers message 491 and its converters. The converters target message 490, the
	 /// matching get.
	 /// </summary>
	 class SetFloatingIpv6ServiceBindingDescriptor : MessageDescriptor
	{
	  public SetFloatingIpv6ServiceBindingDescriptor ()
	    : base(typeof(SetFloatingIpv6ServiceBindingRequest), typeof(SetFloatingIpv6ServiceBindingResponse), 491, "SetFloatingIpv6ServiceBinding", "Set Floating IPv6 Service Binding", "Manage IPv6 floating service binding", Categories.Layer3)
		{}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetFloatingIpv6ServiceBindingRequest,GetFloatingIpv6ServiceBindingResponse>("Get Floating IPv6 Service Binding Response", 490, ToGetResponse)
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetFloatingIpv6ServiceBindingResponse,GetFloatingIpv6ServiceBindingRequest>(
						"Get Floating IPv6 Service Binding Request", 490, ToGetRequest)
				};
			}
		}

		private static GetFloatingIpv6ServiceBindingResponse ToGetResponse(SetFloatingIpv6ServiceBindingRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetFloatingIpv6ServiceBindingRequest ToGetRequest(SetFloatingIpv6ServiceBindingResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// The fields are listed in wire order and must stay in step with Pack and Unpack in the
		/// response base.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetFloatingIpv6ServiceBinding_Response_DuidFieldDescriptor(),
				new GetFloatingIpv6ServiceBinding_Response_ClientAddrFieldDescriptor()
			};
		}

		/// <summary>
		/// The request has the same fields as the response, because both share one base.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetFloatingIpv6ServiceBinding_Response_DuidFieldDescriptor(),
				new GetFloatingIpv6ServiceBinding_Response_ClientAddrFieldDescriptor(),
			};
		}

	}

}
