/*
 * Defines the request/response pair for one port's flow-control values and the metadata that
 * describes them to the message framework. The request carries only a PortLabel; the response
 * carries that PortLabel plus QueueSize, HighWm and LowLm, and both use message ID 14. Each
 * message is split into a Base class that holds the fields, equality and binary layout, and a
 * derived class that adds the message ID, cloning, sending and conversion to the matching Set
 * message. The descriptor lists the fields, marks Port as the ID field and registers converters
 * that turn a Get request into a Set response and a Get response into a Set request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region GetFlowControlParametersRequestBase

	/// <summary>
	/// Holds the request's field, equality and wire layout; the Port field descriptor reads and
	/// writes through this type. Port starts as a new PortLabel and the setter rejects null, so it
	/// is never null.
	/// </summary>
	public class GetFlowControlParametersRequestBase : PackableNotifyBase, IEquatable<GetFlowControlParametersRequestBase>
	{
		private PortLabel port;

		public GetFlowControlParametersRequestBase()
		{
			port = new PortLabel();
		}

		public GetFlowControlParametersRequestBase(PortLabel port) : this()
		{
			this.Port = port;
		}

		public PortLabel Port
		{
			get { return port; }
			set
			{
				// An unchanged value is ignored and raises no event; null is rejected, which keeps
				// Port usable by Pack, Equals and Clone.
				if (value == this.Port)
					return;// No Change
				if (value == null)
					throw new ArgumentNullException();

				port = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		#region IEquatable<GetFlowControlParametersRequestBase> Members

		public bool Equals(GetFlowControlParametersRequestBase other)
		{
			if (other == null)
				return false;
			return this.Port.Equals(other.Port);
		}

		#endregion

		public override void Pack(BinaryWriter writer)
		{
			this.Port.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Reads into the existing PortLabel in place instead of going through the setter, so
			// no PropertyChanged is raised for Port.
			try { this.Port.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Port"); }
		}

		/// <summary>
		/// Port is counted as a fixed 8 bytes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int size = 0;

			//Port.GetByteLength()
			size += 8;

			return size;
		}
	}

	#endregion

	#region GetFlowControlParametersRequest

	/// <summary>
	/// Adds message ID 14, sending and cloning to the base field; Pack, Unpack, size and Equals
	/// defer to the base because this class adds no fields.
	/// </summary>
	public class GetFlowControlParametersRequest : GetFlowControlParametersRequestBase, IMessageRequest, IEquatable<GetFlowControlParametersRequest>, ICloneable
	{
		public GetFlowControlParametersRequest()
		{
		}

		public GetFlowControlParametersRequest(PortLabel port) : this()
		{
			this.Port = port;
		}

		#region IMessagePart Members

		ushort IMessagePart.MessageID { get { return 14; } }

		#endregion

		#region SendResult

		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// A successful reply must echo the requested Port; otherwise the constructor throws
			/// IDFieldMismatchException, and TrySend reaches that constructor as well.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (this.IsSuccess)
				{
					if (!this.Request.Port.Equals(this.Response.Port))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
					}
				}
			}

			public new GetFlowControlParametersRequest Request { get { return (GetFlowControlParametersRequest)(base.Request); } }
			public new GetFlowControlParametersResponse Response { get { return (GetFlowControlParametersResponse)(base.Response); } }
		}

		public GetFlowControlParametersRequest.SendResult TrySend(OltCommunication olt)
		{
			return new GetFlowControlParametersRequest.SendResult(olt.Send(this, new GetFlowControlParametersResponse()));
		}

		/// <summary>
		/// Send wraps TrySend and then throws any error the result holds via ThrowErrorExceptions;
		/// the three overload pairs differ only in the timeout passed to the connection.
		/// </summary>
		public GetFlowControlParametersRequest.SendResult Send(OltCommunication olt)
		{
			GetFlowControlParametersRequest.SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public GetFlowControlParametersRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new GetFlowControlParametersRequest.SendResult(olt.Send(this, new GetFlowControlParametersResponse(), timeout));
		}

		public GetFlowControlParametersRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			GetFlowControlParametersRequest.SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public GetFlowControlParametersRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new GetFlowControlParametersRequest.SendResult(olt.Send(this, new GetFlowControlParametersResponse(), timeoutMs));
		}

		public GetFlowControlParametersRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			GetFlowControlParametersRequest.SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion
		#region IEquatable<GetFlowControlParametersRequest> Members

		/// <summary>
		/// The request adds no fields of its own, so equality is the base's Port comparison.
		/// </summary>
		public bool Equals(GetFlowControlParametersRequest other)
		{
			if (other == null)
				return false;

			return base.Equals(other);
		}

		#endregion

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
			int size = base.GetByteLength();

			return size;
		}

		public GetFlowControlParametersRequest Clone()
		{
			var result = new GetFlowControlParametersRequest();
			// Port is cloned so the copy does not share the PortLabel instance with this request.
			result.Port = this.Port.Clone();
			return result;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Builds a Set response that carries only a clone of this request's Port; the descriptor's
		/// request converter calls this.
		/// </summary>
		public SetFlowControlParametersResponse ToSetResponse()
		{
			var result = new SetFlowControlParametersResponse();
			{
				result.Port = this.Port.Clone();
			}
			return result;
		}
	}

	#endregion

	#region GetFlowControlParametersResponseBase

	/// <summary>
	/// Response fields and wire layout, shared by the derived response and the field descriptors.
	/// All three counters start at 0 and Port starts as a new PortLabel.
	/// </summary>
	public class GetFlowControlParametersResponseBase : PackableNotifyBase, IEquatable<GetFlowControlParametersResponseBase>
	{
		private PortLabel port;
		private ushort queueSize;
		private ushort highWm;
		private ushort lowLm;

		public GetFlowControlParametersResponseBase()
		{
			port = new PortLabel();
			queueSize = 0;
			highWm = 0;
			lowLm = 0;
		}

		public GetFlowControlParametersResponseBase(PortLabel port, ushort queueSize, ushort highWm, ushort lowLm) : this()
		{
			this.Port = port;
			this.QueueSize = queueSize;
			this.HighWm = highWm;
			this.LowLm = lowLm;
		}

		public PortLabel Port
		{
			get { return port; }
			set
			{
				if (value == this.Port)
					return;// No Change
				if (value == null)
					throw new ArgumentNullException();

				port = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public ushort QueueSize
		{
			get { return queueSize; }
			set
			{
				if (value == this.QueueSize)
					return;// No Change

				queueSize = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("QueueSize"));
			}
		}

		public ushort HighWm
		{
			get { return highWm; }
			set
			{
				if (value == this.HighWm)
					return;// No Change

				highWm = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("HighWm"));
			}
		}

		public ushort LowLm
		{
			get { return lowLm; }
			set
			{
				if (value == this.LowLm)
					return;// No Change

				lowLm = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("LowLm"));
			}
		}

		#region IEquatable<GetFlowControlParametersResponseBase> Members

		/// <summary>
		/// All four fields must match; Port is compared with PortLabel's own Equals.
		/// </summary>
		public bool Equals(GetFlowControlParametersResponseBase other)
		{
			if (other == null)
				return false;
			return this.Port.Equals(other.Port) && this.QueueSize.Equals(other.QueueSize) && this.HighWm.Equals(other.HighWm) && this.LowLm.Equals(other.LowLm);
		}

		#endregion

		/// <summary>
		/// Writes Port, then QueueSize, HighWm and LowLm as 16-bit values; Unpack must read them in
		/// this same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Port.Pack(writer);
			writer.Write(this.QueueSize);
			writer.Write(this.HighWm);
			writer.Write(this.LowLm);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Each field is read in its own try, so a short or bad stream raises
			// MessageUnpackException naming the first field that failed. Port is filled in place
			// without a PropertyChanged event; the three counters go through their setters.
			try { this.Port.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Port"); }
			try { this.QueueSize = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("QueueSize"); }
			try { this.HighWm = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("HighWm"); }
			try { this.LowLm = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("LowLm"); }
		}

		/// <summary>
		/// 8 bytes for Port plus 2 for each of the three ushorts gives 14 bytes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int size = 0;

			//Port.GetByteLength()
			size += 8;

			//QueueSize.GetByteLength()
			size += 2;

			//HighWm.GetByteLength()
			size += 2;

			//LowLm.GetByteLength()
			size += 2;

			return size;
		}
	}

	#endregion

	#region GetFlowControlParametersResponse

	/// <summary>
	/// Response side of message 14, matched to the request by the same ID. It has no constructor
	/// that takes values, so callers fill it through the properties or Unpack.
	/// </summary>
	public class GetFlowControlParametersResponse : GetFlowControlParametersResponseBase, IMessageResponse, IEquatable<GetFlowControlParametersResponse>, ICloneable
	{
		public GetFlowControlParametersResponse()
		{
		}

		#region IMessagePart Members

		ushort IMessagePart.MessageID { get { return 14; } }

		#endregion

		#region IEquatable<GetFlowControlParametersResponse> Members

		public bool Equals(GetFlowControlParametersResponse other)
		{
			if (other == null)
				return false;

			return base.Equals(other);
		}

		#endregion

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
			int size = base.GetByteLength();

			return size;
		}

		/// <summary>
		/// Copies every field, cloning Port so the copy does not share it.
		/// </summary>
		public GetFlowControlParametersResponse Clone()
		{
			var result = new GetFlowControlParametersResponse();
			result.Port = this.Port.Clone();
			result.QueueSize = this.QueueSize;
			result.HighWm = this.HighWm;
			result.LowLm = this.LowLm;
			return result;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Turns a read result into a Set request with a cloned Port and the same QueueSize, HighWm
		/// and LowLm; the descriptor's response converter calls this.
		/// </summary>
		public SetFlowControlParametersRequest ToSetRequest()
		{
			var result = new SetFlowControlParametersRequest();
			{
				result.Port = this.Port.Clone();
				result.QueueSize = this.QueueSize;
				result.HighWm = this.HighWm;
				result.LowLm = this.LowLm;
			}
			return result;
		}
	}

	#endregion

	#region Message Descriptor

	/// <summary>
	/// Registers the request and response types under ID 14 with names, a description and the
	/// PortManagement category, and supplies the converters and field lists the framework uses.
	/// </summary>
	internal class GetFlowControlParametersDescriptor : MessageDescriptor
	{
		public GetFlowControlParametersDescriptor() : base(typeof(GetFlowControlParametersRequest), typeof(GetFlowControlParametersResponse), 14,
			"GetFlowControlParameters", "Get Flow Control Parameters", "Manage OLT flow control parameters", Categories.PortManagement)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Yields a single converter that wraps the static ToSetResponse below, which only
				// forwards to the request's own method.
				yield return new MessageConverter<GetFlowControlParametersRequest, SetFlowControlParametersResponse>("Set Flow Control Parameters Response", 15,
					new MessagePartConverter<GetFlowControlParametersRequest, SetFlowControlParametersResponse>(ToSetResponse));
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				yield return new MessageConverter<GetFlowControlParametersResponse, SetFlowControlParametersRequest>("Set Flow Control Parameters Request", 15,
					new MessagePartConverter<GetFlowControlParametersResponse, SetFlowControlParametersRequest>(ToSetRequest));
			}
		}

		private static SetFlowControlParametersResponse ToSetResponse(GetFlowControlParametersRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetFlowControlParametersRequest ToSetRequest(GetFlowControlParametersResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Yields all four fields with Port first. GetIDFields and GetRequestFields give Port
		/// alone, and GetResponseFields gives the same four as here.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new GetFlowControlParameters_IDField_PortFieldDescriptor();
			yield return new GetFlowControlParameters_Response_QueueSizeFieldDescriptor();
			yield return new GetFlowControlParameters_Response_HighWmFieldDescriptor();
			yield return new GetFlowControlParameters_Response_LowLmFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new GetFlowControlParameters_IDField_PortFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new GetFlowControlParameters_IDField_PortFieldDescriptor();
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new GetFlowControlParameters_IDField_PortFieldDescriptor();
			yield return new GetFlowControlParameters_Response_QueueSizeFieldDescriptor();
			yield return new GetFlowControlParameters_Response_HighWmFieldDescriptor();
			yield return new GetFlowControlParameters_Response_LowLmFieldDescriptor();
		}
	}

	/// <summary>
	/// Port is the one field found on both sides, so this descriptor names both base types and
	/// overloads GetValue and SetValue for each. SetValue goes through the Port setter and
	/// therefore rejects null.
	/// </summary>
	internal class GetFlowControlParameters_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetFlowControlParametersRequestBase, GetFlowControlParametersResponseBase>
	{
		public GetFlowControlParameters_IDField_PortFieldDescriptor() : base("Port", "Port", "OLT NNI port to manage")
		{
		}

		#region Field Accessors

		public override PortLabel GetValue(GetFlowControlParametersRequestBase parent)
		{
			return parent.Port;
		}

		public override void SetValue(GetFlowControlParametersRequestBase parent, PortLabel value)
		{
			parent.Port = value;
		}

		public override PortLabel GetValue(GetFlowControlParametersResponseBase parent)
		{
			return parent.Port;
		}

		public override void SetValue(GetFlowControlParametersResponseBase parent, PortLabel value)
		{
			parent.Port = value;
		}

		#endregion
	}

	/// <summary>
	/// Response-only field: it names only the response base type and reads and writes QueueSize
	/// through its property.
	/// </summary>
	internal class GetFlowControlParameters_Response_QueueSizeFieldDescriptor : FieldDescriptor<ushort, GetFlowControlParametersResponseBase>
	{
		public GetFlowControlParameters_Response_QueueSizeFieldDescriptor() : base("QueueSize", "Queue Size", "Queue size")
		{
		}

		#region Field Accessors

		public override ushort GetValue(GetFlowControlParametersResponseBase parent)
		{
			return parent.QueueSize;
		}

		public override void SetValue(GetFlowControlParametersResponseBase parent, ushort value)
		{
			parent.QueueSize = value;
		}

		#endregion
	}

	/// <summary>
	/// Same pattern as the QueueSize descriptor, bound to HighWm.
	/// </summary>
	internal class GetFlowControlParameters_Response_HighWmFieldDescriptor : FieldDescriptor<ushort, GetFlowControlParametersResponseBase>
	{
		public GetFlowControlParameters_Response_HighWmFieldDescriptor() : base("HighWm", "High Wm", "High-water mark")
		{
		}

		#region Field Accessors

		public override ushort GetValue(GetFlowControlParametersResponseBase parent)
		{
			return parent.HighWm;
		}

		public override void SetValue(GetFlowControlParametersResponseBase parent, ushort value)
		{
			parent.HighWm = value;
		}

		#endregion
	}

	/// <summary>
	/// Same pattern, bound to LowLm; setting a value equal to the current one raises no event.
	/// </summary>
	internal class GetFlowControlParameters_Response_LowLmFieldDescriptor : FieldDescriptor<ushort, GetFlowControlParametersResponseBase>
	{
		public GetFlowControlParameters_Response_LowLmFieldDescriptor() : base("LowLm", "Low Lm", "Low-water mark")
		{
		}

		#region Field Accessors

		public override ushort GetValue(GetFlowControlParametersResponseBase parent)
		{
			return parent.LowLm;
		}

		public override void SetValue(GetFlowControlParametersResponseBase parent, ushort value)
		{
			parent.LowLm = value;
		}

		#endregion
	}
	#endregion
}
