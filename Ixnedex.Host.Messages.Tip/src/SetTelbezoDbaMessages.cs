/*
 * Writes the DBA queue sets for one link as message 227, and pairs that with
 * SetTelbezoDbaDescriptor for the message framework. The request packs the MAC, a one-byte count
 * and each TelbezoDbaQueueSet in order, while the response packs only the MAC. The descriptor's
 * field classes read and write those properties by testing the runtime type of the parent object.
 * The TargetMac field also accepts the Get DBA request and response, and the queue-set fields
 * accept GetTelbezoDbaResponse, so one set of field classes covers both message families.
 * Converters map the Set request to a Get response and the Set response to a Get request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request that sets the DBA queue sets of one link, identified by TargetMac. The device
	/// answers with a SetTelbezoDbaResponse that carries only the MAC back, and Send checks that it
	/// matches.
	/// </summary>
	public sealed class SetTelbezoDbaRequest : PackableBase, IMessageRequest, IEquatable<SetTelbezoDbaRequest>
	{
		#region Private Fields

		private MacAddress targetMac;
		/// <summary>
		/// Never null, and any replacement list must keep the same MinimumEntries and
		/// MaximumEntries as the list the constructor created, which the QSets setter enforces.
		/// </summary>
		private BoundedList<TelbezoDbaQueueSet> qSets;

		#endregion // Private Fields

		#region Constructors

		public SetTelbezoDbaRequest()
		{
			this.targetMac = new MacAddress();
			this.qSets = new BoundedList<TelbezoDbaQueueSet>();
		}

		public SetTelbezoDbaRequest(
			MacAddress targetMac,
			IEnumerable<TelbezoDbaQueueSet> qSets)
			:
			this()
		{
			this.TargetMac = targetMac;
			// TargetMac is assigned first, and the queue sets are appended to the empty list that
			// this() created.
			this.QSets.AddRange(qSets);
		}

		#endregion // Constructors

		#region Public Fields

		public MacAddress TargetMac
		{
			get
			{
				return this.targetMac;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.targetMac = value;
			}
		}

		public Byte QSetsCount
		{
			get
			{
				// Narrowed to a byte to match the one-byte count field on the wire, so a list of 3
				// sets gives 3.
				return (Byte)this.QSets.Count;
			}
		}

		public BoundedList<TelbezoDbaQueueSet> QSets
		{
			get
			{
				return this.qSets;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// Only the bounds are compared, and the entries of the new list are taken as they
				// are.
				if ((value.MinimumEntries != this.qSets.MinimumEntries) ||
					(value.MaximumEntries != this.qSets.MaximumEntries))
				{
					throw new ArgumentException("MinimumEntries and " +
						"MaximumEntries must match current value");
				}

				// The reference is stored without copying, so later edits to the caller's list
				// show up here. Clone and ToGetResponse pass QSets.Clone() to avoid this sharing.
				this.qSets = value;
			}
		}

		#endregion // Public Fields

		#region IMessagePart Implementation

		/// <summary>
		/// ID 227 is shared by the request, the response and SetTelbezoDbaDescriptor. All three must
		/// change together or responses will not pair with requests.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 227;
			}
		}

		#endregion // IMessagePart Implementation

		#region IMessageRequest Implementation

		#region SendResult

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// On success the link MAC is the only value compared between request and response,
				// in line with GetIDFields.
				if (this.IsSuccess && !this.Request.TargetMac.Equals(
					this.Response.TargetMac))
				{
					throw new IDFieldMismatchException(String.Format(
						"ID field mismatch! TargetMac " +
						"value was {0}, is now {1}",
						this.Request.TargetMac,
						this.Response.TargetMac));
				}
			}

			public new SetTelbezoDbaRequest Request
			{
				get
				{
					return (SetTelbezoDbaRequest)base.Request;
				}
			}

			public new SetTelbezoDbaResponse Response
			{
				get
				{
					return (SetTelbezoDbaResponse)base.Response;
				}
			}
		}

		#endregion // SendResult

		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetTelbezoDbaResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(this, new SetTelbezoDbaResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(
				olt.Send(this, new SetTelbezoDbaResponse(), timeoutMs));
		}

		#endregion // IMessageRequest Implementation

		#region IEquatable<SetTelbezoDbaRequest> Implementation

		public Boolean Equals(SetTelbezoDbaRequest other)
		{
			if (other == null)
			{
				return false;
			}

			// Requests are equal only when the MACs match and EntriesEqual holds for the two
			// queue-set lists.
			return
				this.TargetMac.Equals(other.TargetMac) &&
				this.QSets.EntriesEqual(other.QSets);
		}

		#endregion // IEquatable<SetTelbezoDbaRequest> Implementation

		#region IBytePackable Implementation

		public override void Pack(BinaryWriter writer)
		{
			this.TargetMac.Pack(writer);
			// The count byte goes between the MAC and the sets so that Unpack knows how many sets
			// to read.
			writer.Write(this.QSetsCount);
			for (Int32 qSetsIndex = 0; qSetsIndex < this.QSets.Count;
				qSetsIndex++)
			{
				this.QSets[qSetsIndex].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			this.TargetMac.Unpack(reader);
			Byte qSetsCountTemp = reader.ReadByte();
			// Clearing first stops a reused object from appending to old entries. The loop then
			// reads sets until the count equals the byte just read, and a count of 0 leaves the
			// list empty.
			this.QSets.Clear();
			while (this.QSets.Count < qSetsCountTemp)
			{
				TelbezoDbaQueueSet qSet = new TelbezoDbaQueueSet();
				qSet.Unpack(reader);
				this.QSets.Add(qSet);
			}
		}

		#endregion // IBytePackable Implementation

		#region IHasByteLength Implementation

		public Int32 GetByteLength()
		{
			Int32 length = 0;

			// The total is 6 bytes for the MAC plus 1 for the count, plus each set's own length.
			// For example, two sets of 10 bytes each give 6 + 1 + 20 = 27.
			length += 6;
			length += 1;

			for (Int32 qSetsIndex = 0; qSetsIndex < this.QSets.Count;
				qSetsIndex++)
			{
				length += this.QSets[qSetsIndex].GetByteLength();
			}

			return length;
		}

		#endregion // IHasByteLength Implementation

		#region ICloneable Implementation

		public SetTelbezoDbaRequest Clone()
		{
			SetTelbezoDbaRequest clone = new SetTelbezoDbaRequest();

			clone.TargetMac = this.TargetMac.Clone();
			// The cloned list passes through the QSets setter, so it must report the same bounds
			// as the clone's default list or ArgumentException is thrown.
			clone.QSets = this.QSets.Clone();

			return clone;
		}
		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Implementation

		#region Conversion Methods

		/// <summary>
		/// Shows what a Get DBA response would hold after this Set, with a copied MAC and a cloned
		/// list that the original does not share.
		/// </summary>
		public GetTelbezoDbaResponse ToGetResponse()
		{
			GetTelbezoDbaResponse target = new GetTelbezoDbaResponse();

			target.TargetMac = this.TargetMac.Clone();
			target.QSets = this.QSets.Clone();

			return target;
		}

		#endregion // Conversion Methods
	}

	/// <summary>
	/// Reply to SetTelbezoDbaRequest. Its only payload is the 6-byte link MAC, which is used as the ID
	/// field.
	/// </summary>
	public sealed class SetTelbezoDbaResponse : PackableBase, IMessageResponse,
		IEquatable<SetTelbezoDbaResponse>
	{
		#region Private Fields

		private MacAddress targetMac;

		#endregion // Private Fields

		#region Constructors

		public SetTelbezoDbaResponse()
		{
			this.targetMac = new MacAddress();
		}

		#endregion // Constructors

		public MacAddress TargetMac
		{
			get
			{
				return this.targetMac;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.targetMac = value;
			}
		}

		#region IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 227;
			}
		}

		#endregion // IMessagePart Implementation

		#region IEquatable<SetTelbezoDbaResponse> Members

		public Boolean Equals(SetTelbezoDbaResponse other)
		{
			if (other == null)
			{
				return false;
			}

			return this.TargetMac.Equals(other.TargetMac);
		}

		#endregion // IEquatable<SetTelbezoDbaResponse> Members

		#region IBytePackable Implementation

		public override void Pack(BinaryWriter writer)
		{
			this.TargetMac.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.TargetMac.Unpack(reader);
		}

		#endregion // IBytePackable Implementation

		#region IHasByteLength Members

		public Int32 GetByteLength()
		{
			Int32 length = 0;

			length += 6;

			return length;
		}

		#endregion // IHasByteLength Members

		#region ICloneable Implementation

		public SetTelbezoDbaResponse Clone()
		{
			SetTelbezoDbaResponse clone = new SetTelbezoDbaResponse();

			clone.TargetMac = this.TargetMac.Clone();

			return clone;
		}
		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Implementation

		#region Conversion Methods

		/// <summary>
		/// Builds a Get DBA request for the same link, so the values just set can be read back.
		/// </summary>
		public GetTelbezoDbaRequest ToGetRequest()
		{
			GetTelbezoDbaRequest target = new GetTelbezoDbaRequest();

			target.TargetMac = this.TargetMac.Clone();

			return target;
		}

		#endregion // Conversion Methods
	}

	/// <summary>
	/// Describes message 227 to the message framework, covering its types, names, category, field
	/// accessors and converters to the Get DBA messages.
	/// </summary>
	internal sealed class SetTelbezoDbaDescriptor : MessageDescriptor
	{
		#region Field Implementations

		private sealed class TargetMacIDFieldDescriptor :
			FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{
				get
				{
					return "TargetMac";
				}
			}

			public override string LongName
			{
				get
				{
					return "Target MAC";
				}
			}

			public override string Description
			{
				get
				{
					return "Target link MAC address";
				}
			}

			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// The four Get and Set DBA request and response types are tried in turn. A parent
				// of any other type falls through to ArgumentException.
				if ((parent != null) &&
					typeof(GetTelbezoDbaRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetTelbezoDbaRequest)parent).TargetMac;
				}

				if ((parent != null) &&
					typeof(GetTelbezoDbaResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetTelbezoDbaResponse)parent).TargetMac;
				}

				if ((parent != null) &&
					typeof(SetTelbezoDbaRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetTelbezoDbaRequest)parent).TargetMac;
				}

				if ((parent != null) &&
					typeof(SetTelbezoDbaResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((SetTelbezoDbaResponse)parent).TargetMac;
				}

				throw new ArgumentException(
					"parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// Each branch assigns through a TargetMac property setter, so a null value throws
				// ArgumentNullException there.
				if ((parent != null) &&
					typeof(GetTelbezoDbaRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetTelbezoDbaRequest)parent).TargetMac = value;
					return;
				}

				if ((parent != null) &&
					typeof(GetTelbezoDbaResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetTelbezoDbaResponse)parent).TargetMac = value;
					return;
				}

				if ((parent != null) &&
					typeof(SetTelbezoDbaRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetTelbezoDbaRequest)parent).TargetMac = value;
					return;
				}

				if ((parent != null) &&
					typeof(SetTelbezoDbaResponse).IsAssignableFrom(parent.GetType()))
				{
					((SetTelbezoDbaResponse)parent).TargetMac = value;
					return;
				}

				throw new ArgumentException(
					"parent was not of correct type for this field");
			}
		}

		private sealed class QSetsCountResponseFieldDescriptor :
			FieldDescriptor<Byte>
		{
			public override string ShortName
			{
				get
				{
					return "QSetsCount";
				}
			}

			public override string LongName
			{
				get
				{
					return "Q Sets Count";
				}
			}

			public override string Description
			{
				get
				{
					return "Number of elements in Q Sets";
				}
			}

			/// <summary>
			/// The count is derived from the length of QSets, so it cannot be set on its own and
			/// changing the list changes it.
			/// </summary>
			public override Boolean CanSetValue
			{
				get
				{
					return false;
				}
			}

			public override Byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				// Only GetTelbezoDbaResponse and SetTelbezoDbaRequest are accepted, because they
				// are the types here that carry queue sets.
				if ((parent != null) &&
					typeof(GetTelbezoDbaResponse).IsAssignableFrom(
					parent.GetType()))
				{
					return ((GetTelbezoDbaResponse)parent).QSetsCount;
				}

				if ((parent != null) &&
					typeof(SetTelbezoDbaRequest).IsAssignableFrom(
					parent.GetType()))
				{
					return ((SetTelbezoDbaRequest)parent).QSetsCount;
				}

				throw new ArgumentException(
					"parent was not of correct type for this field");
			}
		}

		private sealed class QSetsResponseFieldDescriptor :
			FieldDescriptor<BoundedList<TelbezoDbaQueueSet>>
		{
			public override string ShortName
			{
				get
				{
					return "QSets";
				}
			}

			public override string LongName
			{
				get
				{
					return "Q Sets";
				}
			}

			public override string Description
			{
				get
				{
					return "DBA queue sets";
				}
			}

			/// <summary>
			/// The list's count field is QSetsCount, which holds the length of this list.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<TelbezoDbaQueueSet>(
					null,
					null,
					new QSetsCountResponseFieldDescriptor(),
					null);
			}

			public override BoundedList<TelbezoDbaQueueSet> GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) &&
					typeof(GetTelbezoDbaResponse).IsAssignableFrom(
					parent.GetType()))
				{
					return ((GetTelbezoDbaResponse)parent).QSets;
				}

				if ((parent != null) &&
					typeof(SetTelbezoDbaRequest).IsAssignableFrom(
					parent.GetType()))
				{
					return ((SetTelbezoDbaRequest)parent).QSets;
				}

				throw new ArgumentException(
					"parent was not of correct type for this field");
			}

			/// <summary>
			/// The value goes through the QSets setters, so a null list or one with different
			/// bounds throws.
			/// </summary>
			public override void SetValue(object parent,
				BoundedList<TelbezoDbaQueueSet> value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) &&
					typeof(GetTelbezoDbaResponse).IsAssignableFrom(
					parent.GetType()))
				{
					((GetTelbezoDbaResponse)parent).QSets = value;
					return;
				}

				if ((parent != null) &&
					typeof(SetTelbezoDbaRequest).IsAssignableFrom(
					parent.GetType()))
				{
					((SetTelbezoDbaRequest)parent).QSets = value;
					return;
				}

				throw new ArgumentException(
					"parent was not of correct type for this field");
			}
		}

		#endregion // Field Implementations

		#region IMessageDescriptor Implementation

		public override Type RequestType
		{
			get
			{
				return typeof(SetTelbezoDbaRequest);
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof(SetTelbezoDbaResponse);
			}
		}

		public override UInt16 MessageID
		{
			get
			{
				return 227;
			}
		}

		public override String ShortName
		{
			get
			{
				return "SetTelbezoDba";
			}
		}

		public override String LongName
		{
			get
			{
				return "TELBEZO Set DBA";
			}
		}

		public override String Description
		{
			get
			{
				return "Get/set TELBEZO DBA parameters per link";
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.Telbezo;
			}
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each converter is built with the target's descriptor ID,
				// GetTelbezoDbaDescriptor.Id, and its static method below, which delegates to the
				// message's own conversion.
				return new IMessageConverter[]
				{
					new MessageConverter<
						SetTelbezoDbaRequest,
						GetTelbezoDbaResponse>(
					"To TELBEZO Get DBA Response",
					GetTelbezoDbaDescriptor.Id,
					ToGetResponse)
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetTelbezoDbaResponse, GetTelbezoDbaRequest>(
						"To TELBEZO Get DBA Request",
						GetTelbezoDbaDescriptor.Id,
						ToGetRequest)
				};
			}
		}

		/// <summary>
		/// These static wrappers exist so the conversions can be passed as delegates to
		/// MessageConverter.
		/// </summary>
		private static GetTelbezoDbaResponse ToGetResponse(SetTelbezoDbaRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetTelbezoDbaRequest ToGetRequest(SetTelbezoDbaResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor>
			GetAllFields()
		{
			// Listed in the same order that SetTelbezoDbaRequest.Pack writes them: MAC, count,
			// then sets.
			return new IFieldDescriptor[]
			{
				new TargetMacIDFieldDescriptor(),
				new QSetsCountResponseFieldDescriptor(),
				new QSetsResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// The MAC is the only ID field, which matches the single check made in SendResult.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
				{
					new TargetMacIDFieldDescriptor()
				};
		}

		public override IEnumerable<IFieldDescriptor>
			GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new TargetMacIDFieldDescriptor(),
				new QSetsCountResponseFieldDescriptor(),
				new QSetsResponseFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor>
			GetResponseFields()
		{
			// The MAC is the response's only field, which matches what SetTelbezoDbaResponse
			// packs.
			return new IFieldDescriptor[]
			{
				new TargetMacIDFieldDescriptor(),
			};
		}
		#endregion // IMessageDescriptor Implementation
	}
}
