/*
 * Defines the request and response pair for message 573, which reads back the broadcast rate value
 * held for one ONU UNI port. The request carries only the port label, and the response carries the
 * label plus a 32-bit rate. Each Base class holds the fields, change notification, equality and
 * binary packing, while the derived classes add the message ID, cloning and sending. TrySend hands
 * the request to OltCommunication.Send together with a fresh empty response to fill, and
 * SendResult then checks that the reply names the same port. The descriptor registers both types
 * under ID 573, lists their fields for generic access, and offers converters that turn either
 * message into its Set counterpart under ID 574.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Holds the request's only field, the UniPort label, which is also the message's ID field.
	/// </summary>
	public class GetOnuPortBroadcastRateFilteringRequestBase : PackableNotifyBase, IEquatable<GetOnuPortBroadcastRateFilteringRequestBase>
	{
		#region Constructors
		/// <summary>
		/// Starts with a fresh PortLabel so UniPort is never null; Equals, Pack and Unpack all call
		/// members on it without a null check.
		/// </summary>
		public GetOnuPortBroadcastRateFilteringRequestBase()
		{
			uniPort = new PortLabel();
		}

		/// <summary>
		/// Goes through the property setter, so a null argument throws ArgumentNullException after
		/// the default constructor has run.
		/// </summary>
		public GetOnuPortBroadcastRateFilteringRequestBase(PortLabel uniPort) : this()
		{
			UniPort = uniPort;
		}

		#endregion

		#region Fields
		private PortLabel uniPort;

		#endregion

		#region Properties
		public PortLabel UniPort
		{
			get { return uniPort; }
			set
			{
				// A value that compares equal to the current one causes no change and no
				// PropertyChanged event. The null check sits inside, so null throws only when it
				// differs from the current label.
				if (value != UniPort)
				{
					if (value == null)
						throw new ArgumentNullException();
					uniPort = value;
					OnPropertyChanged(new PropertyChangedEventArgs("UniPort"));
				}
			}
		}


		#endregion

		#region Equality/cloning

		public bool Equals(GetOnuPortBroadcastRateFilteringRequestBase other)
		{
			// The cast to object makes this a reference test for null, whatever == overload the
			// type may have.
			if (((object) other) == null) return false;
			// Only the port label takes part, since it is the request's sole field.
			return   UniPort.Equals(other.UniPort);
		}

		#endregion
		#region Packing
		public override void Pack(BinaryWriter writer)
		{
			// The wire form is just the packed port label, and Unpack must read the same layout
			// back.
			UniPort.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Unpack UniPort
			try
			{
				// Any failure while reading the label, such as a short stream, is rethrown as
				// MessageUnpackException naming the field, so callers learn which field broke.
				UniPort.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UniPort");
			}
			// End Unpack UniPort

		}

		public virtual int GetByteLength()
		{
			// Adds a fixed size for each field, 8 bytes for the port label, so the request body is
			// 8 bytes. The figure is not derived from PortLabel and has to be kept in step with
			// its packed size by hand.
			int byteLength = 0;

			// field UniPort
			byteLength += 8;

			return byteLength;
		}
		#endregion
	}

	/// <summary>
	/// The sendable request: it adds message ID 573, the send overloads, a typed SendResult and
	/// conversion to a Set response.
	/// </summary>
	public class GetOnuPortBroadcastRateFilteringRequest : GetOnuPortBroadcastRateFilteringRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuPortBroadcastRateFilteringRequest>
	{
		#region Constructors

		public GetOnuPortBroadcastRateFilteringRequest()
		{
		}

		public GetOnuPortBroadcastRateFilteringRequest(PortLabel uniPort) : this()
		{
			UniPort = uniPort;

		}

		#endregion
		#region Message ID

		ushort IMessagePart.MessageID
		{
			// Matches the ID used by the response and by the descriptor, which all use 573.
			get { return 573; }
		}

		/// <summary>
		/// Returns the outcome without throwing for error responses, passing a new empty response
		/// for Send to fill. Each Send overload below calls the matching TrySend and then
		/// ThrowErrorExceptions on the result.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOnuPortBroadcastRateFilteringResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult retval = TrySend(olt);
			retval.ThrowErrorExceptions();
			return retval;
		}

		/// <summary>
		/// Works like the overload above, but with a TimeSpan timeout; the int overload below takes
		/// milliseconds.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuPortBroadcastRateFilteringResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult retval = TrySend(olt, timeout);
			retval.ThrowErrorExceptions();
			return retval;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuPortBroadcastRateFilteringResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult retval = TrySend(olt, timeoutMs);
			retval.ThrowErrorExceptions();
			return retval;
		}

		/// <summary>
		/// Narrows the general send result to this message's request and response types and checks
		/// the reply's ID field.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// On a successful exchange, the reply must name the same UNI port as the request;
				// otherwise the constructor throws IDFieldMismatchException, so a reply for
				// another port is never returned as a success. Failed sends skip the check.
				if (IsSuccess && !Request.UniPort.Equals(Response.UniPort))
						throw new IDFieldMismatchException(
							string.Format(
								"ID field mismatch! UniPort value was {0}, is now {1}",
								Request.UniPort,
								Response.UniPort)
						);
			}

			public new GetOnuPortBroadcastRateFilteringRequest Request
			{
				// The casts rely on the result having been built by TrySend, which pairs this
				// request with a GetOnuPortBroadcastRateFilteringResponse.
				get { return (GetOnuPortBroadcastRateFilteringRequest) base.Request; }
			}

			public new GetOnuPortBroadcastRateFilteringResponse Response
			{
				get { return (GetOnuPortBroadcastRateFilteringResponse) base.Response; }
			}

		}
		#endregion
		#region Equality/cloning

		public bool Equals(GetOnuPortBroadcastRateFilteringRequest other)
		{
			if (((object) other) == null) return false;
			return base.Equals(other);
		}

		#endregion
		#region Packing
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);

		}

		/// <summary>
		/// There are no fields beyond the base, so the length stays at the base's 8 bytes.
		/// </summary>
		public  override int GetByteLength()
		{
			int byteLength = base.GetByteLength();

			return byteLength;
		}
		#endregion

		/// <summary>
		/// Copies the label through PortLabel.Clone rather than assigning the same instance to the
		/// new request.
		/// </summary>
		public GetOnuPortBroadcastRateFilteringRequest Clone()
		{
			GetOnuPortBroadcastRateFilteringRequest retval = new GetOnuPortBroadcastRateFilteringRequest();
			retval.UniPort = UniPort.Clone();
			return retval;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Fills only UniPort, the request's only field. The descriptor's request converter uses
		/// this method.
		/// </summary>
		public SetOnuPortBroadcastRateFilteringResponse ToSetResponse()
		{
			var retval = new SetOnuPortBroadcastRateFilteringResponse();
			retval.UniPort = UniPort.Clone();
			return retval;
		}

	}

	/// <summary>
	/// Holds the reply fields: the UniPort ID field and the 32-bit Rate.
	/// </summary>
	public class GetOnuPortBroadcastRateFilteringResponseBase : PackableNotifyBase, IEquatable<GetOnuPortBroadcastRateFilteringResponseBase>
	{
		#region Constructors
		public GetOnuPortBroadcastRateFilteringResponseBase()
		{
			uniPort = new PortLabel();
			// Rate stays 0 until a reply is unpacked or a value is set.
			rate = 0; 
		}

		public GetOnuPortBroadcastRateFilteringResponseBase(PortLabel uniPort, UInt32 rate) : this()
		{
			UniPort = uniPort;
			Rate = rate;
		}

		#endregion

		#region Fields
		private PortLabel uniPort;
		private UInt32 rate;

		#endregion

		#region Properties
		public PortLabel UniPort
		{
			get { return uniPort; }
			set
			{
				if (value != UniPort)
				{
					if (value == null)
						throw new ArgumentNullException();
					uniPort = value;
					OnPropertyChanged(new PropertyChangedEventArgs("UniPort"));
				}
			}
		}

		public UInt32 Rate
		{
			get { return rate; }
			set
			{
				if (value != Rate)
				{
					rate = value;
					OnPropertyChanged(new PropertyChangedEventArgs("Rate"));
				}
			}
		}


		#endregion

		#region Equality/cloning

		public bool Equals(GetOnuPortBroadcastRateFilteringResponseBase other)
		{
			if (((object) other) == null) return false;
			// Two replies are equal only if both the port label and the rate match.
			return   UniPort.Equals(other.UniPort)&& Rate.Equals(other.Rate);
		}

		#endregion
		#region Packing
		public override void Pack(BinaryWriter writer)
		{
			UniPort.Pack(writer);
			// BinaryWriter writes the UInt32 as 4 little-endian bytes after the label, and Unpack
			// reads the fields back in this order.
			writer.Write(Rate);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Unpack UniPort
			try
			{
				// Each field is read in its own try block, so the MessageUnpackException names the
				// field that failed, UniPort or Rate.
				UniPort.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("UniPort");
			}
			// End Unpack UniPort
			// Unpack Rate
			try
			{
				// Goes through the setter, so a rate that differs from the current one raises
				// PropertyChanged.
				Rate = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Rate");
			}
			// End Unpack Rate

		}

		public virtual int GetByteLength()
		{
			// Counts 8 bytes for the port label plus 4 for Rate, giving 12 bytes in all.
			int byteLength = 0;

			// field UniPort
			byteLength += 8;
			// field Rate
			byteLength += 4;

			return byteLength;
		}
		#endregion
	}

	/// <summary>
	/// The receivable reply for message 573; it adds cloning and conversion to a Set request.
	/// </summary>
	public class GetOnuPortBroadcastRateFilteringResponse : GetOnuPortBroadcastRateFilteringResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuPortBroadcastRateFilteringResponse>
	{
		#region Constructors

		public GetOnuPortBroadcastRateFilteringResponse()
		{
		}

		#endregion
		#region Message ID

		ushort IMessagePart.MessageID
		{
			get { return 573; }
		}

		#endregion
		#region Equality/cloning

		public bool Equals(GetOnuPortBroadcastRateFilteringResponse other)
		{
			if (((object) other) == null) return false;
			return base.Equals(other);
		}

		#endregion
		#region Packing
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);

		}
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();
			return byteLength;
		}
		#endregion

		/// <summary>
		/// Copies the label through its Clone and copies the value-type rate directly.
		/// </summary>
		public GetOnuPortBroadcastRateFilteringResponse Clone()
		{
			GetOnuPortBroadcastRateFilteringResponse retval = new GetOnuPortBroadcastRateFilteringResponse();
			retval.UniPort = UniPort.Clone();
			retval.Rate = Rate;
			return retval;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Turns a received reading into a Set request with the same port and rate, so the read
		/// value can be sent back with a Set. The descriptor's response converter uses this method.
		/// </summary>
		public SetOnuPortBroadcastRateFilteringRequest ToSetRequest()
		{
			var retval = new SetOnuPortBroadcastRateFilteringRequest();
			retval.UniPort = UniPort.Clone();
			retval.Rate = Rate;
			return retval;
		}

	}

	#region Descriptors

	/// <summary>
	/// Describes message 573 to the framework: its request and response types, ID, names, help text
	/// and category, plus its field lists and converters.
	/// </summary>
	class GetOnuPortBroadcastRateFilteringDescriptor : MessageDescriptor
	{
		public GetOnuPortBroadcastRateFilteringDescriptor()
			: base(typeof(GetOnuPortBroadcastRateFilteringRequest), typeof(GetOnuPortBroadcastRateFilteringResponse), 573, "GetOnuPortBroadcastRateFiltering", "Get ONU Port Broadcast Rate Filtering", 
			"Sets a limit on the number of broadcast frames that can be received through the ONU's Ethernet interface", Categories.OnuManagement
			)
		{}

		/// <summary>
		/// Lets a Get request be turned into a Set response under ID 574 through ToSetResponse. A
		/// new array is built on each read.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuPortBroadcastRateFilteringRequest, SetOnuPortBroadcastRateFilteringResponse>("Set ONU Port Broadcast Rate Filtering Response", 574, ToSetResponse)
				};
			}
		}

		/// <summary>
		/// Lets a Get response be turned into a Set request under ID 574 through ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuPortBroadcastRateFilteringResponse, SetOnuPortBroadcastRateFilteringRequest>("Set ONU Port Broadcast Rate Filtering Request", 574, ToSetRequest)
				};
			}
		}

		private static SetOnuPortBroadcastRateFilteringResponse ToSetResponse(GetOnuPortBroadcastRateFilteringRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuPortBroadcastRateFilteringRequest ToSetRequest(GetOnuPortBroadcastRateFilteringResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			       	{
						new GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor(),
						new GetOnuPortBroadcastRateFiltering_Response_RateFieldDescriptor()
			       	};
		}

		/// <summary>
		/// UniPort is the only ID field, the same field SendResult compares between request and
		/// reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			       	{
						new GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor()
			       	};
		}

		/// <summary>
		/// The request lists only the ID field, while GetResponseFields adds Rate.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			       	{
						new GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor()
			       	};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			       	{
						new GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor(),
						new GetOnuPortBroadcastRateFiltering_Response_RateFieldDescriptor()
			       	};
		}
	}

	/// <summary>
	/// Gives generic get and set access to UniPort on both the request base and the response base,
	/// since the field appears in both.
	/// </summary>
	class GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuPortBroadcastRateFilteringRequestBase, GetOnuPortBroadcastRateFilteringResponseBase>
	{
		public GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor() : base(
				"UniPort",
				"Uni Port",
				"ONU UNI port label")
		{ }

		public override PortLabel GetValue(GetOnuPortBroadcastRateFilteringRequestBase parent)
		{
			return parent.UniPort;
		}

		public override void SetValue(GetOnuPortBroadcastRateFilteringRequestBase parent, PortLabel value)
		{
			// Goes through the property setter, so a null value throws ArgumentNullException.
			parent.UniPort = value;
		}

		public override PortLabel GetValue(GetOnuPortBroadcastRateFilteringResponseBase parent)
		{
			return parent.UniPort;
		}

		public override void SetValue(GetOnuPortBroadcastRateFilteringResponseBase parent, PortLabel value)
		{
			parent.UniPort = value;
		}
	}

	/// <summary>
	/// Rate exists only on the response, so this descriptor targets just the response base.
	/// </summary>
	class GetOnuPortBroadcastRateFiltering_Response_RateFieldDescriptor : FieldDescriptor<UInt32, GetOnuPortBroadcastRateFilteringResponseBase>
	{
		public GetOnuPortBroadcastRateFiltering_Response_RateFieldDescriptor() : base(
				"Rate",
				"Rate",
				"Maximum rate of broadcast traffic in packets per second")
		{ }

		public override UInt32 GetValue(GetOnuPortBroadcastRateFilteringResponseBase parent)
		{
			return parent.Rate;
		}

		public override void SetValue(GetOnuPortBroadcastRateFilteringResponseBase parent, UInt32 value)
		{
			parent.Rate = value;
		}
	}

	#endregion
}
