/*
 * Carries message 0x0199, which asks for the learning limits of one destination. The request holds
 * only a 16-bit DestId, and the response holds DestId, minimum and maximum learning entries, and
 * an options value, each packed as a 16-bit field. A caller fills a request and calls one of its
 * Send overloads, which hand the request plus a blank response to OltCommunication and wrap the
 * outcome in SendResult. There, a successful reply must echo the same DestId or an exception is
 * thrown. The descriptor class lists the fields and their get/set accessors by message role, and
 * offers converters that turn Get messages into their 0x019A Set counterparts by copying field
 * values.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
	#region Request Message

	/// <summary>
	/// Request half of the Get message. Its wire form is just the DestId, so GetByteLength is 2 and
	/// Pack/Unpack move exactly one UInt16.
	/// </summary>
	public sealed class GetDestinationLearningControlRequest : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, System.IEquatable<GetDestinationLearningControlRequest>, System.ICloneable
	{
		/// <summary>
		/// Typed view of the generic send result, narrowing Request and Response to the Get message
		/// types so callers need no casts.
		/// </summary>
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Validation runs in the constructor, so a mismatched reply makes Send throw instead
			/// of returning a result; failed sends skip the check and are returned as they are. For
			/// example, sending DestId 5 and getting DestId 7 back throws with "DestId value was 5,
			/// is now 7".
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// Check for ID field mismatch
				if (base.IsSuccess)
				{
					if (this.Request.DestId != this.Response.DestId)
					{
						throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(
							string.Format(
								"ID field mismatch! DestId value was {0}, is now {1}",
								this.Request.DestId,
								this.Response.DestId)
						);
					}
				}
			}

			public new GetDestinationLearningControlRequest Request
			{
				get { return (GetDestinationLearningControlRequest)base.Request; }
			}

			public new GetDestinationLearningControlResponse Response
			{
				get { return (GetDestinationLearningControlResponse)base.Response; }
			}
		}

		/// <summary>
		/// Explicit interface implementation, so 0x0199 is reachable only through IMessagePart; it
		/// must match the response's ID and the descriptor's MessageID.
		/// </summary>
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get { return 0x0199; }
		}

		private ushort destId;

		/// <summary>
		/// A new request targets DestId 0 until one is set.
		/// </summary>
		public GetDestinationLearningControlRequest()
		{
			this.destId = 0;
		}

		public GetDestinationLearningControlRequest(ushort destId)
			: this()
		{
			this.DestId = destId;
		}

		public ushort DestId
		{
			get { return this.destId; }
			set { this.destId = value; }
		}

		/// <summary>
		/// Each overload creates a fresh response object (DestId and limits zero, Options None) and
		/// passes it to OltCommunication along with this request. The three overloads differ only
		/// in whether and how a timeout is given.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// Send the request and get the result
			var result = olt.Send(this, new GetDestinationLearningControlResponse());
			// Wrap the result
			var newResult = new SendResult(result);

			return newResult;
		}

		/// <summary>
		/// Same as the untimed Send, with the timeout passed on as a TimeSpan.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
		{
			// Send the request and get the result
			var result = olt.Send(this, new GetDestinationLearningControlResponse(), timeout);
			// Wrap the result
			var newResult = new SendResult(result);

			return newResult;
		}

		/// <summary>
		/// Same again, with the timeout given as a count of milliseconds.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// Send the request and get the result
			var result = olt.Send(this, new GetDestinationLearningControlResponse(), timeoutMs);
			// Wrap the result
			var newResult = new SendResult(result);

			return newResult;
		}

		/// <summary>
		/// Compares to another GetDestinationLearningControlRequest instance for equality
		/// </summary>
		/// <param name="other">Another GetDestinationLearningControlRequest object to compare to</param>
		/// <returns>true if both objects are equal, false otherwise</returns>
		public bool Equals(GetDestinationLearningControlRequest other)
		{
			// A null argument is unequal rather than an error; with a single field, two requests
			// are equal exactly when their DestIds match.
			if (other == null) return false;

			return (this.DestId == other.DestId);
		}

		/// <summary>
		/// BinaryWriter writes the UInt16 little-endian, so DestId 0x0102 goes out as bytes 02 01;
		/// Unpack must read in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestId);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.DestId = reader.ReadUInt16();
		}

		/// <summary>
		/// Fixed size of one 2-byte field; it has to be kept in step with Pack if fields are added.
		/// </summary>
		public int GetByteLength()
		{
			int len = 0;

			len += 2;

			return len;
		}

		/// <summary>
		/// Copies field by field into a new instance, so changing the clone leaves this request
		/// untouched.
		/// </summary>
		public GetDestinationLearningControlRequest Clone()
		{
			var result = new GetDestinationLearningControlRequest();

			result.DestId = this.DestId;

			return result;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Builds a Set response (0x019A) carrying the same DestId; the descriptor exposes this as
		/// its request converter.
		/// </summary>
		public SetDestinationLearningControlResponse ToSetResponse()
		{
			var result = new SetDestinationLearningControlResponse();

			result.DestId = this.DestId;

			return result;
		}
	}

	#endregion // Request Message

	#region Response Message

	/// <summary>
	/// Response half of the Get message: four 16-bit fields, 8 bytes on the wire, in the order
	/// DestId, MinLearningEntries, MaxLearningEntries, Options.
	/// </summary>
	public sealed class GetDestinationLearningControlResponse : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, System.IEquatable<GetDestinationLearningControlResponse>, System.ICloneable
	{
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get { return 0x0199; }
		}

		private ushort destId;
		private ushort minLearningEntries;
		private ushort maxLearningEntries;
		/// <summary>
		/// Held as the enum type in memory but carried as a UInt16 on the wire.
		/// </summary>
		private Ixnedex.Host.Messages.Tip.Structures.DestinationLearningOptions options;

		/// <summary>
		/// Defaults are zero with Options None; the response handed to OltCommunication by Send
		/// starts out in this state.
		/// </summary>
		public GetDestinationLearningControlResponse()
		{
			this.destId = 0;
			this.minLearningEntries = 0;
			this.maxLearningEntries = 0;
			this.options = Tip.Structures.DestinationLearningOptions.None;
		}

		public ushort DestId
		{
			get { return this.destId; }
			set { this.destId = value; }
		}

		public ushort MinLearningEntries
		{
			get { return this.minLearningEntries; }
			set { this.minLearningEntries = value; }
		}

		public ushort MaxLearningEntries
		{
			get { return this.maxLearningEntries; }
			set { this.maxLearningEntries = value; }
		}

		public Ixnedex.Host.Messages.Tip.Structures.DestinationLearningOptions Options
		{
			get { return this.options; }
			set { this.options = value; }
		}

		/// <summary>
		/// Compares to another GetDestinationLearningControlResponse instance for equality
		/// </summary>
		/// <param name="other">Another GetDestinationLearningControlResponse object to compare to</param>
		/// <returns>true if both objects are equal, false otherwise</returns>
		public bool Equals(GetDestinationLearningControlResponse other)
		{
			// All four fields must match; a null argument compares unequal.
			if (other == null) return false;

			return (this.DestId == other.DestId) &&
				(this.MinLearningEntries == other.MinLearningEntries) &&
				(this.MaxLearningEntries == other.MaxLearningEntries) &&
				(this.Options == other.Options);
		}

		/// <summary>
		/// Field order here defines the wire layout and must match Unpack; e.g. DestId 3, min 10,
		/// max 20 start as bytes 03 00 0A 00 14 00, followed by the two Options bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestId);
			writer.Write(this.MinLearningEntries);
			writer.Write(this.MaxLearningEntries);
			// The explicit cast fixes Options at 2 bytes whatever the enum's declared underlying
			// type.
			writer.Write((ushort)this.Options);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.DestId = reader.ReadUInt16();
			this.MinLearningEntries = reader.ReadUInt16();
			this.MaxLearningEntries = reader.ReadUInt16();
			// The 16-bit value is cast straight to the enum without checking that it names a
			// defined option, so unknown bits from the wire are kept as they are.
			this.Options = (Tip.Structures.DestinationLearningOptions)(reader.ReadUInt16());
		}

		/// <summary>
		/// Four 2-byte fields give 8; this has to track Pack.
		/// </summary>
		public int GetByteLength()
		{
			int len = 0;

			len += 2;

			len += 2;

			len += 2;

			len += 2;

			return len;
		}

		/// <summary>
		/// Field-by-field copy into a new instance; the enum and ushort fields are values, so
		/// nothing is shared with the original.
		/// </summary>
		public GetDestinationLearningControlResponse Clone()
		{
			var result = new GetDestinationLearningControlResponse();

			result.DestId = this.DestId;
			result.MinLearningEntries = this.MinLearningEntries;
			result.MaxLearningEntries = this.MaxLearningEntries;
			result.Options = this.Options;

			return result;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Turns a read-back configuration into a Set request (0x019A) with identical DestId,
		/// limits and options; the descriptor exposes this as its response converter.
		/// </summary>
		public SetDestinationLearningControlRequest ToSetRequest()
		{
			var result = new SetDestinationLearningControlRequest();

			result.DestId = this.DestId;
			result.MinLearningEntries = this.MinLearningEntries;
			result.MaxLearningEntries = this.MaxLearningEntries;
			result.Options = this.Options;

			return result;
		}
	}

	#endregion // Response Message

	#region Message Descriptor

	/// <summary>
	/// Describes message 0x0199 to the framework: names, category, converters to the 0x019A Set
	/// messages, and field descriptors that read and write fields on a message object chosen by its
	/// runtime type.
	/// </summary>
	sealed class GetDestinationLearningControlDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(GetDestinationLearningControlRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetDestinationLearningControlResponse); }
		}

		/// <summary>
		/// Must agree with the MessageID of both Get message classes.
		/// </summary>
		public override ushort MessageID
		{
			get { return 0x0199; }
		}

		public override string ShortName
		{
			get { return "GetDestinationLearningControl"; }
		}

		public override string LongName
		{
			get { return "Get Destination Learning Control"; }
		}

		public override string Description
		{
			get { return "Specifies L2 learning limits for a Destination"; }
		}

		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get { return Tip.Categories.Domain; }
		}

		#region Message Converters

		/// <summary>
		/// The single request converter maps a Get request to a Set response with target message
		/// 0x019A, delegating to GetDestinationLearningControlRequest.ToSetResponse.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				// A new array is built on every access, so each caller gets its own collection and
				// converter instances.
				return new Ixnedex.Host.MessageFramework.IMessageConverter[] 
				{
					new Ixnedex.Host.MessageFramework.MessageConverter<GetDestinationLearningControlRequest, SetDestinationLearningControlResponse>("To Set Destination Learning Control Response", (ushort)0x019A, ToSetResponse)
				};
			}
		}

		private static SetDestinationLearningControlResponse ToSetResponse(GetDestinationLearningControlRequest source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// The single response converter maps a Get response to a Set request, copying all four
		/// fields through ToSetRequest.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
		{
			get
			{
				return new Ixnedex.Host.MessageFramework.IMessageConverter[] 
				{
					new Ixnedex.Host.MessageFramework.MessageConverter<GetDestinationLearningControlResponse, SetDestinationLearningControlRequest>("To Set Destination Learning Control Request", (ushort)0x019A, ToSetRequest)
				};
			}
		}

		private static SetDestinationLearningControlRequest ToSetRequest(GetDestinationLearningControlResponse source)
		{
			return source.ToSetRequest();
		}

		#endregion // Message Converters

		#region Field Definitions

		/// <summary>
		/// Every field of both messages; DestId is listed once although it appears in both request
		/// and response.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] 
			{ 
				new DestIdIDFieldDescriptor(), 
				new MinLearningEntriesResponseFieldDescriptor(), 
				new MaxLearningEntriesResponseFieldDescriptor(), 
				new OptionsResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// DestId is the sole identifying field, the same one SendResult compares between request
		/// and reply.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] 
			{ 
				new DestIdIDFieldDescriptor()
			};
		}

		/// <summary>
		/// The request carries only the ID field.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] 
			{ 
				new DestIdIDFieldDescriptor()
			};
		}

		/// <summary>
		/// The order matches the response's Pack layout.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] 
			{ 
				new DestIdIDFieldDescriptor(), 
				new MinLearningEntriesResponseFieldDescriptor(), 
				new MaxLearningEntriesResponseFieldDescriptor(), 
				new OptionsResponseFieldDescriptor()
			};
		}

		#region DestId ID Field

		/// <summary>
		/// Reads and writes DestId on any of the four Get/Set request and response types, since
		/// each of them carries it.
		/// </summary>
		sealed class DestIdIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get { return "DestId"; }
			}

			public override string LongName
			{
				get { return "Dest ID"; }
			}

			public override string Description
			{
				get { return "Destination ID (must correspond to an existing destination)"; }
			}

			/// <summary>
			/// Dispatches on runtime type; each candidate class is sealed, so each IsAssignableFrom
			/// test matches exactly one class. A null parent throws ArgumentNullException before
			/// any type test, and any other type throws ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if ((parent != null) && (typeof(GetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((GetDestinationLearningControlRequest)parent).DestId;
				}
				else if ((parent != null) && (typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((GetDestinationLearningControlResponse)parent).DestId;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((SetDestinationLearningControlRequest)parent).DestId;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((SetDestinationLearningControlResponse)parent).DestId;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Mirrors GetValue: the same type tests choose which DestId property to assign.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if ((parent != null) && (typeof(GetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					((GetDestinationLearningControlRequest)parent).DestId = value;
				}
				else if ((parent != null) && (typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					((GetDestinationLearningControlResponse)parent).DestId = value;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					((SetDestinationLearningControlRequest)parent).DestId = value;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					((SetDestinationLearningControlResponse)parent).DestId = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

		}

		#endregion // DestId ID Field

		#region MinLearningEntries Response Field

		/// <summary>
		/// The minimum count exists only on the Get response and the Set request, so those are the
		/// only parents accepted.
		/// </summary>
		sealed class MinLearningEntriesResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get { return "MinLearningEntries"; }
			}

			public override string LongName
			{
				get { return "Min Learning Entries"; }
			}

			public override string Description
			{
				get { return "Minimum (guaranteed) learning entries, 0 to turn learning off"; }
			}

			/// <summary>
			/// A Get request or Set response has no such field and falls through to
			/// ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if ((parent != null) && (typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((GetDestinationLearningControlResponse)parent).MinLearningEntries;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((SetDestinationLearningControlRequest)parent).MinLearningEntries;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Same type dispatch as GetValue, writing instead of reading.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if ((parent != null) && (typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					((GetDestinationLearningControlResponse)parent).MinLearningEntries = value;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					((SetDestinationLearningControlRequest)parent).MinLearningEntries = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

		}

		#endregion // MinLearningEntries Response Field

		#region MaxLearningEntries Response Field

		/// <summary>
		/// Accepts the same two parents as the minimum field, the only message types that carry the
		/// limits.
		/// </summary>
		sealed class MaxLearningEntriesResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
		{
			public override string ShortName
			{
				get { return "MaxLearningEntries"; }
			}

			public override string LongName
			{
				get { return "Max Learning Entries"; }
			}

			public override string Description
			{
				get { return "Maximum (if available) learning entries, should be 0 if min is 0, > min otherwise"; }
			}

			/// <summary>
			/// Same dispatch as the minimum field's accessors; null throws ArgumentNullException
			/// and other message types throw ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if ((parent != null) && (typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((GetDestinationLearningControlResponse)parent).MaxLearningEntries;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((SetDestinationLearningControlRequest)parent).MaxLearningEntries;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			public override void SetValue(object parent, ushort value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if ((parent != null) && (typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					((GetDestinationLearningControlResponse)parent).MaxLearningEntries = value;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					((SetDestinationLearningControlRequest)parent).MaxLearningEntries = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

		}

		#endregion // MaxLearningEntries Response Field

		#region Options Response Field

		/// <summary>
		/// Typed on the options enum rather than ushort, so the framework works with enum values;
		/// the 16-bit conversion happens only in Pack and Unpack.
		/// </summary>
		sealed class OptionsResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.DestinationLearningOptions>
		{
			public override string ShortName
			{
				get { return "Options"; }
			}

			public override string LongName
			{
				get { return "Options"; }
			}

			public override string Description
			{
				get { return "Learning options"; }
			}

			/// <summary>
			/// Reads from a Get response or Set request; a null or any other parent throws.
			/// </summary>
			public override Ixnedex.Host.Messages.Tip.Structures.DestinationLearningOptions GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if ((parent != null) && (typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					return ((GetDestinationLearningControlResponse)parent).Options;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					return ((SetDestinationLearningControlRequest)parent).Options;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Stores the enum value as given; no check against defined options happens here.
			/// </summary>
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.DestinationLearningOptions value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if ((parent != null) && (typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())))
				{
					((GetDestinationLearningControlResponse)parent).Options = value;
				}
				else if ((parent != null) && (typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())))
				{
					((SetDestinationLearningControlRequest)parent).Options = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

		}

		#endregion // Options Response Field


		#endregion // Field Definitions
	}

	#endregion // Message Descriptor
}
