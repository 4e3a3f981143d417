/*
 * Defines message 39, which asks the OLT for the static bridging MAC entries of one link. The
 * request carries only the link's MacAddress. Sending passes it to OltCommunication with a fresh
 * response object, and the returned SendResult casts the base request and response back to these
 * types; on success it checks that the response echoes the same Link. The response packs the Link,
 * a 16-bit entry count, then each MacAddress. The descriptor registers both types under ID 39,
 * with Link as the ID field and the count and list as response fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request call for GetOltStaticBridgingEntries
	/// </summary>
	public class GetOltStaticBridgingEntriesRequest
		: PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOltStaticBridgingEntriesRequest>
	{
		/// <summary>
		/// Not null after construction: the constructor fills it, and the Link setter throws
		/// ArgumentNullException on null.
		/// </summary>
		private MacAddress link;

		public GetOltStaticBridgingEntriesRequest()
		{
			link = new MacAddress();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so link already holds a MacAddress when
		/// the Link setter compares against it.
		/// </summary>
		public GetOltStaticBridgingEntriesRequest(MacAddress link)
			: this()
		{
			this.Link = link;
		}

		public MacAddress Link
		{
			get { return link; }
			set
			{
				// A value equal under == returns here, before the null check, and raises no
				// PropertyChanged event.
				if (value == this.Link)
					return;

				if (value == null)
					throw new ArgumentNullException();

				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		#region IMessagePart Members

		/// <summary>
		/// Gets this message's ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Must stay in step with the 39 given to GetOltStaticBridgingEntriesDescriptor and to
			// the response's MessageID.
			get { return 39; }
		}

		#endregion

		#region IMessageRequest Members


		public GetOltStaticBridgingEntriesRequest.SendResult
			TrySend(OltCommunication olt)
		{
			// Each call hands olt.Send a new GetOltStaticBridgingEntriesResponse. Wrapping the
			// outcome in SendResult runs the Link check, so even TrySend can throw
			// IDFieldMismatchException.
			return new SendResult(olt.Send((IMessageRequest)this,
				(IMessageResponse)new GetOltStaticBridgingEntriesResponse()));
		}

		public GetOltStaticBridgingEntriesRequest.SendResult
			Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			// Send differs from TrySend only in this call, which raises the result's error
			// exceptions instead of leaving them for the caller to inspect. The TimeSpan and
			// millisecond overloads follow the same pattern.
			result.ThrowErrorExceptions();
			return result;
		}

		public GetOltStaticBridgingEntriesRequest.SendResult
			TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this,
				(IMessageResponse)new GetOltStaticBridgingEntriesResponse(), timeout));
		}

		public GetOltStaticBridgingEntriesRequest.SendResult
			Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public GetOltStaticBridgingEntriesRequest.SendResult
			TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this,
				(IMessageResponse)new GetOltStaticBridgingEntriesResponse(), timeoutMs));
		}

		public GetOltStaticBridgingEntriesRequest.SendResult
			Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Response received from the OLT for sending a <see cref="GetOltStaticBridgingEntriesRequest"/>
		/// message.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// Verify variables are same
				if (IsSuccess)
				{
					// Runs only when IsSuccess. A response whose Link differs from the request's
					// makes construction itself throw, so the mismatch surfaces as an exception
					// rather than as a failed result.
					if (!this.Request.Link.Equals(this.Response.Link))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
				}
			}

			/// <summary>
			/// Gets the <see cref="GetOltStaticBridgingEntriesRequest"/> sent to the OLT.
			/// </summary>
			public new GetOltStaticBridgingEntriesRequest Request
			{
				// Every TrySend overload passes this request object to olt.Send, which is what
				// this downcast relies on.
				get { return (GetOltStaticBridgingEntriesRequest)base.Request; }
			}

			/// <summary>
			/// Gets the <see cref="GetOltStaticBridgingEntriesResponse"/> received from the OLT.
			/// </summary>
			public new GetOltStaticBridgingEntriesResponse Response
			{
				get { return (GetOltStaticBridgingEntriesResponse)base.Response; }
			}

		}

		#endregion

		public bool Equals(GetOltStaticBridgingEntriesRequest other)
		{
			if (other == null)
				return false;

			// Only Link takes part, matching the single ID field the descriptor declares.
			return this.Link.Equals(other.Link);
		}

		public override void Pack(BinaryWriter writer)
		{
			// The request body is just the Link. Unpack reads it back into the existing MacAddress
			// instance.
			Link.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Any failure while reading Link is rethrown as MessageUnpackException naming the
			// field, and the original exception is not kept.
			try { Link.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Link"); }
		}

		/// <summary>
		/// A fixed 6 bytes, all of it counted for Link.
		/// </summary>
		public virtual int GetByteLength()
		{
			int size = 0;
			size += 6; //Link
			return size;
		}

		public GetOltStaticBridgingEntriesRequest Clone()
		{
			var clone = new GetOltStaticBridgingEntriesRequest();
			clone.Link = Link.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}

	/// <summary>
	/// Response to <see cref="GetOltStaticBridgingEntriesRequest"/>.
	/// </summary>
	public class GetOltStaticBridgingEntriesResponse
		: PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetOltStaticBridgingEntriesResponse>
	{
		private MacAddress link;
		/// <summary>
		/// Replaced only through the StaticMacs setter, which requires the same MinimumEntries and
		/// MaximumEntries as the list created here.
		/// </summary>
		private BoundedList<MacAddress> staticMacs;

		public GetOltStaticBridgingEntriesResponse()
		{
			link = new MacAddress();
			staticMacs = new BoundedList<MacAddress>();
		}

		public MacAddress Link
		{
			get { return link; }
			set
			{
				if (value == this.Link)
					return;

				if (value == null)
					throw new ArgumentNullException();

				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		public ushort StaticMacsCount
		{
			// Derived from the list and cast to ushort to match the 16-bit count Pack writes; it
			// has no backing field.
			get { return (ushort)this.StaticMacs.Count; }
		}

		public BoundedList<MacAddress> StaticMacs
		{
			get { return staticMacs; }
			set
			{
				// Compares references through object casts, so an equal but distinct list still
				// passes through the checks below and is stored.
				if ((object)value == (object)this.StaticMacs)
					return;

				if ((object)value == null)
					throw new ArgumentNullException();

				// A list built with other limits is refused with ArgumentException, so the
				// message's entry bounds cannot change through this setter.
				if (value.MinimumEntries != staticMacs.MinimumEntries || value.MaximumEntries != staticMacs.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				staticMacs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StaticMacs"));
			}
		}

		#region IMessagePart Members

		/// <summary>
		/// Gets this message's ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 39; }
		}

		#endregion

		public bool Equals(GetOltStaticBridgingEntriesResponse other)
		{
			if (other == null)
				return false;

			// The lists are compared with EntriesEqual, which looks at their entries rather than
			// at the list references.
			return ((this.Link.Equals(other.Link)) && (this.StaticMacs.EntriesEqual(other.StaticMacs)));
		}

		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
			// Wire order is Link, 16-bit count, then each MacAddress. Unpack reads back in the
			// same order.
			writer.Write(this.StaticMacsCount);
			for (int i = 0; i < this.StaticMacs.Count; i++)
				StaticMacs[i].Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { Link.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Link"); }

			ushort staticMacsCount = 0;
			// The count read here drives the loop below, so the list ends with exactly this many
			// entries when no exception occurs.
			try { staticMacsCount = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("StaticMacsCount"); }

			// Any exception while clearing, reading or adding entries is reported as a
			// MessageUnpackException for StaticMacs. This includes an exception thrown by the
			// list's Add.
			try
			{
				// Clearing first lets an existing response be unpacked again without keeping its
				// older entries.
				this.StaticMacs.Clear();
				while (this.StaticMacs.Count < staticMacsCount)
				{
					MacAddress StaticMacs_Entry = new MacAddress();
					StaticMacs_Entry.Unpack(reader);
					this.StaticMacs.Add(StaticMacs_Entry);
				}
			}
			catch (Exception) { throw new MessageUnpackException("StaticMacs"); }
		}

		public virtual int GetByteLength()
		{
			int size = 0;
			size += 6; //Link
			size += 2; // Length of StaticMacs
			// Each entry counts six bytes. For example, 3 entries give a total of 6 + 2 + 18 = 26.
			size += 6 * this.StaticMacs.Count; //StaticMacs
			return size;
		}

		public GetOltStaticBridgingEntriesResponse Clone()
		{
			var clone = new GetOltStaticBridgingEntriesResponse();
			clone.Link = Link.Clone();
			// Goes through the StaticMacs setter. The cloned list must report the same
			// MinimumEntries and MaximumEntries as the new instance's default list, or the setter
			// throws ArgumentException.
			clone.StaticMacs = StaticMacs.Clone();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}

	/// <summary>
	/// Message descriptor of <see cref="GetOltStaticBridgingEntriesResponse"/>.
	/// </summary>
	internal class GetOltStaticBridgingEntriesDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Binds the request and response types to ID 39 and the name GetOltStaticBridgingEntries.
		/// Both converter lists below are empty, so no conversions are offered.
		/// </summary>
		public GetOltStaticBridgingEntriesDescriptor() : base(typeof(GetOltStaticBridgingEntriesRequest),
			typeof(GetOltStaticBridgingEntriesResponse), 39, "GetOltStaticBridgingEntries",
			/* Display Name */ "Get OLT Static Bridging Entries",
			/* Description */"Get OLT static bridging entries for link",
			Categories.Classification)
		{ }


		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {  
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] { 
				};
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Each call returns new descriptor instances. Link is listed once, although it exists
			// on both request and response.
			return new IFieldDescriptor[]
			{
				new GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor(),
				new GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor(),
				new GetOltStaticBridgingEntries_Response_StaticMacsFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor(),
				new GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor(),
				new GetOltStaticBridgingEntries_Response_StaticMacsFieldDescriptor()
			};
		}
	}

	#region Field Descriptors

	/// <summary>
	/// Serves both the request and the response, so the one ID field reads and writes Link on
	/// either side.
	/// </summary>
	internal class GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, GetOltStaticBridgingEntriesRequest, GetOltStaticBridgingEntriesResponse>
	{
		public GetOltStaticBridgingEntries_IDField_LinkFieldDescriptor()
			: base("Link", "Link", "Link to get entries for")
		{}

		public override MacAddress GetValue(GetOltStaticBridgingEntriesRequest parent)
		{
			return parent.Link;
		}

		public override void SetValue(GetOltStaticBridgingEntriesRequest parent, MacAddress value)
		{
			parent.Link = value;
		}

		public override MacAddress GetValue(GetOltStaticBridgingEntriesResponse parent)
		{
			return parent.Link;
		}

		public override void SetValue(GetOltStaticBridgingEntriesResponse parent, MacAddress value)
		{
			parent.Link = value;
		}		
	}

	internal class GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor : FieldDescriptor<ushort, GetOltStaticBridgingEntriesResponse>
	{
		public GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor()
			: base("StaticMacsCount", "Static Macs Count", "Number of elements in Static Macs")
		{}

		/// <summary>
		/// Read-only because the count is derived from StaticMacs; it changes only when the list
		/// changes.
		/// </summary>
		public override bool CanSetValue
		{
			get { return false; }
		}

		public override ushort GetValue(GetOltStaticBridgingEntriesResponse parent)
		{
			return parent.StaticMacsCount;
		}
	}

	internal class GetOltStaticBridgingEntries_Response_StaticMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetOltStaticBridgingEntriesResponse>
	{
		public GetOltStaticBridgingEntries_Response_StaticMacsFieldDescriptor()
			: base("StaticMacs", "Static Macs", "Static bridging entries for link")
		{}

		public override IListFieldInfo GetListInfo()
		{
			// Names the count descriptor as the list's size field; the other arguments are left
			// null.
			return new ListFieldInfo<MacAddress>(null, null,
				/* Size */ new GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor(), null);
		}

		public override BoundedList<MacAddress> GetValue(GetOltStaticBridgingEntriesResponse parent)
		{
			return parent.StaticMacs;
		}

		public override void SetValue(GetOltStaticBridgingEntriesResponse parent, BoundedList<MacAddress> value)
		{
			parent.StaticMacs = value;
		}		
	}
	#endregion
}
