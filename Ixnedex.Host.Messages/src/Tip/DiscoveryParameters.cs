using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Base class used by the Get Discovery Parameters V2 response and Set Discovery Parameters V2 request classes.
	/// </summary>

	public class GetDiscoveryParametersV2ResponseBase : PackableNotifyBase, IEquatable<GetDiscoveryParametersV2ResponseBase>
	{
		/// <summary>
		/// Holds the payload shared by the Get V2 response and Set V2 request: a port followed by a
		/// counted list of discovery processes.
		/// </summary>
		PortLabel port;
		BoundedList<DiscoveryProcess> discoveryProcesses;

		#region Constructors

		/// <summary>
		/// Initializes a new instsnce.
		/// </summary>

		public GetDiscoveryParametersV2ResponseBase()
		{
			port = new PortLabel();
			// At most 4 processes are allowed; the -1 minimum is passed to BoundedList exactly as
			// it stands.
			discoveryProcesses = new BoundedList<DiscoveryProcess>(-1, 4);
		}

		/// <summary>
		/// Initializes a new instsnce.
		/// </summary>

		public GetDiscoveryParametersV2ResponseBase(PortLabel port, IEnumerable<DiscoveryProcess> discoveryProcesses)
			: this()
		{
			Port = port;
			// Port is set through the property, so a null port throws ArgumentNullException before
			// any processes are added.
			DiscoveryProcesses.AddRange(discoveryProcesses);
		}

		/// <summary>
		/// Initializes a new instsnce.
		/// </summary>

		public GetDiscoveryParametersV2ResponseBase(PortLabel port, params DiscoveryProcess[] discoveryProcesses)
			: this()
		{
			Port = port;
			DiscoveryProcesses.AddRange(discoveryProcesses);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the Port field of this instance.
		/// </summary>
		public PortLabel Port
		{
			get { return port; }
			set
			{
				// Setting the same reference returns early, so no change event is raised; the
				// check also runs before the null test, so assigning null never trips it.
				if (value == Port)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				port = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
			}
		}

		/// <summary>
		/// Gets the DiscoveryProcessesCount field of this instance.
		/// </summary>
		public UInt16 DiscoveryProcessesCount
		{
			// The count is derived from the list rather than stored, so the count that is written
			// can never disagree with the entries that follow.
			get { return ((UInt16)(this.DiscoveryProcesses.Count)); }
		}

		/// <summary>
		/// Gets or sets the DiscoveryProcesses field of this instance.
		/// </summary>
		public BoundedList<DiscoveryProcess> DiscoveryProcesses
		{
			get { return discoveryProcesses; }
			set
			{
				if (value == DiscoveryProcesses)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// A replacement list must have the same bounds, so the limit of 4 entries cannot
				// be loosened by swapping in another list.
				if (value.MinimumEntries != this.discoveryProcesses.MinimumEntries ||
					value.MaximumEntries != this.discoveryProcesses.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				discoveryProcesses = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiscoveryProcesses"));
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="GetDiscoveryParametersV2ResponseBase"/> is equal to this instance.
		/// </summary>
		public bool Equals(GetDiscoveryParametersV2ResponseBase other)
		{
			if (other == null)
			{
				return false;
			}
			// Processes are compared entry by entry, not by list reference, so two clones count as
			// equal.
			return Port.Equals(other.Port) && DiscoveryProcesses.EntriesEqual(other.DiscoveryProcesses);
		}

		#endregion

		#region IPackable implementation

		/// <summary>
		/// Serializes this instance to the provided <see cref="BinaryWriter"/>.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> that will receive the serialized data.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during serialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="writer"/> is null.</exception>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Wire order: port, then a 16-bit count, then each process in list order; Unpack reads
			// in the same order.
			Port.Pack(writer);
			writer.Write(DiscoveryProcessesCount);
			for (int i = 0; i < DiscoveryProcesses.Count; i++)
			{
				DiscoveryProcesses[i].Pack(writer);
			}
		}

		/// <summary>
		/// Deserializes a new instance using the provided <see cref="BinaryReader"/>.
		/// </summary>
		/// <param name="reader">The binary reader to read the data from.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during deserialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is null.</exception>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				Port.Unpack(reader);
			}
			catch (Exception)
			{
				// The original exception is dropped and only the name of the failed field is
				// reported.
				throw new MessageUnpackException("Port");
			}
			UInt16 vDiscoveryProcessesCount = default(UInt16);
			try
			{
				vDiscoveryProcessesCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DiscoveryProcessesCount");
			}
			try
			{
				// The list is cleared first so that unpacking into a reused instance replaces its
				// entries rather than appending to them.
				this.DiscoveryProcesses.Clear();
				// A count above the list maximum of 4 fails inside Add; any such error that is not
				// a MessageUnpackException passes through without being wrapped.
				while (this.DiscoveryProcesses.Count < vDiscoveryProcessesCount)
				{
					Structures.DiscoveryProcess item = new Structures.DiscoveryProcess();
					item.Unpack(reader);
					this.DiscoveryProcesses.Add(item);
				}
			}
			catch (MessageUnpackException ex)
			{
				// The field name is prefixed to the inner failure path, so the report points to
				// the process that broke.
				throw new MessageUnpackException("DiscoveryProcesses", ex.FailurePath);
			}
		}

		/// <summary>
		/// Gets the number of bytes <see cref="Pack"/> will use to serialize this object. This value is equal to the number of
		/// bytes that <see cref="Unpack"/> expects to be allowed to consume.
		/// </summary>
		public virtual int GetByteLength()
		{
			int rtrn = 0;
			// Fixed sizes: 8 bytes for the port, 2 for the count, and 8 for each process. For
			// example, 3 processes give 8 + 2 + 24 = 34 bytes.
			rtrn += 8;
			rtrn += 2;
			rtrn += (8 * DiscoveryProcesses.Count);
			return rtrn;
		}

		#endregion
	}

	/// <summary>
	/// Set Discovery Parameters V2 message request data.<br />
	/// Manages OLT discovery windows. Supports multiple simultaneous discovery processes, one
	/// per PON port.<br />
	/// This is a ReadWrite message.
	/// </summary>
	public class SetDiscoveryParametersV2Request : GetDiscoveryParametersV2ResponseBase, IMessageRequest, IEquatable<SetDiscoveryParametersV2Request>
	{

		#region Message Default Constructor

		/// <summary>
		/// Creates a new SetDiscoveryParametersV2Request message object.
		/// </summary>

		public SetDiscoveryParametersV2Request()
		{
		}

		/// <summary>
		/// Creates a new SetDiscoveryParametersV2Request message object using the given member values.
		/// </summary>

		public SetDiscoveryParametersV2Request(PortLabel port, IEnumerable<DiscoveryProcess> discoveryProcesses)
			: this()
		{
			Port = port;
			DiscoveryProcesses.AddRange(discoveryProcesses);
		}
		/// <summary>
		/// Creates a new SetDiscoveryParametersV2Request message object using the given member values.
		/// </summary>

		public SetDiscoveryParametersV2Request(PortLabel port, params DiscoveryProcess[] discoveryProcesses)
			: this()
		{
			Port = port;
			DiscoveryProcesses.AddRange(discoveryProcesses);
		}

		#endregion

		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message ID.
		/// </summary>

		ushort IMessagePart.MessageID
		{
			// The request and response share ID 629.
			get { return 629; }
		}

		#endregion

		#region Send Methods

		/// <summary>
		/// Attempts to send this message request to an OLT and wait for the response. 
		/// The timeout used will be the one set as the RequestTimeout property of the OltCommunication.
		/// </summary>

		public SendResult TrySend(OltCommunication olt)
		{
			// The default timeout comes from the OltCommunication; the overloads below take it
			// explicitly.
			return new SendResult(olt.Send(this, new SetDiscoveryParametersV2Response()));
		}

		/// <summary>
		/// Sends this message request to an OLT and waits for the response. 
		/// The timeout used will be the one set as the RequestTimeout property of the OltCommunication.
		/// </summary>
		/// <exception cref="OltResponseTimeoutException">No response was received from the OLT within the response timeout.</exception>
		/// <exception cref="OltAccessException">An error occurred while connecting to the OLT.</exception>
		/// <exception cref="MessageFormatException">An malformed response was received from the OLT.</exception>
		/// <exception cref="InvalidOperationException">This message has no defined response type.</exception>

		public SendResult Send(OltCommunication olt)
		{
			var rtrn = TrySend(olt);
			rtrn.ThrowErrorExceptions();
			return rtrn;
		}


		/// <summary>
		/// Attempts to send this message request to an OLT and wait for the response.
		/// </summary>

		/// <param name="timeout">The maximum amount of time to wait for a response before returning failure.</param>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetDiscoveryParametersV2Response(), timeout));
		}

		/// <summary>
		/// Sends this message request to an OLT and waits for the response.
		/// </summary>

		/// <param name="timeout">The maximum amount of time to wait for a response.</param>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var rtrn = TrySend(olt, timeout);
			rtrn.ThrowErrorExceptions();
			return rtrn;
		}


		/// <summary>
		/// Attempts to send this message request to an OLT and wait for the response.
		/// </summary>

		/// <param name="timeoutMs">The maximum amount of milliseconds to wait for a response before returning failure.</param>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetDiscoveryParametersV2Response(), timeoutMs));
		}

		/// <summary>
		/// Sends this message request to an OLT and waits for the response.
		/// </summary>

		/// <param name="timeoutMs">The maximum amount of milliseconds to wait for a response.</param>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var rtrn = TrySend(olt, timeoutMs);
			rtrn.ThrowErrorExceptions();
			return rtrn;
		}

		/// <summary>
		/// Represents an OLT communication error-free send attempt and the server response. Includes the request,
		/// response, and responding message header objects.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Creates a new SetDiscoveryParametersV2Request.SendResult instance pre-initialized with data from an existing
			/// SendMessageResponse instance, inheriting all of its properties and performing some type checking.
			/// </summary>
			/// <param name="result">The SendMessageResponse object to copy the initial values from.</param>

			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
					// The device must answer for the same port that was requested; a mismatch
					// throws even though the send succeeded.
					if (!Request.Port.Equals(Response.Port))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
					}
				}
			}

			/// <summary>
			/// Gets the request as a SetDiscoveryParametersV2Request instance.
			/// </summary>

			public new SetDiscoveryParametersV2Request Request
			{
				get { return (SetDiscoveryParametersV2Request)base.Request; }
			}

			/// <summary>
			/// Gets the response as a SetDiscoveryParametersV2Response instance.
			/// </summary>

			public new SetDiscoveryParametersV2Response Response
			{
				get { return (SetDiscoveryParametersV2Response)base.Response; }
			}

		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="SetDiscoveryParametersV2Request"/> is equal to this instance.
		/// </summary>
		public bool Equals(SetDiscoveryParametersV2Request other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return base.Equals(other);
		}

		#endregion

		#region IPackable Implementation

		/// <summary>
		/// Serializes this instance to the provided <see cref="BinaryWriter"/>.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> that will receive the serialized data.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during serialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="writer"/> is null.</exception>

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes a new instance using the provided <see cref="BinaryReader"/>.
		/// </summary>
		/// <param name="reader">The binary reader to read the data from.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during deserialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is null.</exception>

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the number of bytes that <see cref="Pack"/> will use to serialize this object. This value is equal to the number of
		/// bytes that <see cref="Unpack"/> expects to be allowed to consume.
		/// </summary>

		public override int GetByteLength()
		{
			var length = base.GetByteLength();

			return length;
		}

		#endregion

		#region ICloneable Implementation

		/// <summary>
		/// Creates a new instance of <see cref="SetDiscoveryParametersV2Request"/> with the same members as this instance.
		/// </summary>

		public new SetDiscoveryParametersV2Request Clone()
		{
			var rtrn = new SetDiscoveryParametersV2Request();
			rtrn.Port = this.Port.Clone();
			// The cloned list keeps the bounds of the original, so the bounds check in the
			// DiscoveryProcesses setter is met.
			rtrn.DiscoveryProcesses = this.DiscoveryProcesses.Clone();
			return rtrn;
		}

		/// <summary>
		/// Creates a new instance of <see cref="SetDiscoveryParametersV2Request"/> with the same members as this instance.
		/// </summary>

		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetDiscoveryParametersV2Response ToGetResponse()
		{
			var response = new GetDiscoveryParametersV2Response();
			// Port and processes are deep-copied so that the resulting Get response shares no
			// state with this request.
			response.Port = this.Port.Clone();
			response.DiscoveryProcesses = this.DiscoveryProcesses.Clone();

			return response;
		}

		#endregion

	}

	/// <summary>
	/// Base class used by the Get Discovery Parameters V2 request and Set Discovery Parameters V2 response classes.
	/// </summary>

	public class GetDiscoveryParametersV2RequestBase : PackableNotifyBase, IEquatable<GetDiscoveryParametersV2RequestBase>
	{
		/// <summary>
		/// Shared by the Get V2 request and Set V2 response, both of which carry only the port.
		/// </summary>
		PortLabel port;

		#region Constructors

		/// <summary>
		/// Initializes a new instsnce.
		/// </summary>

		public GetDiscoveryParametersV2RequestBase()
		{
			port = new PortLabel();
		}

		/// <summary>
		/// Initializes a new instsnce.
		/// </summary>

		public GetDiscoveryParametersV2RequestBase(PortLabel port)
			: this()
		{
			Port = port;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the Port field of this instance.
		/// </summary>
		public PortLabel Port
		{
			get { return port; }
			set
			{
				if (value == Port)
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				port = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="GetDiscoveryParametersV2RequestBase"/> is equal to this instance.
		/// </summary>
		public bool Equals(GetDiscoveryParametersV2RequestBase other)
		{
			if (other == null)
			{
				return false;
			}
			return Port.Equals(other.Port);
		}

		#endregion

		#region IPackable implementation

		/// <summary>
		/// Serializes this instance to the provided <see cref="BinaryWriter"/>.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> that will receive the serialized data.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during serialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="writer"/> is null.</exception>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			Port.Pack(writer);
		}

		/// <summary>
		/// Deserializes a new instance using the provided <see cref="BinaryReader"/>.
		/// </summary>
		/// <param name="reader">The binary reader to read the data from.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during deserialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is null.</exception>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				Port.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}
		}

		/// <summary>
		/// Gets the number of bytes <see cref="Pack"/> will use to serialize this object. This value is equal to the number of
		/// bytes that <see cref="Unpack"/> expects to be allowed to consume.
		/// </summary>
		public virtual int GetByteLength()
		{
			int rtrn = 0;
			// Just the port, which is 8 bytes on the wire.
			rtrn += 8;
			return rtrn;
		}

		#endregion
	}

	/// <summary>
	/// Set Discovery Parameters V2 message response data.<br />
	/// Manages OLT discovery windows. Supports multiple simultaneous discovery processes, one
	/// per PON port.<br />
	/// This is a ReadWrite message.
	/// </summary>

	public class SetDiscoveryParametersV2Response : GetDiscoveryParametersV2RequestBase, IMessageResponse, IEquatable<SetDiscoveryParametersV2Response>
	{

		#region Message Default Constructor

		/// <summary>
		/// Creates a new SetDiscoveryParametersV2Response message object.
		/// </summary>

		public SetDiscoveryParametersV2Response()
		{
		}

		#endregion

		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message ID.
		/// </summary>

		ushort IMessagePart.MessageID
		{
			get { return 629; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="SetDiscoveryParametersV2Response"/> is equal to this instance.
		/// </summary>
		public bool Equals(SetDiscoveryParametersV2Response other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return base.Equals(other);
		}

		#endregion

		#region IPackable Implementation

		/// <summary>
		/// Serializes this instance to the provided <see cref="BinaryWriter"/>.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> that will receive the serialized data.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during serialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="writer"/> is null.</exception>

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes a new instance using the provided <see cref="BinaryReader"/>.
		/// </summary>
		/// <param name="reader">The binary reader to read the data from.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during deserialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is null.</exception>

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the number of bytes that <see cref="Pack"/> will use to serialize this object. This value is equal to the number of
		/// bytes that <see cref="Unpack"/> expects to be allowed to consume.
		/// </summary>

		public override int GetByteLength()
		{
			var length = base.GetByteLength();

			return length;
		}

		#endregion

		#region ICloneable Implementation

		/// <summary>
		/// Creates a new instance of <see cref="SetDiscoveryParametersV2Response"/> with the same members as this instance.
		/// </summary>

		public new SetDiscoveryParametersV2Response Clone()
		{
			var rtrn = new SetDiscoveryParametersV2Response();
			// Only the port is copied, because the response echoes nothing else.
			rtrn.Port = this.Port.Clone();

			return rtrn;
		}

		/// <summary>
		/// Creates a new instance of <see cref="SetDiscoveryParametersV2Response"/> with the same members as this instance.
		/// </summary>

		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetDiscoveryParametersV2Request ToGetRequest()
		{
			var request = new GetDiscoveryParametersV2Request();
			// The port from the reply becomes the key for reading the settings back.
			request.Port = this.Port.Clone();

			return request;
		}

		#endregion
	}
}
