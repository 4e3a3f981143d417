using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Wire layout: DestID as 2 bytes, a 1-byte tag count, then that many tag bytes. The get
	/// response and the set request both derive from this, so they encode identically.
	/// </summary>
	public class GetPppoePlusEntryForDestinationBasedModesResponseBase: PackableNotifyBase, IEquatable<GetPppoePlusEntryForDestinationBasedModesResponseBase>
	{
		private ushort destID;
		private BoundedList<Byte> tagValue;

		/// <summary>
		/// Constructor
		/// </summary>
		public GetPppoePlusEntryForDestinationBasedModesResponseBase()
		{
			destID = 0;
			tagValue = new BoundedList<Byte>();
		}
		
		/// <summary>
		/// Constructor with data initialization
		/// </summary>
		/// <param name="destID">ushort</param>
		/// <param name="tagValue">IEnumerable&lt;Byte&gt;</param>
		public GetPppoePlusEntryForDestinationBasedModesResponseBase(
						ushort destID,
						IEnumerable<Byte> tagValue) : this()
		{
			DestID = destID;
			TagValue.AddRange(tagValue);
		}
		
		/// <summary>
		/// Constructor with data initialization
		/// </summary>
		/// <param name="destID">ushort</param>
		/// <param name="tagValue">Byte[]</param>
		public GetPppoePlusEntryForDestinationBasedModesResponseBase(
						ushort destID,
						params Byte[] tagValue) : this()
		{
			DestID = destID;
			TagValue.AddRange(tagValue);
		}
		
		/// <summary>
		/// The destination ID
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set
			{
				if (value == this.DestID) return;
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		
		/// <summary>
		/// The number of tag value in the message
		/// </summary>
		public byte TagValueCount
		{
			// Cast to byte because the count travels on the wire as a single byte.
			get { return (byte)TagValue.Count; }
		}

		/// <summary>
		/// Tag values
		/// </summary>
		public BoundedList<Byte> TagValue
		{
			get { return tagValue; }
			set
			{
				// Reference comparison: assigning the same list object is a no-op and raises no
				// event. Null is rejected only after this test.
				if (value  == TagValue) return;
				if (value == null) throw new ArgumentNullException();
				// A replacement list must carry the same minimum and maximum bounds as the current
				// one, so assigning a list cannot change the limits this field enforces. Clone and
				// ToGetResponse assign cloned lists through this check.
				if (value.MinimumEntries != this.tagValue.MinimumEntries || 
				    value.MaximumEntries != this.tagValue.MaximumEntries) 
				    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				this.tagValue = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TagValue"));
			}
		}	
		
		#region IEquatable Members

		/// <summary>
		///  IEquatable.Equals method implementation
		/// </summary>
		/// <param name="other">The other GetPppoePlusEntryForDestinationBasedModesResponseBase to compare to</param>
		/// <returns>Returns true if this object is equivalent to the other</returns>
		public bool Equals(GetPppoePlusEntryForDestinationBasedModesResponseBase other)
		{
			if (other == null) return false;
			// Tag lists are compared entry by entry, so two messages holding distinct lists with
			// the same bytes are equal.
			return this.DestID.Equals(other.DestID) && 
				   TagValue.EntriesEqual(other.TagValue);
		}
		#endregion

		#region IBytePackable Members
		
		/// <summary>
		/// Method to pack the object into binary.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// Field order must stay the same as in Unpack and GetByteLength. BinaryWriter writes
			// the ushort little-endian, so DestID 5 with tags {0x0A, 0x0B} packs as 05 00 02 0A
			// 0B, five bytes.
			writer.Write(DestID);
			writer.Write(TagValueCount);
			for (int i=0; i<TagValue.Count; ++i)
		    {
		    	writer.Write(TagValue[i]);
		    }
		}
		
		/// <summary>
		/// Method to unpack the object from a byte stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch (Exception)
			{
			    throw new MessageUnpackException("DestID");
			}
			// Each field is read in its own try block, so the MessageUnpackException names the
			// field at which the stream failed.
			byte count = 0;
			try
			{
				count = reader.ReadByte();
			}
			catch (Exception)
			{
			    throw new MessageUnpackException("TagValueCount");
			}
			try
			{
				// Clearing first makes unpacking into a reused object replace the tags instead of
				// appending to them. The loop reads exactly count bytes, and a count of 0 leaves
				// the list empty. If the stream ends early, TagValue keeps the bytes read so far
				// when the exception is thrown.
				TagValue.Clear();
				while (TagValue.Count<count)
			    {
			    	Byte unpacked = reader.ReadByte();
					TagValue.Add(unpacked);
				}
			}
			catch (Exception)
			{
			    throw new MessageUnpackException("TagValue");
			}
		}

		/// <summary>
		/// Implementation of IHasByteLength.GetByteLength(), this returns the number of bytes needed by Pack()
		/// </summary>
		/// <returns>The number of bytes needed by Pack()</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			// Example: three tag bytes give 2 + 1 + 3 = 6 bytes.
			length += 2; // DestID
			length += 1; // Count for Tag Value
			length += TagValue.Count * (1); // Tag Value
			return length;
		}
		#endregion
	}

	/// <summary>
	/// The set request reuses the get response layout, DestID plus tags, under message ID 0x203.
	/// </summary>
	public class SetPppoePlusEntryForDestinationBasedModesRequest : GetPppoePlusEntryForDestinationBasedModesResponseBase, IMessageRequest, ICloneable, IEquatable<SetPppoePlusEntryForDestinationBasedModesRequest>
	{
		public SetPppoePlusEntryForDestinationBasedModesRequest() : base()
		{
		}
		
		public SetPppoePlusEntryForDestinationBasedModesRequest(
						ushort destID,
						IEnumerable<Byte> tagValue) : this()
		{
			DestID = destID;
			TagValue.AddRange(tagValue);
		}
		
		public SetPppoePlusEntryForDestinationBasedModesRequest(
						ushort destID,
						params Byte[] tagValue) : this()
		{
			DestID = destID;
			TagValue.AddRange(tagValue);
		}
		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 0x203; }
		}
		#endregion
		
		/// <summary>
		/// The send result class is returned when sending
		/// </summary>
		public class SendResult: SendMessageResponse
		{
			/// <summary>
			/// On success the reply's DestID must equal the one sent, or this constructor throws
			/// IDFieldMismatchException. Since every TrySend builds a SendResult, TrySend can throw
			/// on a mismatch as well as Send.
			/// </summary>
			internal SendResult(SendMessageResponse result): base(result)
			{
				if (IsSuccess)
				{
					if (!(this.Request as SetPppoePlusEntryForDestinationBasedModesRequest).DestID.Equals((this.Response as SetPppoePlusEntryForDestinationBasedModesResponse).DestID))
				    { throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID" + 
							                                           " value was {0}, is now {1}", 
                                            (this.Request as SetPppoePlusEntryForDestinationBasedModesRequest).DestID,
                                            (this.Response as SetPppoePlusEntryForDestinationBasedModesResponse).DestID));}
			   	}
			}
			
			/// <summary>
			/// The SetPppoePlusEntryForDestinationBasedModesRequest request
			/// </summary>
			public new SetPppoePlusEntryForDestinationBasedModesRequest Request
			{
				get { return base.Request as SetPppoePlusEntryForDestinationBasedModesRequest; }
			}
			
			/// <summary>
			/// The SetPppoePlusEntryForDestinationBasedModesResponse response
			/// </summary>
			public new SetPppoePlusEntryForDestinationBasedModesResponse Response
			{
				get { return base.Response as SetPppoePlusEntryForDestinationBasedModesResponse; }
			}
		}
		
		#region Send methods
		/// <summary>
		/// Try to send the message, returning a SendResult (that will have the results of the send and reply)
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <returns>the response to the send request</returns>
		new public SetPppoePlusEntryForDestinationBasedModesRequest.SendResult TrySend(OltCommunication olt)
		{
			// A fresh, empty response object is passed for the reply to be unpacked into.
			return new SetPppoePlusEntryForDestinationBasedModesRequest.SendResult(olt.Send(this, new SetPppoePlusEntryForDestinationBasedModesResponse()));
		}
		
		/// <summary>
		/// Send the message, returning the Response
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <returns>The response to the send</returns>
		new public SetPppoePlusEntryForDestinationBasedModesRequest.SendResult Send(OltCommunication olt)
		{
			SetPppoePlusEntryForDestinationBasedModesRequest.SendResult result = TrySend(olt);
			// Send differs from TrySend only in raising the error exceptions the result carries.
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Try to send the message, returning a SendResult (that will have the results of the send and reply)
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <param name="timeout">Amount of time to wait for response</param>
		/// <returns>the response to the send request</returns>
		new public SetPppoePlusEntryForDestinationBasedModesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SetPppoePlusEntryForDestinationBasedModesRequest.SendResult(olt.Send(this, new SetPppoePlusEntryForDestinationBasedModesResponse(), timeout));
		}
		
		/// <summary>
		/// Send the message, returning the Response
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <param name="timeout">Amount of time to wait for response</param>
		/// <returns>The response to the send</returns>
		new public SetPppoePlusEntryForDestinationBasedModesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SetPppoePlusEntryForDestinationBasedModesRequest.SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Try to send the message, returning a SendResult (that will have the results of the send and reply)
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <param name="timeoutMs">Amount of time to wait for response (in Milliseconds)</param>
		/// <returns>the response to the send request</returns>
		new public SetPppoePlusEntryForDestinationBasedModesRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SetPppoePlusEntryForDestinationBasedModesRequest.SendResult(olt.Send(this, new SetPppoePlusEntryForDestinationBasedModesResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Send the message, returning the Response
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <param name="timeoutMs">Amount of time to wait for response (in Milliseconds)</param>
		/// <returns>The response to the send</returns>
		new public SetPppoePlusEntryForDestinationBasedModesRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SetPppoePlusEntryForDestinationBasedModesRequest.SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion
		
		#region IEquatable Members

		/// <summary>
		///  IEquatable.Equals method implementation
		/// </summary>
		/// <param name="other">The other SetPppoePlusEntryForDestinationBasedModesRequest to compare to</param>
		/// <returns>Returns true if this object is equivalent to the other</returns>
		public bool Equals(SetPppoePlusEntryForDestinationBasedModesRequest other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion

		#region IBytePackable Members
		
		/// <summary>
		/// Method to pack the object into binary.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		/// <summary>
		/// Method to unpack the object from a byte stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Implementation of IHasByteLength.GetByteLength(), this returns the number of bytes needed by Pack()
		/// </summary>
		/// <returns>The number of bytes needed by Pack()</returns>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Copies the SetPppoePlusEntryForDestinationBasedModesRequest
		/// </summary>
		/// <returns>A copy of the SetPppoePlusEntryForDestinationBasedModesRequest</returns>
		public SetPppoePlusEntryForDestinationBasedModesRequest Clone()
		{
			SetPppoePlusEntryForDestinationBasedModesRequest newSetPppoePlusEntryForDestinationBasedModesRequest = new SetPppoePlusEntryForDestinationBasedModesRequest();
			newSetPppoePlusEntryForDestinationBasedModesRequest.DestID = DestID;
			// The tag list is cloned so the copy and this request never share one list. The clone
			// passes through the TagValue setter's bounds check.
			newSetPppoePlusEntryForDestinationBasedModesRequest.TagValue = TagValue.Clone();
			return newSetPppoePlusEntryForDestinationBasedModesRequest;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		/// <summary>
		/// Converts from this request to our matching response.
		/// </summary>
		public GetPppoePlusEntryForDestinationBasedModesResponse ToGetResponse()
		{
			GetPppoePlusEntryForDestinationBasedModesResponse result = new GetPppoePlusEntryForDestinationBasedModesResponse();
			result.DestID = DestID;
			// The tag list is cloned so the converted response does not share its list with this
			// request.
			result.TagValue = TagValue.Clone();
			return result;
		}
	}

	/// <summary>
	/// Base for the get request and the set response: only the 2-byte DestID.
	/// </summary>
	public class GetPppoePlusEntryForDestinationBasedModesRequestBase: PackableNotifyBase, IEquatable<GetPppoePlusEntryForDestinationBasedModesRequestBase>
	{
		private ushort destID;

		/// <summary>
		/// Constructor
		/// </summary>
		public GetPppoePlusEntryForDestinationBasedModesRequestBase()
		{
			destID = 0;
		}
		
		/// <summary>
		/// Constructor with data initialization
		/// </summary>
		/// <param name="destID">ushort</param>
		public GetPppoePlusEntryForDestinationBasedModesRequestBase(
						ushort destID) : this()
		{
			DestID = destID;
		}
		
		/// <summary>
		/// The destination ID
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set
			{
				if (value == this.DestID) return;
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		
		#region IEquatable Members

		/// <summary>
		///  IEquatable.Equals method implementation
		/// </summary>
		/// <param name="other">The other GetPppoePlusEntryForDestinationBasedModesRequestBase to compare to</param>
		/// <returns>Returns true if this object is equivalent to the other</returns>
		public bool Equals(GetPppoePlusEntryForDestinationBasedModesRequestBase other)
		{
			if (other == null) return false;
			return this.DestID.Equals(other.DestID);
		}
		#endregion

		#region IBytePackable Members
		
		/// <summary>
		/// Method to pack the object into binary.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
		}
		
		/// <summary>
		/// Method to unpack the object from a byte stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch (Exception)
			{
			    throw new MessageUnpackException("DestID");
			}
		}

		/// <summary>
		/// Implementation of IHasByteLength.GetByteLength(), this returns the number of bytes needed by Pack()
		/// </summary>
		/// <returns>The number of bytes needed by Pack()</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += 2; // DestID
			return length;
		}
		#endregion
	}

	/// <summary>
	/// The set reply carries only DestID, under the same message ID 0x203 as the request.
	/// </summary>
	public class SetPppoePlusEntryForDestinationBasedModesResponse : GetPppoePlusEntryForDestinationBasedModesRequestBase, IMessageResponse, ICloneable, IEquatable<SetPppoePlusEntryForDestinationBasedModesResponse>
	{
		public SetPppoePlusEntryForDestinationBasedModesResponse() : base()
		{
		}
		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 0x203; }
		}
		#endregion
		
		#region IEquatable Members

		/// <summary>
		///  IEquatable.Equals method implementation
		/// </summary>
		/// <param name="other">The other SetPppoePlusEntryForDestinationBasedModesResponse to compare to</param>
		/// <returns>Returns true if this object is equivalent to the other</returns>
		public bool Equals(SetPppoePlusEntryForDestinationBasedModesResponse other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion

		#region IBytePackable Members
		
		/// <summary>
		/// Method to pack the object into binary.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		/// <summary>
		/// Method to unpack the object from a byte stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Implementation of IHasByteLength.GetByteLength(), this returns the number of bytes needed by Pack()
		/// </summary>
		/// <returns>The number of bytes needed by Pack()</returns>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Copies the SetPppoePlusEntryForDestinationBasedModesResponse
		/// </summary>
		/// <returns>A copy of the SetPppoePlusEntryForDestinationBasedModesResponse</returns>
		public SetPppoePlusEntryForDestinationBasedModesResponse Clone()
		{
			SetPppoePlusEntryForDestinationBasedModesResponse newSetPppoePlusEntryForDestinationBasedModesResponse = new SetPppoePlusEntryForDestinationBasedModesResponse();
			newSetPppoePlusEntryForDestinationBasedModesResponse.DestID = DestID;
			return newSetPppoePlusEntryForDestinationBasedModesResponse;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		/// <summary>
		/// Converts from this response to our matching request.
		/// </summary>
		public GetPppoePlusEntryForDestinationBasedModesRequest ToGetRequest()
		{
			// Only DestID is copied, since that is all a get request needs to read the entry back.
			GetPppoePlusEntryForDestinationBasedModesRequest result = new GetPppoePlusEntryForDestinationBasedModesRequest();
			result.DestID = DestID;
			return result;
		}
	}

	/// <summary>
	/// Pairs set message 0x203 with get message 0x202, so a set request can be shown as the get
	/// response it produces and a set reply as the get request that reads it.
	/// </summary>
	internal class SetPppoePlusEntryForDestinationBasedModesDescriptor : MessageDescriptor
	{
		public SetPppoePlusEntryForDestinationBasedModesDescriptor() : 
				base(typeof(SetPppoePlusEntryForDestinationBasedModesRequest), 
					 typeof(SetPppoePlusEntryForDestinationBasedModesResponse), 
					0x203,
					"SetPppoePlusEntryForDestinationBasedModes",
					"Set PPPoE+ Entry (for Destination-based Modes)",
					"Manage destination-based PPPoE+ entries",
					Categories.Pppoe)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				return new IMessageConverter[] 
                {
                    new MessageConverter<SetPppoePlusEntryForDestinationBasedModesRequest, GetPppoePlusEntryForDestinationBasedModesResponse>("Get PPPoE+ Entry (for Destination-based Modes) Response", 
                                                                                               0x202,
                                                                                               new MessagePartConverter<SetPppoePlusEntryForDestinationBasedModesRequest, GetPppoePlusEntryForDestinationBasedModesResponse>(ToGetResponse)) 
		        };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{
				return new IMessageConverter[] 
                {
		            new MessageConverter<SetPppoePlusEntryForDestinationBasedModesResponse, GetPppoePlusEntryForDestinationBasedModesRequest>("Get PPPoE+ Entry (for Destination-based Modes) Request", 
                                                                                               0x202,
                                                                                               new MessagePartConverter<SetPppoePlusEntryForDestinationBasedModesResponse, GetPppoePlusEntryForDestinationBasedModesRequest>(ToGetRequest))
         
                };
			}
		}

		static GetPppoePlusEntryForDestinationBasedModesResponse ToGetResponse(SetPppoePlusEntryForDestinationBasedModesRequest source)
		{
			return source.ToGetResponse();
		}

		static GetPppoePlusEntryForDestinationBasedModesRequest ToGetRequest(SetPppoePlusEntryForDestinationBasedModesResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor(),
				new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueCountFieldDescriptor(),
				new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueFieldDescriptor()
			};
		}

		/// <summary>
		/// DestID is the only ID field; it pairs a set request with its reply and with the get
		/// messages.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor(),
				new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueCountFieldDescriptor(),
				new GetPppoePlusEntryForDestinationBasedModes_Response_TagValueFieldDescriptor()
			};
		}
		
		/// <summary>
		/// The reply echoes only the DestID, not the tags that were written.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetPppoePlusEntryForDestinationBasedModes_IDField_DestIDFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Wire layout: the MAC through MacAddress.Pack, then one Boolean byte. The get response and
	/// the set request share this layout.
	/// </summary>
	public class GetOnuSwitchBypassSoftwareLearningResponseBase: PackableNotifyBase, IEquatable<GetOnuSwitchBypassSoftwareLearningResponseBase>
	{
		private MacAddress onuMac;
		private bool bypass;

		/// <summary>
		/// Constructor
		/// </summary>
		public GetOnuSwitchBypassSoftwareLearningResponseBase()
		{
			onuMac = new MacAddress();
			bypass = false;
		}
		
		/// <summary>
		/// Constructor with data initialization
		/// </summary>
		/// <param name="onuMac">MacAddress</param>
		/// <param name="bypass">bool</param>
		public GetOnuSwitchBypassSoftwareLearningResponseBase(
						MacAddress onuMac,
						bool bypass) : this()
		{
			OnuMac = onuMac;
			Bypass = bypass;
		}
		
		/// <summary>
		/// ONU MAC of interest
		/// </summary>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				// The equality test runs before the null check, and null is then rejected, so the
				// field never holds null.
				if (value == this.OnuMac) return;
				if (value == null) throw new ArgumentNullException();
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		
		/// <summary>
		/// Enabled = 1, Bypassed = 0
		/// </summary>
		public bool Bypass
		{
			get { return bypass; }
			set
			{
				if (value == this.Bypass) return;
				bypass = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Bypass"));
			}
		}	
		
		#region IEquatable Members

		/// <summary>
		///  IEquatable.Equals method implementation
		/// </summary>
		/// <param name="other">The other GetOnuSwitchBypassSoftwareLearningResponseBase to compare to</param>
		/// <returns>Returns true if this object is equivalent to the other</returns>
		public bool Equals(GetOnuSwitchBypassSoftwareLearningResponseBase other)
		{
			if (other == null) return false;
			return this.OnuMac.Equals(other.OnuMac) && 
				   this.Bypass.Equals(other.Bypass);
		}
		#endregion

		#region IBytePackable Members
		
		/// <summary>
		/// Method to pack the object into binary.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// Order must match Unpack: MAC first, then the Bypass byte.
			OnuMac.Pack(writer);
			writer.Write(Bypass);
		}
		
		/// <summary>
		/// Method to unpack the object from a byte stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
                // Unpacks into the MacAddress instance already held rather than assigning a new
                // one, so no OnuMac change event is raised. Any caller keeping a reference to the
                // old object sees the new bytes.
                OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
			    throw new MessageUnpackException("OnuMac");
			}
			try
			{
				// ReadBoolean treats any nonzero byte as true, while Pack writes a bool as a
				// single byte.
				Bypass = reader.ReadBoolean();
			}
			catch (Exception)
			{
			    throw new MessageUnpackException("Bypass");
			}
		}

		/// <summary>
		/// Implementation of IHasByteLength.GetByteLength(), this returns the number of bytes needed by Pack()
		/// </summary>
		/// <returns>The number of bytes needed by Pack()</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			// The fixed 6 must agree with the number of bytes MacAddress.Pack writes, or the
			// length reported here will differ from what Pack produces.
			length += 6; // OnuMac
			length += 1; // Bypass
			return length;
		}
		#endregion
	}

	/// <summary>
	/// Set request using the MAC and Bypass layout under message ID 0x240.
	/// </summary>
	public class SetOnuSwitchBypassSoftwareLearningRequest : GetOnuSwitchBypassSoftwareLearningResponseBase, IMessageRequest, ICloneable, IEquatable<SetOnuSwitchBypassSoftwareLearningRequest>
	{
		public SetOnuSwitchBypassSoftwareLearningRequest() : base()
		{
		}
		
		public SetOnuSwitchBypassSoftwareLearningRequest(
						MacAddress onuMac,
						bool bypass) : this()
		{
			OnuMac = onuMac;
			Bypass = bypass;
		}
		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 0x240; }
		}
		#endregion
		
		/// <summary>
		/// The send result class is returned when sending
		/// </summary>
		public class SendResult: SendMessageResponse
		{
			/// <summary>
			/// On success the reply's OnuMac must equal the one sent, or this constructor throws
			/// IDFieldMismatchException. That means TrySend, not only Send, can throw on a
			/// mismatch.
			/// </summary>
			internal SendResult(SendMessageResponse result): base(result)
			{
				if (IsSuccess)
				{
					if (!(this.Request as SetOnuSwitchBypassSoftwareLearningRequest).OnuMac.Equals((this.Response as SetOnuSwitchBypassSoftwareLearningResponse).OnuMac))
				    { throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac" + 
							                                           " value was {0}, is now {1}", 
                                            (this.Request as SetOnuSwitchBypassSoftwareLearningRequest).OnuMac,
                                            (this.Response as SetOnuSwitchBypassSoftwareLearningResponse).OnuMac));}
			   	}
			}
			
			/// <summary>
			/// The SetOnuSwitchBypassSoftwareLearningRequest request
			/// </summary>
			public new SetOnuSwitchBypassSoftwareLearningRequest Request
			{
				get { return base.Request as SetOnuSwitchBypassSoftwareLearningRequest; }
			}
			
			/// <summary>
			/// The SetOnuSwitchBypassSoftwareLearningResponse response
			/// </summary>
			public new SetOnuSwitchBypassSoftwareLearningResponse Response
			{
				get { return base.Response as SetOnuSwitchBypassSoftwareLearningResponse; }
			}
		}
		
		#region Send methods
		/// <summary>
		/// Try to send the message, returning a SendResult (that will have the results of the send and reply)
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <returns>the response to the send request</returns>
		new public SetOnuSwitchBypassSoftwareLearningRequest.SendResult TrySend(OltCommunication olt)
		{
			return new SetOnuSwitchBypassSoftwareLearningRequest.SendResult(olt.Send(this, new SetOnuSwitchBypassSoftwareLearningResponse()));
		}
		
		/// <summary>
		/// Send the message, returning the Response
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <returns>The response to the send</returns>
		new public SetOnuSwitchBypassSoftwareLearningRequest.SendResult Send(OltCommunication olt)
		{
			SetOnuSwitchBypassSoftwareLearningRequest.SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Try to send the message, returning a SendResult (that will have the results of the send and reply)
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <param name="timeout">Amount of time to wait for response</param>
		/// <returns>the response to the send request</returns>
		new public SetOnuSwitchBypassSoftwareLearningRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SetOnuSwitchBypassSoftwareLearningRequest.SendResult(olt.Send(this, new SetOnuSwitchBypassSoftwareLearningResponse(), timeout));
		}
		
		/// <summary>
		/// Send the message, returning the Response
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <param name="timeout">Amount of time to wait for response</param>
		/// <returns>The response to the send</returns>
		new public SetOnuSwitchBypassSoftwareLearningRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SetOnuSwitchBypassSoftwareLearningRequest.SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Try to send the message, returning a SendResult (that will have the results of the send and reply)
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <param name="timeoutMs">Amount of time to wait for response (in Milliseconds)</param>
		/// <returns>the response to the send request</returns>
		new public SetOnuSwitchBypassSoftwareLearningRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SetOnuSwitchBypassSoftwareLearningRequest.SendResult(olt.Send(this, new SetOnuSwitchBypassSoftwareLearningResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Send the message, returning the Response
		/// </summary>
		/// <param name="olt">OltCommunication-- the connection to the OLT</param>
		/// <param name="timeoutMs">Amount of time to wait for response (in Milliseconds)</param>
		/// <returns>The response to the send</returns>
		new public SetOnuSwitchBypassSoftwareLearningRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SetOnuSwitchBypassSoftwareLearningRequest.SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		#endregion
		
		#region IEquatable Members

		/// <summary>
		///  IEquatable.Equals method implementation
		/// </summary>
		/// <param name="other">The other SetOnuSwitchBypassSoftwareLearningRequest to compare to</param>
		/// <returns>Returns true if this object is equivalent to the other</returns>
		public bool Equals(SetOnuSwitchBypassSoftwareLearningRequest other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion

		#region IBytePackable Members
		
		/// <summary>
		/// Method to pack the object into binary.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		/// <summary>
		/// Method to unpack the object from a byte stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Implementation of IHasByteLength.GetByteLength(), this returns the number of bytes needed by Pack()
		/// </summary>
		/// <returns>The number of bytes needed by Pack()</returns>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Copies the SetOnuSwitchBypassSoftwareLearningRequest
		/// </summary>
		/// <returns>A copy of the SetOnuSwitchBypassSoftwareLearningRequest</returns>
		public SetOnuSwitchBypassSoftwareLearningRequest Clone()
		{
			SetOnuSwitchBypassSoftwareLearningRequest newSetOnuSwitchBypassSoftwareLearningRequest = new SetOnuSwitchBypassSoftwareLearningRequest();
			// The MAC is cloned so that changing the copy never alters this request.
			newSetOnuSwitchBypassSoftwareLearningRequest.OnuMac = OnuMac.Clone();
			newSetOnuSwitchBypassSoftwareLearningRequest.Bypass = Bypass;
			return newSetOnuSwitchBypassSoftwareLearningRequest;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		/// <summary>
		/// Converts from this request to our matching response.
		/// </summary>
		public GetOnuSwitchBypassSoftwareLearningResponse ToGetResponse()
		{
			GetOnuSwitchBypassSoftwareLearningResponse result = new GetOnuSwitchBypassSoftwareLearningResponse();
			// The MAC is cloned so the converted response does not share a MacAddress instance
			// with this request.
			result.OnuMac = OnuMac.Clone();
			result.Bypass = Bypass;
			return result;
		}
	}

	/// <summary>
	/// Base for the get request: only the MAC, with no Bypass byte.
	/// </summary>
	public class GetOnuSwitchBypassSoftwareLearningRequestBase: PackableNotifyBase, IEquatable<GetOnuSwitchBypassSoftwareLearningRequestBase>
	{
		private MacAddress onuMac;

		/// <summary>
		/// Constructor
		/// </summary>
		public GetOnuSwitchBypassSoftwareLearningRequestBase()
		{
			onuMac = new MacAddress();
		}
		
		/// <summary>
		/// Constructor with data initialization
		/// </summary>
		/// <param name="onuMac">MacAddress</param>
		public GetOnuSwitchBypassSoftwareLearningRequestBase(
						MacAddress onuMac) : this()
		{
			OnuMac = onuMac;
		}
		
		/// <summary>
		/// ONU MAC of interest
		/// </summary>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set
			{
				if (value == this.OnuMac) return;
				if (value == null) throw new ArgumentNullException();
				onuMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}	
		
		#region IEquatable Members

		/// <summary>
		///  IEquatable.Equals method implementation
		/// </summary>
		/// <param name="other">The other GetOnuSwitchBypassSoftwareLearningRequestBase to compare to</param>
		/// <returns>Returns true if this object is equivalent to the other</returns>
		public bool Equals(GetOnuSwitchBypassSoftwareLearningRequestBase other)
		{
			if (other == null) return false;
			return this.OnuMac.Equals(other.OnuMac);
		}
		#endregion

		#region IBytePackable Members
		
		/// <summary>
		/// Method to pack the object into binary.
		/// </summary>
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			OnuMac.Pack(writer);
		}
		
		/// <summary>
		/// Method to unpack the object from a byte stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
                // Fills the existing MacAddress in place without raising a change event. Anyone
                // holding this object's OnuMac reference sees it change underneath them.
                OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
			    throw new MessageUnpackException("OnuMac");
			}
		}

		/// <summary>
		/// Implementation of IHasByteLength.GetByteLength(), this returns the number of bytes needed by Pack()
		/// </summary>
		/// <returns>The number of bytes needed by Pack()</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += 6; // OnuMac
			return length;
		}
		#endregion
	}
}
