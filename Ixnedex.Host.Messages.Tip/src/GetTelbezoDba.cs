/*
 * Defines the request and response for message 226, which reads per-link TELBEZO DBA queue sets
 * from an OLT, plus the descriptor that exposes both to the message framework. A request carries
 * only a target MAC, and the matching response echoes that MAC followed by a one-byte count and
 * that many queue sets. Sending a request hands it and a fresh empty response to the OLT
 * connection and wraps the outcome in SendResult, which checks that the echoed MAC matches.
 * Converters turn a request into a message 227 response and a response into a message 227 request
 * by copying fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	using MessageFramework;
	using Structures;
	
	public sealed class GetTelbezoDbaRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoDbaRequest>
	{
		/// <summary>
		/// Always non-null: the constructor creates one and the TargetMac setter rejects null, so
		/// Pack, Equals and Clone can use it without checks.
		/// </summary>
		private MacAddress targetMac;
		ushort IMessagePart.MessageID { get { return 226; } }

		public GetTelbezoDbaRequest() : base()
		{
			targetMac = new MacAddress();
		}

		public GetTelbezoDbaRequest(MacAddress targetMac) : this()
		{
			TargetMac = targetMac;
		}

		public MacAddress TargetMac
		{	
			get { return targetMac; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				targetMac = value;
			}
		}

		/// <summary>
		/// All three overloads build a new empty GetTelbezoDbaResponse for the connection to fill
		/// and wrap the returned result in SendResult, so the MAC echo check runs on every send.
		/// </summary>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetTelbezoDbaResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetTelbezoDbaResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetTelbezoDbaResponse(), timeoutMs));
		}

		/// <summary>
		/// Only TargetMac takes part in equality, because it is the request's sole field.
		/// </summary>
		public bool Equals(GetTelbezoDbaRequest other)
		{
			if (other == null)
				return false;
			return TargetMac.Equals(other.TargetMac);
		}

			
		/// <summary>
		/// The request body on the wire is just the MAC; Unpack reads it back in place into the
		/// existing MacAddress object.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetMac.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			TargetMac.Unpack(reader);
		}
		
		/// <summary>
		/// Counts the MAC as a fixed 6 bytes, so a request always measures 6.
		/// </summary>
		public int GetByteLength()
		{
			var total = 0;
			total += 6;
			return total;
		}
		
		/// <summary>
		/// The MAC is cloned rather than shared, so changing the copy does not alter this request.
		/// </summary>
		public GetTelbezoDbaRequest Clone()
		{
			var retval = new GetTelbezoDbaRequest();
			retval.TargetMac = TargetMac.Clone();
			return retval;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds a message 227 response holding a copy of this request's MAC; the descriptor's
		/// request converter calls this.
		/// </summary>
		public SetTelbezoDbaResponse ToSetResponse()
		{
			var retval = new SetTelbezoDbaResponse();
			retval.TargetMac = TargetMac.Clone();
			return retval;
		}

		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// A successful response whose MAC differs from the request's MAC throws
				// IDFieldMismatchException here, so a caller never gets a success result for the
				// wrong link; a failed send skips the check.
				if (IsSuccess && (!Request.TargetMac.Equals(Response.TargetMac)))
					throw new IDFieldMismatchException("ID field mismatch! TargetMac value was " + Request.TargetMac + ", is now " + Response.TargetMac);
			}
			public new GetTelbezoDbaRequest Request { get { return (GetTelbezoDbaRequest)base.Request; } }
			public new GetTelbezoDbaResponse Response { get { return (GetTelbezoDbaResponse)base.Response; } }
		}
	}

	/// <summary>
	/// Wire layout is the 6-byte MAC, one count byte, then each queue set packed in order.
	/// </summary>
	public sealed class GetTelbezoDbaResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoDbaResponse>
	{
		private MacAddress targetMac;
		private BoundedList<TelbezoDbaQueueSet> qSets;
		ushort IMessagePart.MessageID { get { return 226; } }

		public GetTelbezoDbaResponse() : base()
		{
			targetMac = new MacAddress();
			qSets = new BoundedList<TelbezoDbaQueueSet>();
		}

		public MacAddress TargetMac
		{	
			get { return targetMac; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				targetMac = value;
			}
		}

		/// <summary>
		/// Derived from the list on every read, so it never gets out of step with QSets; it is
		/// written as a single byte.
		/// </summary>
		public Byte QSetsCount
		{
			get { return (Byte)(QSets.Count); }
		}
		
		public BoundedList<TelbezoDbaQueueSet> QSets
		{	
			get { return qSets; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must have the same minimum and maximum entry bounds as the
				// current one, so the bounds set in the constructor carry over to any list
				// assigned later.
				if ((value.MinimumEntries != qSets.MinimumEntries) || (value.MaximumEntries != qSets.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				qSets = value;
			}
		}
		
		public bool Equals(GetTelbezoDbaResponse other)
		{
			if (other == null)
				return false;
			// Equality compares the MAC and the queue set entries through EntriesEqual.
			return 
				TargetMac.Equals(other.TargetMac) &&
				QSets.EntriesEqual(other.QSets);
		}
			
		public override void Pack(BinaryWriter writer)
		{
			TargetMac.Pack(writer);
			writer.Write(QSetsCount);
			for (int i = 0; i < QSets.Count; i++)
				QSets[i].Pack(writer);
		}
		
		/// <summary>
		/// The count byte read from the stream decides how many queue sets are unpacked, each into
		/// a newly constructed TelbezoDbaQueueSet; a count of 0 leaves QSets empty.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			TargetMac.Unpack(reader);
			var newQSetsCount = reader.ReadByte();
			// Clearing first makes Unpack replace any earlier contents instead of appending to
			// them, which lets the loop below count up from zero to the new count.
			QSets.Clear();
			while (QSets.Count < newQSetsCount)
			{
				var newItem = new TelbezoDbaQueueSet();
				newItem.Unpack(reader);
				QSets.Add(newItem);
			}
		}
		
		/// <summary>
		/// 6 bytes of MAC plus 1 count byte plus each queue set's own length; with no queue sets
		/// the total is 7.
		/// </summary>
		public int GetByteLength()
		{
			var total = 0;
			total += 6;
			total += 1;
			for (int i = 0; i < QSets.Count; i++)
				total += QSets[i].GetByteLength();
			return total;
		}
		
		public GetTelbezoDbaResponse Clone()
		{
			var retval = new GetTelbezoDbaResponse();
				retval.TargetMac = TargetMac.Clone();
			retval.QSets = QSets.Clone();
			return retval;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Copies the MAC and the cloned queue sets into a message 227 request, so fetched DBA
		/// parameters can be turned into a Set request; the response converter calls this.
		/// </summary>
		public SetTelbezoDbaRequest ToSetRequest()
		{
			var retval = new SetTelbezoDbaRequest();
			retval.TargetMac = TargetMac.Clone();
			retval.QSets = QSets.Clone();
			return retval;
		}
	}

	/// <summary>
	/// Ties message ID 226 to the request and response types and lists their fields so the
	/// framework can read and write them generically.
	/// </summary>
	internal sealed class GetTelbezoDbaDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(GetTelbezoDbaRequest); } }
		public override Type ResponseType { get { return typeof(GetTelbezoDbaResponse); } }
		public override ushort MessageID { get { return 226; } }
		public override string ShortName { get { return "GetTelbezoDba"; } }
		public override string LongName { get { return "TELBEZO Get DBA"; } }
		public override string Description { get { return "Get/set TELBEZO DBA parameters per link"; } }
		public override ICategory Category { get { return Categories.Telbezo; } }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each converter targets message ID 227 and delegates to the static helpers below,
				// which call the instance conversion methods.
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoDbaRequest, SetTelbezoDbaResponse>("To TELBEZO Set DBA Response", (ushort)227, ToSetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetTelbezoDbaResponse, SetTelbezoDbaRequest>("To TELBEZO Set DBA Request", (ushort)227, ToSetRequest),
				};
			}
		}

		static SetTelbezoDbaResponse ToSetResponse(GetTelbezoDbaRequest source)
		{
			return source.ToSetResponse();
		}

		static SetTelbezoDbaRequest ToSetRequest(GetTelbezoDbaResponse source)
		{
			return source.ToSetRequest();
		}
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetMacIDFieldDescriptor(),
				new QSetsCountResponseFieldDescriptor(),
				new QSetsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// TargetMac is the only ID field, the same field SendResult compares between request and
		/// response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetMacIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetMacIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetMacIDFieldDescriptor(),
				new QSetsCountResponseFieldDescriptor(),
				new QSetsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Shared by the Get and Set request and response types; any other parent object throws
		/// ArgumentException.
		/// </summary>
		class TargetMacIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "TargetMac"; } }
			public override string LongName { get { return "Target MAC"; } }
			public override string Description { get { return "Target link MAC address"; } }

			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetTelbezoDbaRequest)
					return ((GetTelbezoDbaRequest)parent).TargetMac;
				if (parent is GetTelbezoDbaResponse)
					return ((GetTelbezoDbaResponse)parent).TargetMac;
				if (parent is SetTelbezoDbaRequest)
					return ((SetTelbezoDbaRequest)parent).TargetMac;
				if (parent is SetTelbezoDbaResponse)
					return ((SetTelbezoDbaResponse)parent).TargetMac;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetTelbezoDbaRequest)
					((GetTelbezoDbaRequest)parent).TargetMac = value;
				else if (parent is GetTelbezoDbaResponse)
					((GetTelbezoDbaResponse)parent).TargetMac = value;
				else if (parent is SetTelbezoDbaRequest)
					((SetTelbezoDbaRequest)parent).TargetMac = value;
				else if (parent is SetTelbezoDbaResponse)
					((SetTelbezoDbaResponse)parent).TargetMac = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		class QSetsCountResponseFieldDescriptor : FieldDescriptor<Byte>
		{
			public override string ShortName { get { return "QSetsCount"; } }
			public override string LongName { get { return "Q Sets Count"; } }
			public override string Description { get { return "Number of elements in Q Sets"; } }
			/// <summary>
			/// Read-only because the count is always derived from the length of QSets.
			/// </summary>
			public override bool CanSetValue { get { return false; } }

			public override Byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetTelbezoDbaResponse)
					return ((GetTelbezoDbaResponse)parent).QSetsCount;
				if (parent is SetTelbezoDbaRequest)
					return ((SetTelbezoDbaRequest)parent).QSetsCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
		}

		/// <summary>
		/// Applies only to GetTelbezoDbaResponse and SetTelbezoDbaRequest, the two types that carry
		/// queue sets.
		/// </summary>
		class QSetsResponseFieldDescriptor : FieldDescriptor<BoundedList<TelbezoDbaQueueSet>>
		{
			public override string ShortName { get { return "QSets"; } }
			public override string LongName { get { return "Q Sets"; } }
			public override string Description { get { return "DBA queue sets"; } }

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<TelbezoDbaQueueSet>(null, null, new QSetsResponseFieldDescriptor());
			}

			public override BoundedList<TelbezoDbaQueueSet> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetTelbezoDbaResponse)
					return ((GetTelbezoDbaResponse)parent).QSets;
				if (parent is SetTelbezoDbaRequest)
					return ((SetTelbezoDbaRequest)parent).QSets;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, BoundedList<TelbezoDbaQueueSet> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is GetTelbezoDbaResponse)
					((GetTelbezoDbaResponse)parent).QSets = value;
				else if (parent is SetTelbezoDbaRequest)
					((SetTelbezoDbaRequest)parent).QSets = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

	}
}
