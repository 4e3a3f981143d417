using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;
using System.IO;
using System.Collections;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get Destination Static Entries message.
	/// </summary>
	/// <remarks>
	/// Get static entries per destination
	/// </remarks>
	public class GetDestinationStaticEntriesRequest : PackableNotifyBase,
		IMessageRequest, IBytePackable, IHasByteLength, ICloneable, IEquatable<GetDestinationStaticEntriesRequest>
	{
		#region Member fields

		/// <summary>
		/// Zero is the default destination until one is set.
		/// </summary>
		private ushort destID;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the GetDestinationStaticEntriesRequest class.
		/// </summary>
		public GetDestinationStaticEntriesRequest()
		{
			destID = (ushort)0;
		}

		/// <summary>
		/// Initializes a new instance of the GetDestinationStaticEntriesRequest class.
		/// </summary>
		/// <param name="destID">Sets the initial value for the DestID field.</param>
		public GetDestinationStaticEntriesRequest(ushort destID)
			: this()
		{
			// Assigning through the property raises PropertyChanged if the value differs from
			// zero.
			DestID = destID;
		}

		#endregion

		#region Message Fields

		/// <summary>
		/// Target destination ID
		/// </summary>
		public ushort DestID
		{
			get
			{
				return destID;
			}
			set
			{
				if (value == DestID)
				{
					return;
				}
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				// 469 is the message ID shared by this request, its response and the descriptor,
				// so all three must change together.
				return 469;
			}
		}

		#endregion

		#region Communication

		/// <summary>
		/// Sends the request, receives the response, and validates that the response is a response to this request.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		/// <exception cref="TimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="InvalidResponseException">
		/// A response was received, but the structure of the response did not match the expected response message structure.
		/// </exception>
		/// <exception cref="InvalidRequestException">
		/// The request structure is not valid.
		/// </exception>
		/// <exception cref="CommunicationException">
		/// The request could not be sent, or the response could not be received, for reasons not related to the contents of the message.
		/// </exception>
		/// <remarks>
		/// Does not throw exceptions for errors reported in return values. 
		/// </remarks>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in for the reply to be unpacked into.
			return new SendResult(olt.Send(this, new GetDestinationStaticEntriesResponse()));
		}

		/// <summary>
		/// Sends the request and receives the response.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		/// <exception cref="ResponseTimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="ResponseFormatException">
		/// A response was received in the correct format for the request type, but the response is not a correct response to the request.
		/// </exception>
		/// <exception cref="CommunicationException">
		/// The request could not be sent, or the response could not be received, for reasons due to the communication channel rather than the contents of the message.
		/// </exception>
		/// <exception cref="OltSendErrorException">
		/// A response was received, but the request was not successful.
		/// </exception>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// Send differs from TrySend only in turning reported errors into exceptions.
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Sends the request, receives the response, and validates that the response is a response to this request.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		/// <exception cref="TimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="InvalidResponseException">
		/// A response was received, but the structure of the response did not match the expected response message structure.
		/// </exception>
		/// <exception cref="InvalidRequestException">
		/// The request structure is not valid.
		/// </exception>
		/// <exception cref="CommunicationException">
		/// The request could not be sent, or the response could not be received, for reasons not related to the contents of the message.
		/// </exception>
		/// <remarks>
		/// Does not throw exceptions for errors reported in return values. 
		/// </remarks>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetDestinationStaticEntriesResponse(), timeout));
		}

		/// <summary>
		/// Sends the request and receives the response.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		/// <exception cref="ResponseTimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="ResponseFormatException">
		/// A response was received in the correct format for the request type, but the response is not a correct response to the request.
		/// </exception>
		/// <exception cref="CommunicationException">
		/// The request could not be sent, or the response could not be received, for reasons due to the communication channel rather than the contents of the message.
		/// </exception>
		/// <exception cref="OltSendErrorException">
		/// A response was received, but the request was not successful.
		/// </exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends the request, receives the response, and validates that the response is a response to this request.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		/// <exception cref="TimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="InvalidResponseException">
		/// A response was received, but the structure of the response did not match the expected response message structure.
		/// </exception>
		/// <exception cref="InvalidRequestException">
		/// The request structure is not valid.
		/// </exception>
		/// <exception cref="CommunicationException">
		/// The request could not be sent, or the response could not be received, for reasons not related to the contents of the message.
		/// </exception>
		/// <remarks>
		/// Does not throw exceptions for errors reported in return values. 
		/// </remarks>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetDestinationStaticEntriesResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the request and receives the response.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs"></param>
		/// <returns></returns>
		/// <exception cref="ResponseTimeoutException">
		/// A response to the request was not received in the timeout period.
		/// </exception>
		/// <exception cref="ResponseFormatException">
		/// A response was received in the correct format for the request type, but the response is not a correct response to the request.
		/// </exception>
		/// <exception cref="CommunicationException">
		/// The request could not be sent, or the response could not be received, for reasons due to the communication channel rather than the contents of the message.
		/// </exception>
		/// <exception cref="OltSendErrorException">
		/// A response was received, but the request was not successful.
		/// </exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Return object for the Send method indicating either success or the reason for the failure.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Initializes a new instance of the SendResult class.
			/// </summary>
			/// <param name="result"></param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Validate ID fields are the same
				if (this.IsSuccess)
				{
					// On success, a reply whose DestID differs from the request is treated as a
					// mismatch and throws, even from TrySend.
					if (!Request.DestID.Equals(Response.DestID))
					{
						throw new IDFieldMismatchException("ID field mismatch! " +
							String.Format("DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
					}
				}
			}

			/// <summary>
			/// Gets or sets the request message for the communication operation.
			/// </summary>
			/// <remarks>
			/// Allows uniform access to the request message for any request type.
			/// </remarks>
			public new GetDestinationStaticEntriesRequest Request
			{
				get
				{
					// Return request in specific type
					return (GetDestinationStaticEntriesRequest)base.Request;
				}
			}

			/// <summary>
			/// Gets or sets the response message for this communication operation.
			/// </summary>
			/// <remarks>
			/// Allows uniform access to the response message for any response type.
			/// </remarks>
			public new GetDestinationStaticEntriesResponse Response
			{
				get
				{
					// Return success response in specific type
					return (GetDestinationStaticEntriesResponse)base.Response;
				}
			}
		}
		#endregion

		#region PackableNotifyBase Members

		/// <summary>
		/// Serializes to the given writer.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// The request body is only the 2-byte DestID, which agrees with GetByteLength.
			writer.Write(DestID);
		}

		/// <summary>
		/// Deserializes from the given reader.
		/// </summary>
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			// A short stream surfaces as a MessageUnpackException naming DestID.
			try { DestID = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DestID"); }
		}
		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the number of bytes that the item is expected to take to serialize in packed form.
		/// </summary>
		/// <returns></returns>
		public virtual int GetByteLength()
		{
			// The request is always 2 bytes long.
			int length = 0;

			// Size of DestID
			length += 2;

			return length;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a deep copy of the GetDestinationStaticEntriesRequest instance.
		/// </summary>
		/// <returns></returns>
		public GetDestinationStaticEntriesRequest Clone()
		{
			// Copying through the property keeps the clone consistent with the setter's
			// notification rules.
			GetDestinationStaticEntriesRequest copy = new GetDestinationStaticEntriesRequest();
			copy.DestID = this.DestID;

			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable<GetDestinationStaticEntriesRequest> Members

		/// <summary>
		/// Returns whether this instance is equal to another.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(GetDestinationStaticEntriesRequest other)
		{
			if (other == null)
			{
				return false;
			}
			// DestID is the only field compared.
			if (!this.DestID.Equals(other.DestID))
				return false;

			return true;
		}
		#endregion
	}
	/// <summary>
	/// Get Destination Static Entries Response message.
	/// </summary>
	/// <remarks>
	/// Get static entries per destination
	/// </remarks>
	public class GetDestinationStaticEntriesResponse : PackableNotifyBase,
		IMessageResponse, IBytePackable, IHasByteLength, ICloneable, IEquatable<GetDestinationStaticEntriesResponse>
	{
		#region Member fields

		private ushort destID;
		/// <summary>
		/// The list keeps its minimum and maximum entry limits. A replacement list must have the
		/// same limits.
		/// </summary>
		private BoundedList<MacAddress> macs;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the GetDestinationStaticEntriesResponse class.
		/// </summary>
		public GetDestinationStaticEntriesResponse()
		{
			destID = (ushort)0;
			// The list starts empty, so MacsCount is 0 until one is filled in.
			macs = new BoundedList<MacAddress>();
		}

		#endregion

		#region Message Fields

		/// <summary>
		/// Target destination ID
		/// </summary>
		public ushort DestID
		{
			get
			{
				return destID;
			}
			set
			{
				if (value == DestID)
				{
					return;
				}
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		/// <summary>
		/// Number of entries in Macs.
		/// </summary>
		public ushort MacsCount
		{
			get
			{
				// The cast keeps only the low 16 bits of the count, so more than 65535 entries
				// would pack a wrong count.
				return (ushort)Macs.Count;
			}
		}
		/// <summary>
		/// Learned MAC addresses
		/// </summary>
		public BoundedList<MacAddress> Macs
		{
			get
			{
				return macs;
			}
			set
			{
				// The same list instance is ignored. Equal contents in a different instance still
				// replace the list.
				if (value == Macs)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A list with different limits is rejected so bounds set by this response cannot
				// be bypassed.
				if (value.MinimumEntries != macs.MinimumEntries || value.MaximumEntries != macs.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				macs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Macs"));
			}
		}
		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				// This must match the request's ID of 469.
				return 469;
			}
		}

		#endregion

		#region IEquatable<GetDestinationStaticEntriesResponse> Members

		/// <summary>
		/// Returns whether this instance is equal to another.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(GetDestinationStaticEntriesResponse other)
		{
			if (other == null)
			{
				return false;
			}
			if (!this.DestID.Equals(other.DestID))
				return false;
			// Entries are compared by content, not by list reference.
			if (!this.Macs.EntriesEqual(other.Macs))
				return false;

			return true;
		}
		#endregion

		#region PackableNotifyBase Members

		/// <summary>
		/// Serializes to the given writer.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is DestID, then the 2-byte count, then one packed MAC per entry.
			writer.Write(DestID);
			writer.Write(MacsCount);
			for (int __i = 0; __i < Macs.Count; ++__i)
			{
				Macs[__i].Pack(writer);
			}
		}

		/// <summary>
		/// Deserializes from the given reader.
		/// </summary>
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			try { DestID = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DestID"); }
			
			// The count is read before the list and drives how many entries are read next.
			ushort __macsCount = 0;
			try { __macsCount = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("MacsCount"); }
			try
			{
				// The list is cleared first so entries from an earlier Unpack are not kept.
				Macs.Clear();
				// A count of zero leaves the list empty. A count larger than the data fails in
				// MacAddress.Unpack and is reported as Macs.
				while (Macs.Count < __macsCount)
				{
					MacAddress __item = new MacAddress();
					__item.Unpack(reader);
					Macs.Add(__item);
				}
			}
			catch (Exception) { throw new MessageUnpackException("Macs"); }
		}
		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the number of bytes that the item is expected to take to serialize in packed form.
		/// </summary>
		/// <returns></returns>
		public virtual int GetByteLength()
		{
			int length = 0;

			// Size of DestID
			length += 2;

			// Size of MacsCount
			length += 2;

			// Size of Macs
			length += 6 * Macs.Count;

			return length;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a deep copy of the GetDestinationStaticEntriesResponse instance.
		/// </summary>
		/// <returns></returns>
		public GetDestinationStaticEntriesResponse Clone()
		{
			GetDestinationStaticEntriesResponse copy = new GetDestinationStaticEntriesResponse();
			copy.DestID = this.DestID;
			// The list is cloned so the copy's entries are independent, and the clone keeps the
			// same limits the setter checks.
			copy.Macs = this.Macs.Clone();

			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
	internal class GetDestinationStaticEntriesDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID passed here must stay equal to the IMessagePart.MessageID values above.
		/// </summary>
		public GetDestinationStaticEntriesDescriptor()
			: base(typeof(GetDestinationStaticEntriesRequest), typeof(GetDestinationStaticEntriesResponse),
			(ushort)469, "GetDestinationStaticEntries", "Get Destination Static Entries",
			"Get static entries per destination", Categories.Classification)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{ get { return new IMessageConverter[0]; } }

		public override IEnumerable<IMessageConverter> ResponseConverters
		{ get { return new IMessageConverter[0]; } }

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetDestinationStaticEntries_IDField_DestIDFieldDescriptor(),
				new GetDestinationStaticEntries_Response_MacsCountFieldDescriptor(),
				new GetDestinationStaticEntries_Response_MacsFieldDescriptor()
			};
		}

		/// <summary>
		/// DestID is the only ID field; it is what SendResult compares between request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetDestinationStaticEntries_IDField_DestIDFieldDescriptor()
			};
		}

		/// <summary>
		/// Requests carry only DestID. The count and the list belong to the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetDestinationStaticEntries_IDField_DestIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetDestinationStaticEntries_IDField_DestIDFieldDescriptor(),
				new GetDestinationStaticEntries_Response_MacsCountFieldDescriptor(),
				new GetDestinationStaticEntries_Response_MacsFieldDescriptor()
			};
		}
	}
	/// <summary>
	/// Get Destination Static Entries message - DestID field descriptor.
	/// </summary>
	/// <remarks>
	/// Target destination ID
	/// </remarks>
	internal class GetDestinationStaticEntries_IDField_DestIDFieldDescriptor
		: FieldDescriptor<ushort, GetDestinationStaticEntriesRequest, GetDestinationStaticEntriesResponse>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetDestinationStaticEntries_IDField_DestIDFieldDescriptor"/>
		/// class.
		/// </summary>
		public GetDestinationStaticEntries_IDField_DestIDFieldDescriptor()
			: base("DestID", "Dest I D", "Target destination ID")
		{
		}

		#endregion

		#region IFieldDescriptor<ushort,GetDestinationStaticEntriesRequest> Members

		/// <summary>
		/// Gets value from corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to read.</param>
		/// <returns>Field value.</returns>
		public override ushort GetValue(GetDestinationStaticEntriesRequest parent)
		{
			return parent.DestID;
		}

		/// <summary>
		/// Sets value to corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to modify.</param>
		/// <param name="value">Field value to set.</param>
		public override void SetValue(GetDestinationStaticEntriesRequest parent, ushort value)
		{
			parent.DestID = value;
		}
		#endregion
		#region IFieldDescriptor<ushort,GetDestinationStaticEntriesResponse> Members

		/// <summary>
		/// Gets value from corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to read.</param>
		/// <returns>Field value.</returns>
		public override ushort GetValue(GetDestinationStaticEntriesResponse parent)
		{
			return parent.DestID;
		}

		/// <summary>
		/// Sets value to corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to modify.</param>
		/// <param name="value">Field value to set.</param>
		public override void SetValue(GetDestinationStaticEntriesResponse parent, ushort value)
		{
			parent.DestID = value;
		}
		#endregion
	}
	/// <summary>
	/// Get Destination Static Entries message - MacsCount field descriptor.
	/// </summary>
	/// <remarks>
	/// Number of elements in Macs
	/// </remarks>
	internal class GetDestinationStaticEntries_Response_MacsCountFieldDescriptor
		: FieldDescriptor<ushort, GetDestinationStaticEntriesResponse>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetDestinationStaticEntries_Response_MacsCountFieldDescriptor"/>
		/// class.
		/// </summary>
		public GetDestinationStaticEntries_Response_MacsCountFieldDescriptor()
			: base("MacsCount", "Macs Count", "Number of elements in Macs")
		{
		}

		#endregion
		#region Verification

		/// <summary>
		/// Gets whether the field can be set.
		/// </summary>
		/// <value><c>true</c> if the value can be set; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
		/// A count field is typically not settable, and is not settable by the framework.
		/// </remarks>
		public override bool CanSetValue
		{
			get
			{
				// The count comes from Macs.Count and has no setter, so the framework must not try
				// to write it.
				return false;
			}
		}
		#endregion
		#region IFieldDescriptor<ushort,GetDestinationStaticEntriesResponse> Members

		/// <summary>
		/// Gets value from corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to read.</param>
		/// <returns>Field value.</returns>
		public override ushort GetValue(GetDestinationStaticEntriesResponse parent)
		{
			return parent.MacsCount;
		}
		#endregion
	}
	/// <summary>
	/// Get Destination Static Entries message - Macs field descriptor.
	/// </summary>
	/// <remarks>
	/// Learned MAC addresses
	/// </remarks>
	internal class GetDestinationStaticEntries_Response_MacsFieldDescriptor
		: FieldDescriptor<BoundedList<MacAddress>, GetDestinationStaticEntriesResponse>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetDestinationStaticEntries_Response_MacsFieldDescriptor"/>
		/// class.
		/// </summary>
		public GetDestinationStaticEntries_Response_MacsFieldDescriptor()
			: base("Macs", "Macs", "Learned MAC addresses")
		{
		}

		#endregion
		#region IListFieldDescriptor Members

		/// <summary>
		/// Gets whether the list stored in the structure in count-then-list form.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<MacAddress>(null, null,
				 new GetDestinationStaticEntries_Response_MacsCountFieldDescriptor(),
				 null);
		}
		#endregion
		#region IFieldDescriptor<BoundedList<MacAddress>,GetDestinationStaticEntriesResponse> Members

		/// <summary>
		/// Gets value from corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to read.</param>
		/// <returns>Field value.</returns>
		public override BoundedList<MacAddress> GetValue(GetDestinationStaticEntriesResponse parent)
		{
			return parent.Macs;
		}

		/// <summary>
		/// Sets value to corresponding structure field.
		/// </summary>
		/// <param name="parent">Structure to modify.</param>
		/// <param name="value">Field value to set.</param>
		public override void SetValue(GetDestinationStaticEntriesResponse parent, BoundedList<MacAddress> value)
		{
			parent.Macs = value;
		}
		#endregion
	}
}
