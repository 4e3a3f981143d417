/*
 * Defines message 499, Delete Domain Selectors, as a request and a response. The request carries a
 * domain ID and a counted list of selector values, and the response carries only the domain ID.
 * The request reuses the layout of GetDomainSelectorsResponseBase and the response reuses
 * GetDomainSelectorsRequestBase, so converting either to the matching Get or Set message only
 * copies fields; the descriptor exposes these copies as converters. Sending hands the request and
 * a new empty response to OltCommunication, and SendResult then checks that the domain ID sent
 * back matches the one sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Holds a domain ID and a bounded list of selector values. On the wire they appear as the ID,
	/// a 16-bit count, then each entry packed in list order. DeleteDomainSelectorsRequest inherits
	/// this whole layout.
	/// </summary>
	public class GetDomainSelectorsResponseBase : PackableNotifyBase, IEquatable<GetDomainSelectorsResponseBase>
	{
		private ushort domainID;
		/// <summary>
		/// Created once in the constructor, which fixes its entry bounds. The SelectorValues setter
		/// accepts a replacement only when its minimum and maximum match these bounds.
		/// </summary>
		private BoundedList<DomainSelectorValue> selectorValues;
		public GetDomainSelectorsResponseBase()
		{
			this.domainID = ((ushort)(0));
			this.selectorValues = new BoundedList<DomainSelectorValue>();
		}
		/// <summary>
		/// Chains to the parameterless constructor first, so the list exists before AddRange runs.
		/// Setting DomainID to 0 raises no change event, because the new value equals the default.
		/// </summary>
		public GetDomainSelectorsResponseBase(ushort domainID, IEnumerable<DomainSelectorValue> selectorValues) : this()
		{
			this.DomainID = domainID;
			this.SelectorValues.AddRange(selectorValues);
		}
		public GetDomainSelectorsResponseBase(ushort domainID, params DomainSelectorValue[] selectorValues) : this()
		{
			this.DomainID = domainID;
			this.SelectorValues.AddRange(selectorValues);
		}
		public ushort DomainID
		{
			get
			{
				return this.domainID;
			}
			set
			{
				// Writing the same value again is ignored, so PropertyChanged fires only on a real
				// change.
				if (value == this.DomainID)
				{
					return;
				}
				this.domainID = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
			}
		}
		public ushort SelectorValuesCount
		{
			get
			{
				// The count is never stored. It is read from the list each time and narrowed to 16
				// bits for the wire.
				return ((ushort)(this.SelectorValues.Count));
			}
		}
		public BoundedList<DomainSelectorValue> SelectorValues
		{
			get
			{
				return this.selectorValues;
			}
			set
			{
				// The checks run in this order: same list, then null, then bounds. Assigning the
				// current list returns before the null and bounds checks.
				if (value == this.SelectorValues)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (((value.MinimumEntries != this.selectorValues.MinimumEntries) 
							|| (value.MaximumEntries != this.selectorValues.MaximumEntries)))
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.selectorValues = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("SelectorValues"));
			}
		}
		public bool Equals(GetDomainSelectorsResponseBase other)
		{
			if ((other == null))
			{
				return false;
			}
			// Two objects are equal when their domain IDs match and their entries compare equal
			// through EntriesEqual. The list bounds are not part of the comparison.
			return (this.DomainID.Equals(other.DomainID) && this.SelectorValues.EntriesEqual(other.SelectorValues));
		}
		public override void Pack(BinaryWriter writer)
		{
			// Unpack reads fields in this same order, so the two methods must change together.
			writer.Write(this.DomainID);
			writer.Write(this.SelectorValuesCount);
			for (int i = 0; (i < this.SelectorValues.Count); i = (i + 1))
			{
				this.SelectorValues[i].Pack(writer);
			}
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.DomainID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DomainID");
			}
			// The count is read before any entry so that the loop below knows how many entries to
			// read. A count of 0 leaves the list empty.
			ushort rawSelectorValuesCount = 0;
			try
			{
				rawSelectorValuesCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SelectorValuesCount");
			}
			try
			{
				// Clearing first makes the result depend only on this read and not on entries left
				// from an earlier one.
				this.SelectorValues.Clear();
				while ((this.SelectorValues.Count < rawSelectorValuesCount))
				{
					DomainSelectorValue item = new DomainSelectorValue();
					item.Unpack(reader);
					this.SelectorValues.Add(item);
				}
			}
			catch (MessageUnpackException e)
			{
				// Adds "SelectorValues" in front of the failure path reported by the item, so the
				// error shows which list held the bad entry.
				throw new MessageUnpackException("SelectorValues", e.FailurePath);
			}
		}
		public virtual int GetByteLength()
		{
			int length = 0;
			length = (length + 2);
			length = (length + 2);
			// The total is 2 bytes for the ID, 2 bytes for the count and 9 bytes per entry. For
			// example, 3 selectors give 2 + 2 + 27 = 31 bytes.
			length = (length + (9 * this.SelectorValues.Count));
			return length;
		}
	}
	
	/// <summary>
	/// The request adds only messaging to the inherited layout: message ID 499, send helpers,
	/// cloning and conversion. Its Pack, Unpack and GetByteLength pass straight to the base.
	/// </summary>
	public class DeleteDomainSelectorsRequest : GetDomainSelectorsResponseBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<DeleteDomainSelectorsRequest>
	{
		public DeleteDomainSelectorsRequest()
		{
		}
		public DeleteDomainSelectorsRequest(ushort domainID, IEnumerable<DomainSelectorValue> selectorValues) : this()
		{
			this.DomainID = domainID;
			this.SelectorValues.AddRange(selectorValues);
		}
		public DeleteDomainSelectorsRequest(ushort domainID, params DomainSelectorValue[] selectorValues) : this()
		{
			this.DomainID = domainID;
			this.SelectorValues.AddRange(selectorValues);
		}
		ushort IMessagePart.MessageID
		{
			get
			{
				// Returns the same ID as DeleteDomainSelectorsResponse and the descriptor, which
				// pairs the two types as one exchange.
				return 499;
			}
		}
		/// <summary>
		/// Each TrySend overload passes a new DeleteDomainSelectorsResponse for the reply to be
		/// unpacked into. It then wraps the outcome in SendResult, whose constructor runs the
		/// domain ID check.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new DeleteDomainSelectorsResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			// Send is TrySend followed by ThrowErrorExceptions, so any error in the result
			// surfaces as an exception instead of being returned.
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteDomainSelectorsResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteDomainSelectorsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		public bool Equals(DeleteDomainSelectorsRequest other)
		{
			if ((other == null))
			{
				return false;
			}
			return base.Equals(other);
		}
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
			int length = base.GetByteLength();
			return length;
		}
		public DeleteDomainSelectorsRequest Clone()
		{
			DeleteDomainSelectorsRequest request = new DeleteDomainSelectorsRequest();
			request.DomainID = this.DomainID;
			// The list is cloned, not shared, so changing the clone's selectors leaves this
			// request unchanged. The assignment succeeds only if the clone has the same list
			// bounds.
			request.SelectorValues = this.SelectorValues.Clone();
			return request;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Builds a Get response with the same domain ID and a copied selector list. This works
		/// because both types share the GetDomainSelectorsResponseBase layout.
		/// </summary>
		public GetDomainSelectorsResponse ToGetResponse()
		{
			GetDomainSelectorsResponse response = new GetDomainSelectorsResponse();
			response.DomainID = this.DomainID;
			response.SelectorValues = this.SelectorValues.Clone();
			return response;
		}
		public SetDomainSelectorsRequest ToSetRequest()
		{
			SetDomainSelectorsRequest request = new SetDomainSelectorsRequest();
			request.DomainID = this.DomainID;
			request.SelectorValues = this.SelectorValues.Clone();
			return request;
		}
		
		/// <summary>
		/// Gives typed access to the request and response of one send.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : 
					base(result)
			{
				if (this.IsSuccess)
				{
					// On a successful send, the echoed domain ID must equal the one sent. For
					// example, sending ID 5 and receiving 6 throws IDFieldMismatchException with
					// "DomainID value was 5, is now 6".
					if (!this.Request.DomainID.Equals(this.Response.DomainID))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainID value was {0}, is now {1}", this.Request.DomainID, this.Response.DomainID));
					}
				}
			}
			/// <summary>
			/// The casts hold because TrySend always pairs this request type with a
			/// DeleteDomainSelectorsResponse.
			/// </summary>
			public new DeleteDomainSelectorsRequest Request
			{
				get
				{
					return ((DeleteDomainSelectorsRequest)(base.Request));
				}
			}
			public new DeleteDomainSelectorsResponse Response
			{
				get
				{
					return ((DeleteDomainSelectorsResponse)(base.Response));
				}
			}
		}
	}
	
	/// <summary>
	/// Holds only a 16-bit domain ID, which is 2 bytes on the wire. DeleteDomainSelectorsResponse
	/// inherits this layout, so a delete reply carries nothing but the echoed ID.
	/// </summary>
	public class GetDomainSelectorsRequestBase : PackableNotifyBase, IEquatable<GetDomainSelectorsRequestBase>
	{
		private ushort domainID;
		public GetDomainSelectorsRequestBase()
		{
			this.domainID = ((ushort)(0));
		}
		public GetDomainSelectorsRequestBase(ushort domainID) : this()
		{
			this.DomainID = domainID;
		}
		public ushort DomainID
		{
			get
			{
				return this.domainID;
			}
			set
			{
				if (value == this.DomainID)
				{
					return;
				}
				this.domainID = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
			}
		}
		public bool Equals(GetDomainSelectorsRequestBase other)
		{
			if ((other == null))
			{
				return false;
			}
			return this.DomainID.Equals(other.DomainID);
		}
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DomainID);
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.DomainID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DomainID");
			}
		}
		public virtual int GetByteLength()
		{
			int length = 0;
			length = (length + 2);
			return length;
		}
	}
	
	/// <summary>
	/// The response adds message ID 499, cloning and conversion to Get and Set message types.
	/// Packing and unpacking come unchanged from the base.
	/// </summary>
	public class DeleteDomainSelectorsResponse : GetDomainSelectorsRequestBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<DeleteDomainSelectorsResponse>
	{
		public DeleteDomainSelectorsResponse()
		{
		}
		ushort IMessagePart.MessageID
		{
			get
			{
				return 499;
			}
		}
		public bool Equals(DeleteDomainSelectorsResponse other)
		{
			if ((other == null))
			{
				return false;
			}
			return base.Equals(other);
		}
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
			int length = base.GetByteLength();
			return length;
		}
		public DeleteDomainSelectorsResponse Clone()
		{
			DeleteDomainSelectorsResponse response = new DeleteDomainSelectorsResponse();
			response.DomainID = this.DomainID;
			return response;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		/// <summary>
		/// Both conversions copy only the domain ID, because that is all a response of this shape
		/// contains.
		/// </summary>
		public GetDomainSelectorsRequest ToGetRequest()
		{
			GetDomainSelectorsRequest request = new GetDomainSelectorsRequest();
			request.DomainID = this.DomainID;
			return request;
		}
		public SetDomainSelectorsResponse ToSetResponse()
		{
			SetDomainSelectorsResponse response = new SetDomainSelectorsResponse();
			response.DomainID = this.DomainID;
			return response;
		}
	}
	
	/// <summary>
	/// Registers the request and response types under ID 499 with names, a description and the
	/// Domain category. It lists the fields each side carries, reusing the Get Domain Selectors
	/// field descriptors because the layouts are the same.
	/// </summary>
	internal class DeleteDomainSelectorsDescriptor : MessageDescriptor
	{
		
		public DeleteDomainSelectorsDescriptor() : 
				base(typeof(DeleteDomainSelectorsRequest), typeof(DeleteDomainSelectorsResponse), 499, "DeleteDomainSelectors", "Delete Domain Selectors", "Manage domain selector values independently", Categories.Domain)
		{
		}
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each converter pairs a target label and number with a static method below, which
				// calls the matching instance method on the request.
				return new IMessageConverter[] {
						new MessageConverter<DeleteDomainSelectorsRequest, GetDomainSelectorsResponse>("Get Domain Selectors Response", 497, new MessagePartConverter<DeleteDomainSelectorsRequest, GetDomainSelectorsResponse>(ToGetResponse)),
						new MessageConverter<DeleteDomainSelectorsRequest, SetDomainSelectorsRequest>("Set Domain Selectors Request", 498, new MessagePartConverter<DeleteDomainSelectorsRequest, SetDomainSelectorsRequest>(ToSetRequest))};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// These are the response-side counterparts, built from the copy methods on
				// DeleteDomainSelectorsResponse.
				return new IMessageConverter[] {
						new MessageConverter<DeleteDomainSelectorsResponse, GetDomainSelectorsRequest>("Get Domain Selectors Request", 497, new MessagePartConverter<DeleteDomainSelectorsResponse, GetDomainSelectorsRequest>(ToGetRequest)),
						new MessageConverter<DeleteDomainSelectorsResponse, SetDomainSelectorsResponse>("Set Domain Selectors Response", 498, new MessagePartConverter<DeleteDomainSelectorsResponse, SetDomainSelectorsResponse>(ToSetResponse))};
			}
		}
		
		private static GetDomainSelectorsResponse ToGetResponse(DeleteDomainSelectorsRequest source)
		{
			return source.ToGetResponse();
		}
		
		private static SetDomainSelectorsRequest ToSetRequest(DeleteDomainSelectorsRequest source)
		{
			return source.ToSetRequest();
		}
		
		private static GetDomainSelectorsRequest ToGetRequest(DeleteDomainSelectorsResponse source)
		{
			return source.ToGetRequest();
		}
		
		private static SetDomainSelectorsResponse ToSetResponse(DeleteDomainSelectorsResponse source)
		{
			return source.ToSetResponse();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
					new GetDomainSelectors_IDField_DomainIDFieldDescriptor(),
					new GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor(),
					new GetDomainSelectors_Response_SelectorValuesFieldDescriptor()};
		}
		
		/// <summary>
		/// The domain ID is the only identifying field, and it is the same field that SendResult
		/// compares between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
					new GetDomainSelectors_IDField_DomainIDFieldDescriptor()};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request fields follow the Pack order: ID, count, then the selector values.
			return new IFieldDescriptor[] {
					new GetDomainSelectors_IDField_DomainIDFieldDescriptor(),
					new GetDomainSelectors_Response_SelectorValuesCountFieldDescriptor(),
					new GetDomainSelectors_Response_SelectorValuesFieldDescriptor()};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response carries only the domain ID, matching the GetDomainSelectorsRequestBase
			// layout.
			return new IFieldDescriptor[] {
					new GetDomainSelectors_IDField_DomainIDFieldDescriptor()};
		}
	}
}
